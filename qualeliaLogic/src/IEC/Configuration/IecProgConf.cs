using System;
using qualelia.qualeliaLogic.IEC.Collections;

namespace qualelia.qualeliaLogic.IEC.Configuration
{
    /// <summary>
    /// Summary description for IecProgConf.
    /// </summary>
    [Serializable]
    public class IecProgConf
    {
        #region Constructors

        public IecProgConf()
        {
        }
        #endregion

        #region Properties

        /// <summary>
        /// Pairs
        /// </summary>
        public PairCollection Elements
        {
           // The pair collection is created with the object and cannot be replaced, so Elements is
           // never null.
           get { return colpirElems; }
        }

        /// <summary>
        /// Global name refernce to a instance of the program
        /// </summary>
        public virtual string Name
        {
            get { return sName; }
            set { sName = value;}
        }

        /// <summary>
        /// Task associated with this program_confguration
        /// </summary>
        public IecTask Task
        {
            // The task is held by reference, not copied; the same IecTask instance may be shared
            // with the resource's Tasks collection. It is null until assigned.
            get { return itsTask; }
            set { itsTask = value;}
        }

        #endregion


        #region Class Members

        PairCollection colpirElems = new PairCollection();
        string sName;
        IecTask itsTask = null;
              
        #endregion
    }
}
