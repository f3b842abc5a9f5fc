namespace qualelia.qualeliaLogic.Data.Sql {
    public partial class VariableDeclDs : global::System.Data.DataSet {
        public partial class IECVarDeclEnumRow : global::System.Data.DataRow {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.DateTime DateModified {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableIECVarDeclEnum.DateModifiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateModified\' in table \'IECVarDeclEnum\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDeclEnum.DateModifiedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WsIdModified {
                get {
                    try {
                        return ((string)(this[this.tableIECVarDeclEnum.WsIdModifiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WsIdModified\' in table \'IECVarDeclEnum\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDeclEnum.WsIdModifiedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.DateTime DateLocked {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableIECVarDeclEnum.DateLockedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateLocked\' in table \'IECVarDeclEnum\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDeclEnum.DateLockedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WsIdLocked {
                get {
                    try {
                        return ((string)(this[this.tableIECVarDeclEnum.WsIdLockedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WsIdLocked\' in table \'IECVarDeclEnum\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDeclEnum.WsIdLockedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte[] RowVer {
                get {
                    try {
                        return ((byte[])(this[this.tableIECVarDeclEnum.RowVerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RowVer\' in table \'IECVarDeclEnum\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDeclEnum.RowVerColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECVarDeclRow IECVarDeclRow {
                get {
                    return ((IECVarDeclRow)(this.GetParentRow(this.Table.ParentRelations["VarDeclEnumVarDeclId"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["VarDeclEnumVarDeclId"]);
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateCreatedNull() {
                return this.IsNull(this.tableIECVarDeclEnum.DateCreatedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateCreatedNull() {
                this[this.tableIECVarDeclEnum.DateCreatedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWsIdCreatedNull() {
                return this.IsNull(this.tableIECVarDeclEnum.WsIdCreatedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWsIdCreatedNull() {
                this[this.tableIECVarDeclEnum.WsIdCreatedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateModifiedNull() {
                return this.IsNull(this.tableIECVarDeclEnum.DateModifiedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateModifiedNull() {
                this[this.tableIECVarDeclEnum.DateModifiedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWsIdModifiedNull() {
                return this.IsNull(this.tableIECVarDeclEnum.WsIdModifiedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWsIdModifiedNull() {
                this[this.tableIECVarDeclEnum.WsIdModifiedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateLockedNull() {
                return this.IsNull(this.tableIECVarDeclEnum.DateLockedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateLockedNull() {
                this[this.tableIECVarDeclEnum.DateLockedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWsIdLockedNull() {
                return this.IsNull(this.tableIECVarDeclEnum.WsIdLockedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWsIdLockedNull() {
                this[this.tableIECVarDeclEnum.WsIdLockedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRowVerNull() {
                return this.IsNull(this.tableIECVarDeclEnum.RowVerColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRowVerNull() {
                this[this.tableIECVarDeclEnum.RowVerColumn] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class IECVarDeclArrayRow : global::System.Data.DataRow {
            
            private IECVarDeclArrayDataTable tableIECVarDeclArray;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal IECVarDeclArrayRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableIECVarDeclArray = ((IECVarDeclArrayDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VarDeclArrayId {
                get {
                    return ((int)(this[this.tableIECVarDeclArray.VarDeclArrayIdColumn]));
                }
                set {
                    this[this.tableIECVarDeclArray.VarDeclArrayIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VarDeclId {
                get {
                    return ((int)(this[this.tableIECVarDeclArray.VarDeclIdColumn]));
                }
                set {
                    this[this.tableIECVarDeclArray.VarDeclIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DataTypeId {
                get {
                    return ((int)(this[this.tableIECVarDeclArray.DataTypeIdColumn]));
                }
                set {
                    this[this.tableIECVarDeclArray.DataTypeIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Length {
                get {
                    return ((int)(this[this.tableIECVarDeclArray.LengthColumn]));
                }
                set {
                    this[this.tableIECVarDeclArray.LengthColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.DateTime DateCreated {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableIECVarDeclArray.DateCreatedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateCreated\' in table \'IECVarDeclArray\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDeclArray.DateCreatedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WsIdCreated {
                get {
                    try {
                        return ((string)(this[this.tableIECVarDeclArray.WsIdCreatedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WsIdCreated\' in table \'IECVarDeclArray\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDeclArray.WsIdCreatedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.DateTime DateModified {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableIECVarDeclArray.DateModifiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateModified\' in table \'IECVarDeclArray\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDeclArray.DateModifiedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WsIdModified {
                get {
                    try {
                        return ((string)(this[this.tableIECVarDeclArray.WsIdModifiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WsIdModified\' in table \'IECVarDeclArray\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDeclArray.WsIdModifiedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.DateTime DateLocked {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableIECVarDeclArray.DateLockedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateLocked\' in table \'IECVarDeclArray\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDeclArray.DateLockedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WsIdLocked {
                get {
                    try {
                        return ((string)(this[this.tableIECVarDeclArray.WsIdLockedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WsIdLocked\' in table \'IECVarDeclArray\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDeclArray.WsIdLockedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte[] RowVer {
                get {
                    try {
                        return ((byte[])(this[this.tableIECVarDeclArray.RowVerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RowVer\' in table \'IECVarDeclArray\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDeclArray.RowVerColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECVarDeclRow IECVarDeclRow {
                get {
                    return ((IECVarDeclRow)(this.GetParentRow(this.Table.ParentRelations["VarDeclArrayVarDeclId"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["VarDeclArrayVarDeclId"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateCreatedNull() {
                return this.IsNull(this.tableIECVarDeclArray.DateCreatedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateCreatedNull() {
                this[this.tableIECVarDeclArray.DateCreatedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWsIdCreatedNull() {
                return this.IsNull(this.tableIECVarDeclArray.WsIdCreatedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWsIdCreatedNull() {
                this[this.tableIECVarDeclArray.WsIdCreatedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateModifiedNull() {
                return this.IsNull(this.tableIECVarDeclArray.DateModifiedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateModifiedNull() {
                this[this.tableIECVarDeclArray.DateModifiedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWsIdModifiedNull() {
                return this.IsNull(this.tableIECVarDeclArray.WsIdModifiedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWsIdModifiedNull() {
                this[this.tableIECVarDeclArray.WsIdModifiedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateLockedNull() {
                return this.IsNull(this.tableIECVarDeclArray.DateLockedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateLockedNull() {
                this[this.tableIECVarDeclArray.DateLockedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWsIdLockedNull() {
                return this.IsNull(this.tableIECVarDeclArray.WsIdLockedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWsIdLockedNull() {
                this[this.tableIECVarDeclArray.WsIdLockedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRowVerNull() {
                return this.IsNull(this.tableIECVarDeclArray.RowVerColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRowVerNull() {
                this[this.tableIECVarDeclArray.RowVerColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECVarDeclArrayDimRow[] GetIECVarDeclArrayDimRows() {
                return ((IECVarDeclArrayDimRow[])(this.GetChildRows(this.Table.ChildRelations["VarDeclArrayDimVarDeclArrayId"])));
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class IECVarDeclArrayDimRow : global::System.Data.DataRow {
            
            private IECVarDeclArrayDimDataTable tableIECVarDeclArrayDim;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal IECVarDeclArrayDimRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableIECVarDeclArrayDim = ((IECVarDeclArrayDimDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VarDeclArrayDimId {
                get {
                    return ((int)(this[this.tableIECVarDeclArrayDim.VarDeclArrayDimIdColumn]));
                }
                set {
                    this[this.tableIECVarDeclArrayDim.VarDeclArrayDimIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VarDeclArrayId {
                get {
                    return ((int)(this[this.tableIECVarDeclArrayDim.VarDeclArrayIdColumn]));
                }
                set {
                    this[this.tableIECVarDeclArrayDim.VarDeclArrayIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DimIndex {
                get {
                    return ((int)(this[this.tableIECVarDeclArrayDim.DimIndexColumn]));
                }
                set {
                    this[this.tableIECVarDeclArrayDim.DimIndexColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LBound {
                get {
                    return ((int)(this[this.tableIECVarDeclArrayDim.LBoundColumn]));
                }
                set {
                    this[this.tableIECVarDeclArrayDim.LBoundColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int UBound {
                get {
                    return ((int)(this[this.tableIECVarDeclArrayDim.UBoundColumn]));
                }
                set {
                    this[this.tableIECVarDeclArrayDim.UBoundColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.DateTime DateCreated {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableIECVarDeclArrayDim.DateCreatedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateCreated\' in table \'IECVarDeclArrayDim\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDeclArrayDim.DateCreatedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WsIdCreated {
                get {
                    try {
                        return ((string)(this[this.tableIECVarDeclArrayDim.WsIdCreatedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WsIdCreated\' in table \'IECVarDeclArrayDim\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDeclArrayDim.WsIdCreatedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.DateTime DateModified {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableIECVarDeclArrayDim.DateModifiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateModified\' in table \'IECVarDeclArrayDim\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDeclArrayDim.DateModifiedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WsIdModified {
                get {
                    try {
                        return ((string)(this[this.tableIECVarDeclArrayDim.WsIdModifiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WsIdModified\' in table \'IECVarDeclArrayDim\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDeclArrayDim.WsIdModifiedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.DateTime DateLocked {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableIECVarDeclArrayDim.DateLockedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateLocked\' in table \'IECVarDeclArrayDim\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDeclArrayDim.DateLockedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WsIdLocked {
                get {
                    try {
                        return ((string)(this[this.tableIECVarDeclArrayDim.WsIdLockedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WsIdLocked\' in table \'IECVarDeclArrayDim\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDeclArrayDim.WsIdLockedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte[] RowVer {
                get {
                    try {
                        return ((byte[])(this[this.tableIECVarDeclArrayDim.RowVerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RowVer\' in table \'IECVarDeclArrayDim\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDeclArrayDim.RowVerColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECVarDeclArrayRow IECVarDeclArrayRow {
                get {
                    return ((IECVarDeclArrayRow)(this.GetParentRow(this.Table.ParentRelations["VarDeclArrayDimVarDeclArrayId"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["VarDeclArrayDimVarDeclArrayId"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateCreatedNull() {
                return this.IsNull(this.tableIECVarDeclArrayDim.DateCreatedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateCreatedNull() {
                this[this.tableIECVarDeclArrayDim.DateCreatedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWsIdCreatedNull() {
                return this.IsNull(this.tableIECVarDeclArrayDim.WsIdCreatedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWsIdCreatedNull() {
                this[this.tableIECVarDeclArrayDim.WsIdCreatedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateModifiedNull() {
                return this.IsNull(this.tableIECVarDeclArrayDim.DateModifiedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateModifiedNull() {
                this[this.tableIECVarDeclArrayDim.DateModifiedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWsIdModifiedNull() {
                return this.IsNull(this.tableIECVarDeclArrayDim.WsIdModifiedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWsIdModifiedNull() {
                this[this.tableIECVarDeclArrayDim.WsIdModifiedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateLockedNull() {
                return this.IsNull(this.tableIECVarDeclArrayDim.DateLockedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateLockedNull() {
                this[this.tableIECVarDeclArrayDim.DateLockedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWsIdLockedNull() {
                return this.IsNull(this.tableIECVarDeclArrayDim.WsIdLockedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWsIdLockedNull() {
                this[this.tableIECVarDeclArrayDim.WsIdLockedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRowVerNull() {
                return this.IsNull(this.tableIECVarDeclArrayDim.RowVerColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRowVerNull() {
                this[this.tableIECVarDeclArrayDim.RowVerColumn] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class IECVarDeclGlbArgRow : global::System.Data.DataRow {
            
            private IECVarDeclGlbArgDataTable tableIECVarDeclGlbArg;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal IECVarDeclGlbArgRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableIECVarDeclGlbArg = ((IECVarDeclGlbArgDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VarDeclGlbArgId {
                get {
                    return ((int)(this[this.tableIECVarDeclGlbArg.VarDeclGlbArgIdColumn]));
                }
                set {
                    this[this.tableIECVarDeclGlbArg.VarDeclGlbArgIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VarDeclId {
                get {
                    return ((int)(this[this.tableIECVarDeclGlbArg.VarDeclIdColumn]));
                }
                set {
                    this[this.tableIECVarDeclGlbArg.VarDeclIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DataTypeParentElemId {
                get {
                    return ((int)(this[this.tableIECVarDeclGlbArg.DataTypeParentElemIdColumn]));
                }
                set {
                    this[this.tableIECVarDeclGlbArg.DataTypeParentElemIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DataTypeParentId {
                get {
                    return ((int)(this[this.tableIECVarDeclGlbArg.DataTypeParentIdColumn]));
                }
                set {
                    this[this.tableIECVarDeclGlbArg.DataTypeParentIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VarDeclLinkId {
                get {
                    try {
                        return ((int)(this[this.tableIECVarDeclGlbArg.VarDeclLinkIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'VarDeclLinkId\' in table \'IECVarDeclGlbArg\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDeclGlbArg.VarDeclLinkIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LinkArgument {
                get {
                    try {
                        return ((string)(this[this.tableIECVarDeclGlbArg.LinkArgumentColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LinkArgument\' in table \'IECVarDeclGlbArg\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDeclGlbArg.LinkArgumentColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Description {
                get {
                    try {
                        return ((string)(this[this.tableIECVarDeclGlbArg.DescriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Description\' in table \'IECVarDeclGlbArg\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDeclGlbArg.DescriptionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ValDflt {
                get {
                    try {
                        return ((string)(this[this.tableIECVarDeclGlbArg.ValDfltColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ValDflt\' in table \'IECVarDeclGlbArg\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDeclGlbArg.ValDfltColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.DateTime DateCreated {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableIECVarDeclGlbArg.DateCreatedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateCreated\' in table \'IECVarDeclGlbArg\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDeclGlbArg.DateCreatedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WsIdCreated {
                get {
                    try {
                        return ((string)(this[this.tableIECVarDeclGlbArg.WsIdCreatedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WsIdCreated\' in table \'IECVarDeclGlbArg\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDeclGlbArg.WsIdCreatedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.DateTime DateModified {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableIECVarDeclGlbArg.DateModifiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateModified\' in table \'IECVarDeclGlbArg\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDeclGlbArg.DateModifiedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WsIdModified {
                get {
                    try {
                        return ((string)(this[this.tableIECVarDeclGlbArg.WsIdModifiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WsIdModified\' in table \'IECVarDeclGlbArg\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDeclGlbArg.WsIdModifiedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.DateTime DateLocked {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableIECVarDeclGlbArg.DateLockedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateLocked\' in table \'IECVarDeclGlbArg\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDeclGlbArg.DateLockedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WsIdLocked {
                get {
                    try {
                        return ((string)(this[this.tableIECVarDeclGlbArg.WsIdLockedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WsIdLocked\' in table \'IECVarDeclGlbArg\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDeclGlbArg.WsIdLockedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte[] RowVer {
                get {
                    try {
                        return ((byte[])(this[this.tableIECVarDeclGlbArg.RowVerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RowVer\' in table \'IECVarDeclGlbArg\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDeclGlbArg.RowVerColumn] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
