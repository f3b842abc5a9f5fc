using System;
using System.Collections;
using qualelia.qualeliaLogic.IEC.Variables;
using qualelia.qualeliaLogic.IEC.Collections;

namespace qualelia.qualeliaLogic.IEC.Configuration
{
    /// <summary>
    /// Summary description for IecConfiguration.
    /// </summary>
    [Serializable]
    public class IecConfiguration
    {
        #region Constructors

        public IecConfiguration()
        {
        }
        #endregion

        #region Properties

        /// <summary>
        /// Returns a variable collection based on the declaration type
        /// </summary>
        /// <param name="eidcDeclType">declaration type</param>
        /// <returns>variable collection</returns>
        public virtual IecVarCollection GetVariables(IecDeclarationType eidcDeclType)
        {
            // NONE has no collection of its own, so callers must handle a null result for it.
            if (eidcDeclType == IecDeclarationType.NONE)
                return null;
            // Collections are created lazily on first request, so repeated calls with the same
            // declaration type return the same instance and never null for other types.
            if (htVarCollections[eidcDeclType] == null)
                htVarCollections[eidcDeclType] = new IecVarCollection();
            return htVarCollections[eidcDeclType] as IecVarCollection;

        }

        /// <summary>
        /// Resource collection
        /// </summary>
        public IecResourceCollection Resources
        {
            get { return colirsResources;}
        }

        /// <summary>
        /// Name of the configuration
        /// </summary>
        public virtual string Name
        {
            get { return sName; }
            set { sName = value;}
        }
        
        #endregion


        #region Class Members
        IecResourceCollection colirsResources = new IecResourceCollection();
        string sName;
        /// <summary>
        /// Keyed by IecDeclarationType, holding at most one IecVarCollection per declaration type.
        /// </summary>
        Hashtable htVarCollections = new Hashtable();
        #endregion


    }
}
