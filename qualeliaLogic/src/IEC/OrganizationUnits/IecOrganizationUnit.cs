using System;
using System.Collections;
using qualelia.qualeliaLogic.IEC.DataTypes;
using qualelia.qualeliaLogic.IEC.Variables;
using qualelia.qualeliaLogic.IEC.Collections;

namespace qualelia.qualeliaLogic.IEC.OrganizationUnits
{
    /// <summary>
    /// Summary description for IecOrganizationUnits.
    /// </summary>
    
    [Serializable]
    public abstract class IecOrganizationUnit
    {
        protected IecOrganizationUnit()
        {
        }

        #region Properties
        
        /// <summary>
        /// Body text is set
        /// </summary>
        public string BodyTextST
        {
            get { return sBodyText; }
            set {sBodyText = value;}
        }

        /// <summary>
        /// IL body text is set
        /// </summary>
        public string BodyTextIL
        {
            get { return sBodyTextIL; }
            set {sBodyTextIL = value;}
        }


        /// <summary>
        /// Returns a variable collection based on the declaration type
        /// </summary>
        /// <param name="eidcDeclType">declaration type</param>
        /// <returns>variable collection</returns>
        public virtual IecVarCollection GetVariables(IecDeclarationType eidcDeclType)
        {
            // NONE maps to no collection and returns null; every other declaration type lazily
            // gets its own collection, created on first request and then reused.
            if (eidcDeclType == IecDeclarationType.NONE)
                return null;
            if (htVarCollections[eidcDeclType] == null)
                htVarCollections[eidcDeclType] = new IecVarCollection();
            return htVarCollections[eidcDeclType] as IecVarCollection;
        }

        /// <summary>
        /// Name of the orgUnit
        /// </summary>
        public virtual string Name
        {
            get {return sName;}
            set {sName = value;}
        }

        /// <summary>
        /// The interface (description) of the orgUnit
        /// </summary>
        public virtual string Description
        {
            get { return sDescription; }
            set { sDescription = value;}
        }

        /// <summary>
        /// The variables in the global interface of the orgUnit
        /// </summary>
        public virtual IecVarCollection Variables
        {
            // Unlike GetVariables, this collection is not created automatically and stays null
            // until assigned.
            get { return iecVariables;}
            set { iecVariables = value; }
        }

        /// <summary>
        /// Name of the instance of the unit (used in networks)
        /// </summary>
        public virtual string InstanceName
        {
            get { return sInstanceName; }
            set {sInstanceName = value;}
        }

        /// <summary>
        /// Hidden status informations about this orgunit i.e. whether element is new etc..
        /// </summary>
        public virtual IecOrganizationUnitStatus Status
        {
            get {return ousStatus;}
            set {ousStatus = value;}
        }
        
        /// <summary>
        /// Contains an element ID if the element is part of a function group
        /// ( in a worplace and the user marked the element as reusable)
        /// </summary>
        public virtual int FnctGroupId
        {
            get { return iFnctGroupId; }
            set { iFnctGroupId = value; }
        }

        /// <summary>
        /// Contains the ID of the project node this element is assigned to
        /// May be 0 if the element is free floating
        /// </summary>
        public virtual int ProjectId
        {
            // 0 marks an element not assigned to any project node.
            get { return iProjectId; }
            set { iProjectId = value; }
        }

        #endregion

        #region Functions
        /// <summary>
        /// Creates an exact deep copy of itself
        /// </summary>
        /// <returns>the clone</returns>
        public virtual IecOrganizationUnit Clone()
        {
            // MemberwiseClone copies every field shallowly, so only Variables and Status are
            // deep-copied below. The htVarCollections table and its per-declaration collections
            // are copied too, so adding variables through GetVariables on one does not affect the
            // other; the variables in them stay shared, as do any other references.
            IecOrganizationUnit icpResult = (IecOrganizationUnit)this.MemberwiseClone();
            icpResult.htVarCollections = new Hashtable();
            foreach (DictionaryEntry deEntry in this.htVarCollections)
            {
                IecVarCollection colVars = new IecVarCollection();
                foreach (IecVar varX in (IecVarCollection)deEntry.Value)
                    colVars.Add(varX);
                icpResult.htVarCollections[deEntry.Key] = colVars;
            }
            // A null Variables or Status is left null on the clone rather than being copied.
            if (this.Variables != null)
                icpResult.Variables = this.Variables.Clone();
            if (this.Status != null)
                icpResult.Status = this.Status.Clone();
            return icpResult;
        }

