using System;
using qualelia.qualeliaLogic.IEC.Collections;


namespace qualelia.qualeliaLogic.IEC.Configuration
{
    /// <summary>
    /// Summary description for IecResource.
    /// </summary>
    [Serializable]
    public class IecResource
    {
        #region Constructors

        public IecResource()
        {
        }
        #endregion

        #region Properties

        /// <summary>
        /// Global name refernce to a resource
        /// </summary>
        public virtual string Name
        {
            get { return sName; }
            set { sName = value; }
        }

        /// <summary>
        /// Returns the type name of the resourcer
        /// </summary>
        public virtual string TypeName
        {
            get { return sTypeName; }
            set { sTypeName = value; }
        }

        /// <summary>
        /// Global variables associated with this resource
        /// </summary>
        public IecVarCollection Variables
        {
            // Variables, Tasks and ProgramConfigurations have no setters, so each resource owns
            // one collection per kind for its lifetime; callers add to these instances and never
            // see null.
            get { return colivrVariables; }
        }

        /// <summary>
        /// Tasks associated with this resource
        /// </summary>
        public IecTaskCollection Tasks
        {
            get { return colitsTasks; }
        }

        public IecProgConfCollection ProgramConfigurations
        {
            get { return colipcProgConfs; }
        }

        #endregion


        #region Class members
        
        /// <summary>
        /// Collections are created at field initialization so that a freshly constructed resource
        /// already has empty, non-null collections.
        /// </summary>
        private IecVarCollection colivrVariables = new IecVarCollection();
        private IecTaskCollection colitsTasks = new IecTaskCollection();
        private IecProgConfCollection colipcProgConfs = new IecProgConfCollection();
      
        string sName;
        string sTypeName;
        
        #endregion

    }
}
