using System;


namespace qualelia.qualeliaLogic.IEC.Configuration
{
    /// <summary>
    /// Summary description for IecTask.
    /// </summary>
    [Serializable]
    public class IecTask
    {
        #region Constructors

        public IecTask()
        {
        }

        #endregion
    
        #region Properties

        /// <summary>
        /// Defines the periodic interval at which the task is invoked.
        /// </summary>
        public object Interval
        {
            // Interval and Single are typed as object, so no type or range check is made on
            // assignment; any value, including null, is stored as given.
            get { return oInterval; }
            set { oInterval = value;}
        }

        /// <summary>
        /// Defines the name of the task signaling a specific event causing the task to be invoked 
        /// the type is restricted to that of BOOL
        /// </summary>
        public virtual string Name
        {
            get { return sName; }
            set { sName = value;}
        }

        /// <summary>
        /// Defines the priority of the task.
        /// If no priority is defined for a task, the CPU may use its own priority mechanism 
        /// or schedule the task for execution independent of any other task
        /// </summary>
        public int Priority
        {
            // Priority is a plain int with no range check; an unset task reads as 0, which the
            // code cannot tell apart from an explicit priority of 0.
            get { return iPriority; }
            set { iPriority = value; }
        }

        /// <summary>
        /// Defines a single execution of a task.
        /// The single element should be considered at each clock cycle of the resource
        /// The type is restricted to that of BOOL
        /// </summary>
        public object Single
        {
            // The BOOL restriction in the summary is not enforced here; whatever object is
            // assigned is kept.
            get { return oSingle; }
            set { oSingle = value; }
        }

        #endregion

        #region Class members

        private int iPriority;
        private object oInterval;
        private object oSingle;
        private string sName;

        #endregion
    }
}