        #endregion


        #region Class members

        /// <summary>
        /// The elements of the declarationSection
        /// </summary>
        Hashtable htVarCollections = new Hashtable();

        /// <summary>
        /// Bodytext of ST impl
        /// </summary>
        string sBodyText;

        /// <summary>
        /// Bodytext of IL impl
        /// </summary>
        string sBodyTextIL;

        /// <summary>
        /// Name of the element
        /// </summary>
        string sName;

        /// <summary>
        /// Description
        /// </summary>
        string sDescription;

        /// <summary>
        /// storage space for the variables of the orgunit
        /// </summary>
        IecVarCollection iecVariables;

        /// <summary>
        /// Contains the name of the instance of the unit
        /// </summary>
        string sInstanceName;

        int iProjectId;

		// Contains Meta information for the IDE
		IecOrganizationUnitStatus ousStatus;

        int iFnctGroupId;

        #endregion
    }

    /// <summary>
    /// This class bears information for the communication 
    /// between the environment and the 
    /// Engine.
    /// </summary>
    [Serializable]
    public class IecOrganizationUnitStatus
    {

        #region Public Functions
        /// <summary>
        /// This function creates a new status instance containing
        /// an exact copy (deep) of all values.
        /// </summary>
        /// <returns>A cloned instance of the existing Status object</returns>
        public IecOrganizationUnitStatus Clone()
        {
            // Only OriginalData is deep-copied; the other fields are value types and are copied by
            // MemberwiseClone.
            IecOrganizationUnitStatus icpResult = (IecOrganizationUnitStatus)this.MemberwiseClone();
            // Cloning OriginalData clones that unit's Status as well, so a chain of original
            // snapshots is copied all the way down.
            if(this.OriginalData != null)
                icpResult.OriginalData = this.OriginalData.Clone();
            return icpResult;
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Tells whether the element is a macro.
        /// </summary>
        public bool IsMacro
        {
            get { return bIsMacro; }
            set { bIsMacro = value; }
        }

        /// <summary>
        /// Tells whether an instance of the element type is already part
        /// of the Host.This info is needed because Macros,Networks and Functions may 
        /// be shared between Hosts.
        /// </summary>
        public bool IsInstance
        {
            get { return bIsInstance; }
            set { bIsInstance = value; }
        }

        /// <summary>
        /// Tells whether the measurfelement is new or existing.
        /// </summary>
        public bool IsNew
        {
            get { return bIsNew; }
            set { bIsNew = value; }
        }

        /// <summary>
        /// Tells whether the measure element has been modified since last update.
        /// </summary>
        public bool IsModified
        {
            get { return bIsModified; }
            set { bIsModified = value; }
        }

        /// <summary>
        /// Unique Integer code. This code is used by the engine to exchange status 
        /// informations about measurfelements. The Codes are transmittet in status messages
        /// and the engine regognizes the measurfelement.
        /// </summary>
        public int UniqueIdentifier
        {
            // The engine recognizes elements by this code, so two elements sent in status messages
            // should not share a value.
            get { return iUniqueIdentifier; }
            set { iUniqueIdentifier = value; }
        }

        /// <summary>
        /// Elementtype. See code definitions for Element Types.
        /// </summary>
        public int ElementType
        {
            get { return iElemType; }
            set { iElemType = value; }
        }

        /// <summary>
        /// Specifies which element of the specified element type has changed
        /// This Code is sent with status messages to the engine.
        /// </summary>
        public int Element
        {
            get { return iElement; }
            set { iElement = value; }
        }

        /// <summary>
        /// Container
        /// </summary>
        public IecOrganizationUnit OriginalData
        {
            // OriginalData is a snapshot of the unit kept in its Status, and Clone copies it
            // deeply rather than sharing it.
            get { return iecOriginalOrgUnit; }
            set { iecOriginalOrgUnit = value; }
        }

        /// <summary>
        /// Tells how many existing instances this orgunit has
        /// </summary>
        public int ExistingInstancesCount
        {
            get{ return iExistingInstancesCount; }
            set{ iExistingInstancesCount = value;}
        }

        #endregion


        #region Class members

        bool bIsNew;
        bool bIsModified;
        bool bIsInstance;
        int iUniqueIdentifier;
        int iElemType;
        int iElement;
        bool bIsMacro = false;
        int iExistingInstancesCount = 0;

        IecOrganizationUnit iecOriginalOrgUnit;

        #endregion
    }
}
