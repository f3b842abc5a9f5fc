/*
 * Models IEC variable declarations and their edit state. IecVar holds the declaration attributes
 * shared by every variable, and its subclasses add edge type, subrange limits, string length,
 * array dimensions or enum elements. Each variable carries an IecVarStatus with edit flags,
 * identifiers and a copy of its earlier state. Cloning runs through both classes: IecVar.Clone
 * copies the variable and then its status, and IecVarStatus.Clone copies the saved earlier
 * variable in turn. IecOnTheFlyArray is an array type that also carries an integer declaration id.
 */
using System;
using qualelia.qualeliaLogic.IEC.DataTypes;
using qualelia.qualeliaLogic.IEC.Parser;
using qualelia.qualeliaLogic.IEC.Collections;
using System.Collections.Specialized;

namespace qualelia.qualeliaLogic.IEC.Variables
{
    [Serializable]
    public class IecOnTheFlyArray : IecArrayType
    {
        /// <summary>
        /// Plain storage that defaults to 0 until a caller sets it.
        /// </summary>
        public int VarDeclArrayId
        {
            get
            {
                return this.iVarDeclArrayId;
            }
            set
            {
                this.iVarDeclArrayId = value;
            }
        }

        private int iVarDeclArrayId;
    }

    [Serializable]
    public class IecVarStatus
    {
        /// <summary>
        /// MemberwiseClone copies the flags and ids and shares the ArrayDataType reference with the
        /// original. Only OriginalData is cloned, through IecVar.Clone, which clones that
        /// variable's own Status, so a chain of saved states is copied to its full depth.
        /// </summary>
        public IecVarStatus Clone()
        {
            IecVarStatus ivs = (IecVarStatus)this.MemberwiseClone();
            if (this.OriginalData != null)
                ivs.OriginalData = this.OriginalData.Clone();
            return ivs;
        }

        /// <summary>
        /// IsDeleted, IsModified and IsNew are independent flags, and nothing in this class keeps
        /// them mutually exclusive.
        /// </summary>
        public bool IsDeleted
        {
            get
            {
                return bIsDeleted;
            }
            set
            {
                bIsDeleted = value;
            }
        }

        public bool IsModified
        {
            get
            {
                return bIsModified;
            }
            set
            {
                bIsModified = value;
            }
        }

        public bool IsNew
        {
            get
            {
                return bIsNew;
            }
            set
            {
                bIsNew = value;
            }
        }

        public int UniqueIdentifier
        {
            get
            {
                return iUniqueIdentifier;
            }
            set
            {
                iUniqueIdentifier = value;
            }
        }

        public IecOnTheFlyArray ArrayDataType
        {
            get
            {
                return iecArrayDataType;
            }
            set
            {
                this.iecArrayDataType = value;
            }
        }

        public bool IsArgumentConnected
        {
            get
            {
                return this.bIsArgumentConnected;
            }
            set
            {
                this.bIsArgumentConnected = value;
            }
        }

        /// <summary>
        /// Holds the variable's earlier state; it may be null, which Clone allows.
        /// </summary>
        public IecVar OriginalData
        {
            get
            {
                return this.iecVarOriginalData;
            }
            set
            {
                this.iecVarOriginalData = value;
            }
        }

        public int DataTypeId
        {
            get
            {
                return this.iDataTypeId;
            }
            set
            {
                this.iDataTypeId = value;
            }
        }

        public int DataTypeElemId
        {
            get
            {
                return this.iDataTypeElemId;
            }
            set
            {
                this.iDataTypeElemId = value;
            }
        }

        private bool bIsModified;
        private bool bIsNew;
        private bool bIsDeleted;
        private int iUniqueIdentifier;
        private IecOnTheFlyArray iecArrayDataType;
        private int iDataTypeId;
        private int iDataTypeElemId;
        private bool bIsArgumentConnected;
        private IecVar iecVarOriginalData;
    };

    [Serializable]
    public abstract class IecVar
    {
        // Summary:
        //     Returns the declaration type depended on the given VarType (Eco specific var
        //     type)
        //
        // Parameters:
        //   iVarType:
        //     ECO var type
        public static IecDeclarationType GetDeclType4VarType(int iVarType)
        {
            // Each of the eight listed codes maps to one declaration section. Any other code,
            // including 0 and 1, returns NONE rather than throwing.
            switch (iVarType)
            {
                case 9: return IecDeclarationType.VAR_INPUT;
                case 8: return IecDeclarationType.VAR_OUTPUT;
                case 7: return IecDeclarationType.VAR_IN_OUT;
                case 3: return IecDeclarationType.VAR;
                case 4: return IecDeclarationType.VAR_TEMP;
                case 2: return IecDeclarationType.VAR_ACCESS;
                case 6: return IecDeclarationType.VAR_EXTERNAL;
                case 5: return IecDeclarationType.VAR_GLOBAL;
                default: return IecDeclarationType.NONE;
            }
        }

