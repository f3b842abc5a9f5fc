namespace qualelia.qualeliaLogic.Data.Sql {

    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("DataTypeDs")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class DataTypeDs : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class IECDataTypeDrvdSnglRow : global::System.Data.DataRow {
            
            private IECDataTypeDrvdSnglDataTable tableIECDataTypeDrvdSngl;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal IECDataTypeDrvdSnglRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableIECDataTypeDrvdSngl = ((IECDataTypeDrvdSnglDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DataTypeDrvdSnglId {
                get {
                    return ((int)(this[this.tableIECDataTypeDrvdSngl.DataTypeDrvdSnglIdColumn]));
                }
                set {
                    this[this.tableIECDataTypeDrvdSngl.DataTypeDrvdSnglIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DataTypeId {
                get {
                    return ((int)(this[this.tableIECDataTypeDrvdSngl.DataTypeIdColumn]));
                }
                set {
                    this[this.tableIECDataTypeDrvdSngl.DataTypeIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BaseTypeId {
                get {
                    try {
                        return ((int)(this[this.tableIECDataTypeDrvdSngl.BaseTypeIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BaseTypeId\' in table \'IECDataTypeDrvdSngl\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECDataTypeDrvdSngl.BaseTypeIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ValMin {
                get {
                    try {
                        return ((string)(this[this.tableIECDataTypeDrvdSngl.ValMinColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ValMin\' in table \'IECDataTypeDrvdSngl\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECDataTypeDrvdSngl.ValMinColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ValMax {
                get {
                    try {
                        return ((string)(this[this.tableIECDataTypeDrvdSngl.ValMaxColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ValMax\' in table \'IECDataTypeDrvdSngl\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECDataTypeDrvdSngl.ValMaxColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ValSize {
                get {
                    try {
                        return ((int)(this[this.tableIECDataTypeDrvdSngl.ValSizeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ValSize\' in table \'IECDataTypeDrvdSngl\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECDataTypeDrvdSngl.ValSizeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateCreated {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableIECDataTypeDrvdSngl.DateCreatedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateCreated\' in table \'IECDataTypeDrvdSngl\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECDataTypeDrvdSngl.DateCreatedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WsIdCreated {
                get {
                    try {
                        return ((string)(this[this.tableIECDataTypeDrvdSngl.WsIdCreatedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WsIdCreated\' in table \'IECDataTypeDrvdSngl\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECDataTypeDrvdSngl.WsIdCreatedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateModified {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableIECDataTypeDrvdSngl.DateModifiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateModified\' in table \'IECDataTypeDrvdSngl\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECDataTypeDrvdSngl.DateModifiedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WsIdModified {
                get {
                    try {
                        return ((string)(this[this.tableIECDataTypeDrvdSngl.WsIdModifiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WsIdModified\' in table \'IECDataTypeDrvdSngl\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECDataTypeDrvdSngl.WsIdModifiedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateLocked {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableIECDataTypeDrvdSngl.DateLockedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateLocked\' in table \'IECDataTypeDrvdSngl\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECDataTypeDrvdSngl.DateLockedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WsIdLocked {
                get {
                    try {
                        return ((string)(this[this.tableIECDataTypeDrvdSngl.WsIdLockedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WsIdLocked\' in table \'IECDataTypeDrvdSngl\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECDataTypeDrvdSngl.WsIdLockedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte[] RowVer {
                get {
                    try {
                        return ((byte[])(this[this.tableIECDataTypeDrvdSngl.RowVerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RowVer\' in table \'IECDataTypeDrvdSngl\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECDataTypeDrvdSngl.RowVerColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECDataTypeRow IECDataTypeRowByDataTypeDrvdSnglDataTypeId {
                get {
                    return ((IECDataTypeRow)(this.GetParentRow(this.Table.ParentRelations["DataTypeDrvdSnglDataTypeId"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["DataTypeDrvdSnglDataTypeId"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECDataTypeRow IECDataTypeRowByDataTypeDrvdSnglBaseTypeIdDataTypeId {
                get {
                    return ((IECDataTypeRow)(this.GetParentRow(this.Table.ParentRelations["DataTypeDrvdSnglBaseTypeIdDataTypeId"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["DataTypeDrvdSnglBaseTypeIdDataTypeId"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBaseTypeIdNull() {
                return this.IsNull(this.tableIECDataTypeDrvdSngl.BaseTypeIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBaseTypeIdNull() {
                this[this.tableIECDataTypeDrvdSngl.BaseTypeIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsValMinNull() {
                return this.IsNull(this.tableIECDataTypeDrvdSngl.ValMinColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetValMinNull() {
                this[this.tableIECDataTypeDrvdSngl.ValMinColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsValMaxNull() {
                return this.IsNull(this.tableIECDataTypeDrvdSngl.ValMaxColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetValMaxNull() {
                this[this.tableIECDataTypeDrvdSngl.ValMaxColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsValSizeNull() {
                return this.IsNull(this.tableIECDataTypeDrvdSngl.ValSizeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetValSizeNull() {
                this[this.tableIECDataTypeDrvdSngl.ValSizeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateCreatedNull() {
                return this.IsNull(this.tableIECDataTypeDrvdSngl.DateCreatedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateCreatedNull() {
                this[this.tableIECDataTypeDrvdSngl.DateCreatedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWsIdCreatedNull() {
                return this.IsNull(this.tableIECDataTypeDrvdSngl.WsIdCreatedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWsIdCreatedNull() {
                this[this.tableIECDataTypeDrvdSngl.WsIdCreatedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateModifiedNull() {
                return this.IsNull(this.tableIECDataTypeDrvdSngl.DateModifiedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateModifiedNull() {
                this[this.tableIECDataTypeDrvdSngl.DateModifiedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWsIdModifiedNull() {
                return this.IsNull(this.tableIECDataTypeDrvdSngl.WsIdModifiedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWsIdModifiedNull() {
                this[this.tableIECDataTypeDrvdSngl.WsIdModifiedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateLockedNull() {
                return this.IsNull(this.tableIECDataTypeDrvdSngl.DateLockedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateLockedNull() {
                this[this.tableIECDataTypeDrvdSngl.DateLockedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWsIdLockedNull() {
                return this.IsNull(this.tableIECDataTypeDrvdSngl.WsIdLockedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWsIdLockedNull() {
                this[this.tableIECDataTypeDrvdSngl.WsIdLockedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRowVerNull() {
                return this.IsNull(this.tableIECDataTypeDrvdSngl.RowVerColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRowVerNull() {
                this[this.tableIECDataTypeDrvdSngl.RowVerColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class IECDataTypeDrvdEnumRow : global::System.Data.DataRow {
            
            private IECDataTypeDrvdEnumDataTable tableIECDataTypeDrvdEnum;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal IECDataTypeDrvdEnumRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableIECDataTypeDrvdEnum = ((IECDataTypeDrvdEnumDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DataTypeDrvdEnumId {
                get {
                    return ((int)(this[this.tableIECDataTypeDrvdEnum.DataTypeDrvdEnumIdColumn]));
                }
                set {
                    this[this.tableIECDataTypeDrvdEnum.DataTypeDrvdEnumIdColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DataTypeId {
                get {
                    return ((int)(this[this.tableIECDataTypeDrvdEnum.DataTypeIdColumn]));
                }
                set {
                    this[this.tableIECDataTypeDrvdEnum.DataTypeIdColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int EnumIndex {
                get {
                    return ((int)(this[this.tableIECDataTypeDrvdEnum.EnumIndexColumn]));
                }
                set {
                    this[this.tableIECDataTypeDrvdEnum.EnumIndexColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EnumName {
                get {
                    return ((string)(this[this.tableIECDataTypeDrvdEnum.EnumNameColumn]));
                }
                set {
                    this[this.tableIECDataTypeDrvdEnum.EnumNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateCreated {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableIECDataTypeDrvdEnum.DateCreatedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateCreated\' in table \'IECDataTypeDrvdEnum\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECDataTypeDrvdEnum.DateCreatedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WsIdCreated {
                get {
                    try {
                        return ((string)(this[this.tableIECDataTypeDrvdEnum.WsIdCreatedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WsIdCreated\' in table \'IECDataTypeDrvdEnum\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECDataTypeDrvdEnum.WsIdCreatedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateModified {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableIECDataTypeDrvdEnum.DateModifiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateModified\' in table \'IECDataTypeDrvdEnum\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECDataTypeDrvdEnum.DateModifiedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WsIdModified {
                get {
                    try {
                        return ((string)(this[this.tableIECDataTypeDrvdEnum.WsIdModifiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WsIdModified\' in table \'IECDataTypeDrvdEnum\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECDataTypeDrvdEnum.WsIdModifiedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateLocked {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableIECDataTypeDrvdEnum.DateLockedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateLocked\' in table \'IECDataTypeDrvdEnum\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECDataTypeDrvdEnum.DateLockedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WsIdLocked {
                get {
                    try {
                        return ((string)(this[this.tableIECDataTypeDrvdEnum.WsIdLockedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WsIdLocked\' in table \'IECDataTypeDrvdEnum\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECDataTypeDrvdEnum.WsIdLockedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte[] RowVer {
                get {
                    try {
                        return ((byte[])(this[this.tableIECDataTypeDrvdEnum.RowVerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RowVer\' in table \'IECDataTypeDrvdEnum\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECDataTypeDrvdEnum.RowVerColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECDataTypeRow IECDataTypeRow {
                get {
                    return ((IECDataTypeRow)(this.GetParentRow(this.Table.ParentRelations["DataTypeDrvdEnumDataTypeId"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["DataTypeDrvdEnumDataTypeId"]);
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateCreatedNull() {
                return this.IsNull(this.tableIECDataTypeDrvdEnum.DateCreatedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateCreatedNull() {
                this[this.tableIECDataTypeDrvdEnum.DateCreatedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWsIdCreatedNull() {
                return this.IsNull(this.tableIECDataTypeDrvdEnum.WsIdCreatedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWsIdCreatedNull() {
                this[this.tableIECDataTypeDrvdEnum.WsIdCreatedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateModifiedNull() {
                return this.IsNull(this.tableIECDataTypeDrvdEnum.DateModifiedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateModifiedNull() {
                this[this.tableIECDataTypeDrvdEnum.DateModifiedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWsIdModifiedNull() {
                return this.IsNull(this.tableIECDataTypeDrvdEnum.WsIdModifiedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWsIdModifiedNull() {
                this[this.tableIECDataTypeDrvdEnum.WsIdModifiedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateLockedNull() {
                return this.IsNull(this.tableIECDataTypeDrvdEnum.DateLockedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateLockedNull() {
                this[this.tableIECDataTypeDrvdEnum.DateLockedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWsIdLockedNull() {
                return this.IsNull(this.tableIECDataTypeDrvdEnum.WsIdLockedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWsIdLockedNull() {
                this[this.tableIECDataTypeDrvdEnum.WsIdLockedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRowVerNull() {
                return this.IsNull(this.tableIECDataTypeDrvdEnum.RowVerColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRowVerNull() {
                this[this.tableIECDataTypeDrvdEnum.RowVerColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class IECDataTypeDrvdArrayRow : global::System.Data.DataRow {
            
            private IECDataTypeDrvdArrayDataTable tableIECDataTypeDrvdArray;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal IECDataTypeDrvdArrayRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableIECDataTypeDrvdArray = ((IECDataTypeDrvdArrayDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DataTypeDrvdArrayId {
                get {
                    return ((int)(this[this.tableIECDataTypeDrvdArray.DataTypeDrvdArrayIdColumn]));
                }
                set {
                    this[this.tableIECDataTypeDrvdArray.DataTypeDrvdArrayIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DataTypeId {
                get {
                    return ((int)(this[this.tableIECDataTypeDrvdArray.DataTypeIdColumn]));
                }
                set {
                    this[this.tableIECDataTypeDrvdArray.DataTypeIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BaseTypeId {
                get {
                    return ((int)(this[this.tableIECDataTypeDrvdArray.BaseTypeIdColumn]));
                }
                set {
                    this[this.tableIECDataTypeDrvdArray.BaseTypeIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long Length {
                get {
                    try {
                        return ((long)(this[this.tableIECDataTypeDrvdArray.LengthColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Length\' in table \'IECDataTypeDrvdArray\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECDataTypeDrvdArray.LengthColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateCreated {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableIECDataTypeDrvdArray.DateCreatedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateCreated\' in table \'IECDataTypeDrvdArray\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECDataTypeDrvdArray.DateCreatedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WsIdCreated {
                get {
                    try {
                        return ((string)(this[this.tableIECDataTypeDrvdArray.WsIdCreatedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WsIdCreated\' in table \'IECDataTypeDrvdArray\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECDataTypeDrvdArray.WsIdCreatedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateModified {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableIECDataTypeDrvdArray.DateModifiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateModified\' in table \'IECDataTypeDrvdArray\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECDataTypeDrvdArray.DateModifiedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WsIdModified {
                get {
                    try {
                        return ((string)(this[this.tableIECDataTypeDrvdArray.WsIdModifiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WsIdModified\' in table \'IECDataTypeDrvdArray\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECDataTypeDrvdArray.WsIdModifiedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateLocked {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableIECDataTypeDrvdArray.DateLockedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateLocked\' in table \'IECDataTypeDrvdArray\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECDataTypeDrvdArray.DateLockedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WsIdLocked {
                get {
                    try {
                        return ((string)(this[this.tableIECDataTypeDrvdArray.WsIdLockedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WsIdLocked\' in table \'IECDataTypeDrvdArray\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECDataTypeDrvdArray.WsIdLockedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte[] RowVer {
                get {
                    try {
                        return ((byte[])(this[this.tableIECDataTypeDrvdArray.RowVerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RowVer\' in table \'IECDataTypeDrvdArray\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECDataTypeDrvdArray.RowVerColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECDataTypeRow IECDataTypeRowByDataTypeDrvdArrayDataTypeId {
                get {
                    return ((IECDataTypeRow)(this.GetParentRow(this.Table.ParentRelations["DataTypeDrvdArrayDataTypeId"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["DataTypeDrvdArrayDataTypeId"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECDataTypeRow IECDataTypeRowByDataTypeDrvdArrayBaseTypeIdDataTypeId {
                get {
                    return ((IECDataTypeRow)(this.GetParentRow(this.Table.ParentRelations["DataTypeDrvdArrayBaseTypeIdDataTypeId"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["DataTypeDrvdArrayBaseTypeIdDataTypeId"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLengthNull() {
                return this.IsNull(this.tableIECDataTypeDrvdArray.LengthColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLengthNull() {
                this[this.tableIECDataTypeDrvdArray.LengthColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateCreatedNull() {
                return this.IsNull(this.tableIECDataTypeDrvdArray.DateCreatedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateCreatedNull() {
                this[this.tableIECDataTypeDrvdArray.DateCreatedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWsIdCreatedNull() {
                return this.IsNull(this.tableIECDataTypeDrvdArray.WsIdCreatedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWsIdCreatedNull() {
                this[this.tableIECDataTypeDrvdArray.WsIdCreatedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateModifiedNull() {
                return this.IsNull(this.tableIECDataTypeDrvdArray.DateModifiedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateModifiedNull() {
                this[this.tableIECDataTypeDrvdArray.DateModifiedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWsIdModifiedNull() {
                return this.IsNull(this.tableIECDataTypeDrvdArray.WsIdModifiedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWsIdModifiedNull() {
                this[this.tableIECDataTypeDrvdArray.WsIdModifiedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateLockedNull() {
                return this.IsNull(this.tableIECDataTypeDrvdArray.DateLockedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateLockedNull() {
                this[this.tableIECDataTypeDrvdArray.DateLockedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWsIdLockedNull() {
                return this.IsNull(this.tableIECDataTypeDrvdArray.WsIdLockedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWsIdLockedNull() {
                this[this.tableIECDataTypeDrvdArray.WsIdLockedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRowVerNull() {
                return this.IsNull(this.tableIECDataTypeDrvdArray.RowVerColumn);
            }
        }
    }
}

#pragma warning restore 1591
