namespace qualelia.qualeliaLogic.Data.Sql {
    public partial class DataTypeDs : global::System.Data.DataSet {
        
        public delegate void IECDataTypeRowChangeEventHandler(object sender, IECDataTypeRowChangeEvent e);
        
        public delegate void IECDataTypeDrvdSnglRowChangeEventHandler(object sender, IECDataTypeDrvdSnglRowChangeEvent e);
        
        public delegate void IECDataTypeDrvdEnumRowChangeEventHandler(object sender, IECDataTypeDrvdEnumRowChangeEvent e);
        
        public delegate void IECDataTypeDrvdArrayRowChangeEventHandler(object sender, IECDataTypeDrvdArrayRowChangeEvent e);
        
        public delegate void IECDataTypeDrvdStrctRowChangeEventHandler(object sender, IECDataTypeDrvdStrctRowChangeEvent e);
        
        public delegate void IECDataTypeDrvdArrayDimRowChangeEventHandler(object sender, IECDataTypeDrvdArrayDimRowChangeEvent e);
        
        public partial class IECDataTypeDrvdArrayRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRowVerNull() {
                this[this.tableIECDataTypeDrvdArray.RowVerColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECDataTypeDrvdArrayDimRow[] GetIECDataTypeDrvdArrayDimRows() {
                return ((IECDataTypeDrvdArrayDimRow[])(this.GetChildRows(this.Table.ChildRelations["DataTypeDrvdArrayDimDataTypeDrvdArrayId"])));
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class IECDataTypeDrvdStrctRow : global::System.Data.DataRow {
            
            private IECDataTypeDrvdStrctDataTable tableIECDataTypeDrvdStrct;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal IECDataTypeDrvdStrctRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableIECDataTypeDrvdStrct = ((IECDataTypeDrvdStrctDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DataTypeDrvdStrctId {
                get {
                    return ((int)(this[this.tableIECDataTypeDrvdStrct.DataTypeDrvdStrctIdColumn]));
                }
                set {
                    this[this.tableIECDataTypeDrvdStrct.DataTypeDrvdStrctIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DataTypeId {
                get {
                    return ((int)(this[this.tableIECDataTypeDrvdStrct.DataTypeIdColumn]));
                }
                set {
                    this[this.tableIECDataTypeDrvdStrct.DataTypeIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int StrctIndex {
                get {
                    return ((int)(this[this.tableIECDataTypeDrvdStrct.StrctIndexColumn]));
                }
                set {
                    this[this.tableIECDataTypeDrvdStrct.StrctIndexColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateCreated {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableIECDataTypeDrvdStrct.DateCreatedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateCreated\' in table \'IECDataTypeDrvdStrct\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECDataTypeDrvdStrct.DateCreatedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WsIdCreated {
                get {
                    try {
                        return ((string)(this[this.tableIECDataTypeDrvdStrct.WsIdCreatedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WsIdCreated\' in table \'IECDataTypeDrvdStrct\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECDataTypeDrvdStrct.WsIdCreatedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateModified {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableIECDataTypeDrvdStrct.DateModifiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateModified\' in table \'IECDataTypeDrvdStrct\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECDataTypeDrvdStrct.DateModifiedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WsIdModified {
                get {
                    try {
                        return ((string)(this[this.tableIECDataTypeDrvdStrct.WsIdModifiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WsIdModified\' in table \'IECDataTypeDrvdStrct\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECDataTypeDrvdStrct.WsIdModifiedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateLocked {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableIECDataTypeDrvdStrct.DateLockedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateLocked\' in table \'IECDataTypeDrvdStrct\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECDataTypeDrvdStrct.DateLockedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WsIdLocked {
                get {
                    try {
                        return ((string)(this[this.tableIECDataTypeDrvdStrct.WsIdLockedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WsIdLocked\' in table \'IECDataTypeDrvdStrct\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECDataTypeDrvdStrct.WsIdLockedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte[] RowVer {
                get {
                    try {
                        return ((byte[])(this[this.tableIECDataTypeDrvdStrct.RowVerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RowVer\' in table \'IECDataTypeDrvdStrct\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECDataTypeDrvdStrct.RowVerColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECDataTypeRow IECDataTypeRow {
                get {
                    return ((IECDataTypeRow)(this.GetParentRow(this.Table.ParentRelations["DataTypeDrvdStrctDataTypeId"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["DataTypeDrvdStrctDataTypeId"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateCreatedNull() {
                return this.IsNull(this.tableIECDataTypeDrvdStrct.DateCreatedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateCreatedNull() {
                this[this.tableIECDataTypeDrvdStrct.DateCreatedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWsIdCreatedNull() {
                return this.IsNull(this.tableIECDataTypeDrvdStrct.WsIdCreatedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWsIdCreatedNull() {
                this[this.tableIECDataTypeDrvdStrct.WsIdCreatedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateModifiedNull() {
                return this.IsNull(this.tableIECDataTypeDrvdStrct.DateModifiedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateModifiedNull() {
                this[this.tableIECDataTypeDrvdStrct.DateModifiedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWsIdModifiedNull() {
                return this.IsNull(this.tableIECDataTypeDrvdStrct.WsIdModifiedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWsIdModifiedNull() {
                this[this.tableIECDataTypeDrvdStrct.WsIdModifiedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateLockedNull() {
                return this.IsNull(this.tableIECDataTypeDrvdStrct.DateLockedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateLockedNull() {
                this[this.tableIECDataTypeDrvdStrct.DateLockedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWsIdLockedNull() {
                return this.IsNull(this.tableIECDataTypeDrvdStrct.WsIdLockedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWsIdLockedNull() {
                this[this.tableIECDataTypeDrvdStrct.WsIdLockedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRowVerNull() {
                return this.IsNull(this.tableIECDataTypeDrvdStrct.RowVerColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRowVerNull() {
                this[this.tableIECDataTypeDrvdStrct.RowVerColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECDataTypeRow[] GetIECDataTypeRows() {
                return ((IECDataTypeRow[])(this.GetChildRows(this.Table.ChildRelations["DataTypeDataTypeStrctIdDataTypeDrvdStrctId"])));
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class IECDataTypeDrvdArrayDimRow : global::System.Data.DataRow {
            
            private IECDataTypeDrvdArrayDimDataTable tableIECDataTypeDrvdArrayDim;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal IECDataTypeDrvdArrayDimRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableIECDataTypeDrvdArrayDim = ((IECDataTypeDrvdArrayDimDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DataTypeDrvdArrayDimId {
                get {
                    return ((int)(this[this.tableIECDataTypeDrvdArrayDim.DataTypeDrvdArrayDimIdColumn]));
                }
                set {
                    this[this.tableIECDataTypeDrvdArrayDim.DataTypeDrvdArrayDimIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DataTypeDrvdArrayId {
                get {
                    return ((int)(this[this.tableIECDataTypeDrvdArrayDim.DataTypeDrvdArrayIdColumn]));
                }
                set {
                    this[this.tableIECDataTypeDrvdArrayDim.DataTypeDrvdArrayIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DimIndex {
                get {
                    return ((int)(this[this.tableIECDataTypeDrvdArrayDim.DimIndexColumn]));
                }
                set {
                    this[this.tableIECDataTypeDrvdArrayDim.DimIndexColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LBound {
                get {
                    return ((int)(this[this.tableIECDataTypeDrvdArrayDim.LBoundColumn]));
                }
                set {
                    this[this.tableIECDataTypeDrvdArrayDim.LBoundColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int UBound {
                get {
                    return ((int)(this[this.tableIECDataTypeDrvdArrayDim.UBoundColumn]));
                }
                set {
                    this[this.tableIECDataTypeDrvdArrayDim.UBoundColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateCreated {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableIECDataTypeDrvdArrayDim.DateCreatedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateCreated\' in table \'IECDataTypeDrvdArrayDim\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECDataTypeDrvdArrayDim.DateCreatedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WsIdCreated {
                get {
                    try {
                        return ((string)(this[this.tableIECDataTypeDrvdArrayDim.WsIdCreatedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WsIdCreated\' in table \'IECDataTypeDrvdArrayDim\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECDataTypeDrvdArrayDim.WsIdCreatedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateModified {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableIECDataTypeDrvdArrayDim.DateModifiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateModified\' in table \'IECDataTypeDrvdArrayDim\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECDataTypeDrvdArrayDim.DateModifiedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WsIdModified {
                get {
                    try {
                        return ((string)(this[this.tableIECDataTypeDrvdArrayDim.WsIdModifiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WsIdModified\' in table \'IECDataTypeDrvdArrayDim\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECDataTypeDrvdArrayDim.WsIdModifiedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateLocked {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableIECDataTypeDrvdArrayDim.DateLockedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateLocked\' in table \'IECDataTypeDrvdArrayDim\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECDataTypeDrvdArrayDim.DateLockedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WsIdLocked {
                get {
                    try {
                        return ((string)(this[this.tableIECDataTypeDrvdArrayDim.WsIdLockedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WsIdLocked\' in table \'IECDataTypeDrvdArrayDim\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECDataTypeDrvdArrayDim.WsIdLockedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte[] RowVer {
                get {
                    try {
                        return ((byte[])(this[this.tableIECDataTypeDrvdArrayDim.RowVerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RowVer\' in table \'IECDataTypeDrvdArrayDim\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECDataTypeDrvdArrayDim.RowVerColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECDataTypeDrvdArrayRow IECDataTypeDrvdArrayRow {
                get {
                    return ((IECDataTypeDrvdArrayRow)(this.GetParentRow(this.Table.ParentRelations["DataTypeDrvdArrayDimDataTypeDrvdArrayId"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["DataTypeDrvdArrayDimDataTypeDrvdArrayId"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateCreatedNull() {
                return this.IsNull(this.tableIECDataTypeDrvdArrayDim.DateCreatedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateCreatedNull() {
                this[this.tableIECDataTypeDrvdArrayDim.DateCreatedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWsIdCreatedNull() {
                return this.IsNull(this.tableIECDataTypeDrvdArrayDim.WsIdCreatedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWsIdCreatedNull() {
                this[this.tableIECDataTypeDrvdArrayDim.WsIdCreatedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateModifiedNull() {
                return this.IsNull(this.tableIECDataTypeDrvdArrayDim.DateModifiedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateModifiedNull() {
                this[this.tableIECDataTypeDrvdArrayDim.DateModifiedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWsIdModifiedNull() {
                return this.IsNull(this.tableIECDataTypeDrvdArrayDim.WsIdModifiedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWsIdModifiedNull() {
                this[this.tableIECDataTypeDrvdArrayDim.WsIdModifiedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateLockedNull() {
                return this.IsNull(this.tableIECDataTypeDrvdArrayDim.DateLockedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateLockedNull() {
                this[this.tableIECDataTypeDrvdArrayDim.DateLockedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWsIdLockedNull() {
                return this.IsNull(this.tableIECDataTypeDrvdArrayDim.WsIdLockedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWsIdLockedNull() {
                this[this.tableIECDataTypeDrvdArrayDim.WsIdLockedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRowVerNull() {
                return this.IsNull(this.tableIECDataTypeDrvdArrayDim.RowVerColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRowVerNull() {
                this[this.tableIECDataTypeDrvdArrayDim.RowVerColumn] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class IECDataTypeRowChangeEvent : global::System.EventArgs {
            
            private IECDataTypeRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECDataTypeRowChangeEvent(IECDataTypeRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECDataTypeRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class IECDataTypeDrvdSnglRowChangeEvent : global::System.EventArgs {
            
            private IECDataTypeDrvdSnglRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECDataTypeDrvdSnglRowChangeEvent(IECDataTypeDrvdSnglRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECDataTypeDrvdSnglRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class IECDataTypeDrvdEnumRowChangeEvent : global::System.EventArgs {
            
            private IECDataTypeDrvdEnumRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECDataTypeDrvdEnumRowChangeEvent(IECDataTypeDrvdEnumRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECDataTypeDrvdEnumRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class IECDataTypeDrvdArrayRowChangeEvent : global::System.EventArgs {
            
            private IECDataTypeDrvdArrayRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECDataTypeDrvdArrayRowChangeEvent(IECDataTypeDrvdArrayRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECDataTypeDrvdArrayRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class IECDataTypeDrvdStrctRowChangeEvent : global::System.EventArgs {
            
            private IECDataTypeDrvdStrctRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECDataTypeDrvdStrctRowChangeEvent(IECDataTypeDrvdStrctRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECDataTypeDrvdStrctRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class IECDataTypeDrvdArrayDimRowChangeEvent : global::System.EventArgs {
            
            private IECDataTypeDrvdArrayDimRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECDataTypeDrvdArrayDimRowChangeEvent(IECDataTypeDrvdArrayDimRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECDataTypeDrvdArrayDimRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
    }
}