        public virtual IecDeclarationType Declaration
        {
            get
            {
                return eidcDecl;
            }
            set
            {
                this.eidcDecl = value;
            }
        }

        public virtual IecRetainType Retain
        {
            get
            {
                return this.eirtRetain;
            }
            set
            {
                this.eirtRetain = value;
            }
        }

        public virtual bool Constant
        {
            get
            {
                return this.bConst;
            }
            set
            {
                this.bConst = value;
            }
        }

        public virtual string Default
        {
            get
            {
                return this.sDefault;
            }
            set
            {
                this.sDefault = value;
            }
        }

        public virtual string DataType
        {
            get
            {
                return this.sDataType;
            }
            set
            {
                this.sDataType = value;
            }
        }

        public virtual string Location
        {
            get
            {
                return this.sLocation;
            }
            set
            {
                this.sLocation = value;
            }
        }

        public virtual string Name
        {
            get
            {
                return this.sName;
            }
            set
            {
                this.sName = value;
            }
        }

        public virtual string Description
        {
            get
            {
                return this.sDescription;
            }
            set
            {
                this.sDescription = value;
            }
        }

        public virtual int Index
        {
            get
            {
                return this.iIndex;
            }
            set
            {
                this.iIndex = value;
            }
        }

        public virtual IecVarStatus Status
        {
            get
            {
                return this.eivsStatus;
            }
            set
            {
                this.eivsStatus = value;
            }
        }

        /// <summary>
        /// Status must be non-null because its Clone is called unconditionally. MemberwiseClone
        /// shares every other reference field, so subclass collections such as
        /// IecArrayVar.Dimensions or IecEnumVar.Elements are the same objects in the copy.
        /// </summary>
        public IecVar Clone()
        {
            IecVar ivr = (IecVar)this.MemberwiseClone();
            ivr.Status = this.Status.Clone();
            return ivr;
        }

        private bool bConst;
        private IecDeclarationType eidcDecl;
        private IecRetainType eirtRetain;
        private string sDefault;
        private string sLocation;
        private string sName;
        private string sDescription;
        private string sDataType;
        private int iIndex;
        private IecVarStatus eivsStatus;
    }

    [Serializable]
    public class IecSimpleVar : IecVar
    {
        /// <summary>
        /// This property has the same name as IecVar.DataType but is typed object, so it hides the
        /// string property. Code holding an IecVar reference reads the string; code holding an
        /// IecSimpleVar or a subclass reads this object.
        /// </summary>
        public virtual object DataType
        {
            get
            {
                return this.oDataType;
            }
            set
            {
                this.oDataType = value;
            }
        }

        private object oDataType;
    }

    [Serializable]
    public class IecEdgeTypeVar : IecSimpleVar
    {
        /// <summary>
        /// The data type starts as a new IecBool instance.
        /// </summary>
        public IecEdgeTypeVar()
        {
            base.DataType = new IecBool();
        }

        /// <summary>
        /// Only the getter is overridden, so the setter inherited from IecSimpleVar still applies
        /// and an assignment replaces the IecBool.
        /// </summary>
        public override object DataType
        {
            get
            {
                return base.DataType;
            }
        }

        public IecEdgeType Edge
        {
            get
            {
                return this.eietEdge;
            }
            set
            {
                this.eietEdge = value;
            }
        }

        private IecEdgeType eietEdge;
    }

    [Serializable]
    public class IecSubrangeVar : IecSimpleVar
    {
        /// <summary>
        /// Limits are stored as text, and nothing here parses them or orders Minimum below Maximum.
        /// </summary>
        public string Maximum
        {
            get
            {
                return this.sMaximum;
            }
            set
            {
                this.sMaximum = value;
            }
        }

        public string Minimum
        {
            get
            {
                return this.sMinimum;
            }
            set
            {
                this.sMinimum = value;
            }
        }

        private string sMaximum;
        private string sMinimum;
    }

    [Serializable]
    public class IecStringVar : IecSimpleVar
    {
        public int Length
        {
            get
            {
                return this.iLength;
            }
            set
            {
                this.iLength = value;
            }
        }

        private int iLength;
    }

    [Serializable]
    public class IecArrayVar : IecSimpleVar
    {
        /// <summary>
        /// Read-only reference to a collection created with each instance. Callers change the
        /// dimensions by adding Range objects, whose constructor puts the smaller bound first.
        /// </summary>
        public RangeCollection Dimensions
        {
            get
            {
                return this.colrngDims;
            }
        }

        private RangeCollection colrngDims = new RangeCollection();
    }

    /// <summary>
    /// This class derives from IecVar directly, so it has only the string DataType and no object
    /// data type.
    /// </summary>
    [Serializable]
    public class IecEnumVar : IecVar
    {
        /// <summary>
        /// The collection can be filled but not replaced, and Clone shares it with the copy.
        /// </summary>
        public StringCollection Elements
        {
            get
            {
                return this.colsElements;
            }
        }

        private StringCollection colsElements = new StringCollection();
    }
}
