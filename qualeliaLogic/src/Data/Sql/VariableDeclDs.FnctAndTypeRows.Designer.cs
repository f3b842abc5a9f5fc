#pragma warning disable 1591

namespace qualelia.qualeliaLogic.Data.Sql {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class VariableDeclDs : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class IECEdgeTypeRow : global::System.Data.DataRow {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WsIdModified {
                get {
                    try {
                        return ((string)(this[this.tableIECEdgeType.WsIdModifiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WsIdModified\' in table \'IECEdgeType\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECEdgeType.WsIdModifiedColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateLocked {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableIECEdgeType.DateLockedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateLocked\' in table \'IECEdgeType\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECEdgeType.DateLockedColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WsIdLocked {
                get {
                    try {
                        return ((string)(this[this.tableIECEdgeType.WsIdLockedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WsIdLocked\' in table \'IECEdgeType\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECEdgeType.WsIdLockedColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte[] RowVer {
                get {
                    try {
                        return ((byte[])(this[this.tableIECEdgeType.RowVerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RowVer\' in table \'IECEdgeType\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECEdgeType.RowVerColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDescriptionNull() {
                return this.IsNull(this.tableIECEdgeType.DescriptionColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDescriptionNull() {
                this[this.tableIECEdgeType.DescriptionColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateCreatedNull() {
                return this.IsNull(this.tableIECEdgeType.DateCreatedColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateCreatedNull() {
                this[this.tableIECEdgeType.DateCreatedColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWsIdCreatedNull() {
                return this.IsNull(this.tableIECEdgeType.WsIdCreatedColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWsIdCreatedNull() {
                this[this.tableIECEdgeType.WsIdCreatedColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateModifiedNull() {
                return this.IsNull(this.tableIECEdgeType.DateModifiedColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateModifiedNull() {
                this[this.tableIECEdgeType.DateModifiedColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWsIdModifiedNull() {
                return this.IsNull(this.tableIECEdgeType.WsIdModifiedColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWsIdModifiedNull() {
                this[this.tableIECEdgeType.WsIdModifiedColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateLockedNull() {
                return this.IsNull(this.tableIECEdgeType.DateLockedColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateLockedNull() {
                this[this.tableIECEdgeType.DateLockedColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWsIdLockedNull() {
                return this.IsNull(this.tableIECEdgeType.WsIdLockedColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWsIdLockedNull() {
                this[this.tableIECEdgeType.WsIdLockedColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRowVerNull() {
                return this.IsNull(this.tableIECEdgeType.RowVerColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRowVerNull() {
                this[this.tableIECEdgeType.RowVerColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECVarDeclTypeRow[] GetIECVarDeclTypeRows() {
                return ((IECVarDeclTypeRow[])(this.GetChildRows(this.Table.ChildRelations["VarDeclTypeEdgeTypeId"])));
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class IECVarDeclFnctBlockRow : global::System.Data.DataRow {
            private IECVarDeclFnctBlockDataTable tableIECVarDeclFnctBlock;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal IECVarDeclFnctBlockRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableIECVarDeclFnctBlock = ((IECVarDeclFnctBlockDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VarDeclFnctBlockId {
                get {
                    return ((int)(this[this.tableIECVarDeclFnctBlock.VarDeclFnctBlockIdColumn]));
                }
                set {
                    this[this.tableIECVarDeclFnctBlock.VarDeclFnctBlockIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VarDeclId {
                get {
                    return ((int)(this[this.tableIECVarDeclFnctBlock.VarDeclIdColumn]));
                }
                set {
                    this[this.tableIECVarDeclFnctBlock.VarDeclIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int FnctBlockDefId {
                get {
                    return ((int)(this[this.tableIECVarDeclFnctBlock.FnctBlockDefIdColumn]));
                }
                set {
                    this[this.tableIECVarDeclFnctBlock.FnctBlockDefIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateCreated {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableIECVarDeclFnctBlock.DateCreatedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateCreated\' in table \'IECVarDeclFnctBlock\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDeclFnctBlock.DateCreatedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WsIdCreated {
                get {
                    try {
                        return ((string)(this[this.tableIECVarDeclFnctBlock.WsIdCreatedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WsIdCreated\' in table \'IECVarDeclFnctBlock\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDeclFnctBlock.WsIdCreatedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateModified {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableIECVarDeclFnctBlock.DateModifiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateModified\' in table \'IECVarDeclFnctBlock\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDeclFnctBlock.DateModifiedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WsIdModified {
                get {
                    try {
                        return ((string)(this[this.tableIECVarDeclFnctBlock.WsIdModifiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WsIdModified\' in table \'IECVarDeclFnctBlock\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDeclFnctBlock.WsIdModifiedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateLocked {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableIECVarDeclFnctBlock.DateLockedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateLocked\' in table \'IECVarDeclFnctBlock\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDeclFnctBlock.DateLockedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WsIdLocked {
                get {
                    try {
                        return ((string)(this[this.tableIECVarDeclFnctBlock.WsIdLockedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WsIdLocked\' in table \'IECVarDeclFnctBlock\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDeclFnctBlock.WsIdLockedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte[] RowVer {
                get {
                    try {
                        return ((byte[])(this[this.tableIECVarDeclFnctBlock.RowVerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RowVer\' in table \'IECVarDeclFnctBlock\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDeclFnctBlock.RowVerColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECVarDeclRow IECVarDeclRow {
                get {
                    return ((IECVarDeclRow)(this.GetParentRow(this.Table.ParentRelations["VarDeclFnctBlockVarDeclId"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["VarDeclFnctBlockVarDeclId"]);
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateCreatedNull() {
                return this.IsNull(this.tableIECVarDeclFnctBlock.DateCreatedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateCreatedNull() {
                this[this.tableIECVarDeclFnctBlock.DateCreatedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWsIdCreatedNull() {
                return this.IsNull(this.tableIECVarDeclFnctBlock.WsIdCreatedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWsIdCreatedNull() {
                this[this.tableIECVarDeclFnctBlock.WsIdCreatedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateModifiedNull() {
                return this.IsNull(this.tableIECVarDeclFnctBlock.DateModifiedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateModifiedNull() {
                this[this.tableIECVarDeclFnctBlock.DateModifiedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWsIdModifiedNull() {
                return this.IsNull(this.tableIECVarDeclFnctBlock.WsIdModifiedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWsIdModifiedNull() {
                this[this.tableIECVarDeclFnctBlock.WsIdModifiedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateLockedNull() {
                return this.IsNull(this.tableIECVarDeclFnctBlock.DateLockedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateLockedNull() {
                this[this.tableIECVarDeclFnctBlock.DateLockedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWsIdLockedNull() {
                return this.IsNull(this.tableIECVarDeclFnctBlock.WsIdLockedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWsIdLockedNull() {
                this[this.tableIECVarDeclFnctBlock.WsIdLockedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRowVerNull() {
                return this.IsNull(this.tableIECVarDeclFnctBlock.RowVerColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRowVerNull() {
                this[this.tableIECVarDeclFnctBlock.RowVerColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECVarDeclFnctBlockArgRow[] GetIECVarDeclFnctBlockArgRows() {
                return ((IECVarDeclFnctBlockArgRow[])(this.GetChildRows(this.Table.ChildRelations["VarDeclFnctBlockArgVarDeclFnctBlockId"])));
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class IECVarDeclFnctRow : global::System.Data.DataRow {
            private IECVarDeclFnctDataTable tableIECVarDeclFnct;
    
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal IECVarDeclFnctRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableIECVarDeclFnct = ((IECVarDeclFnctDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VarDeclFnctId {
                get {
                    return ((int)(this[this.tableIECVarDeclFnct.VarDeclFnctIdColumn]));
                }
                set {
                    this[this.tableIECVarDeclFnct.VarDeclFnctIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VarDeclId {
                get {
                    return ((int)(this[this.tableIECVarDeclFnct.VarDeclIdColumn]));
                }
                set {
                    this[this.tableIECVarDeclFnct.VarDeclIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int FnctDefId {
                get {
                    return ((int)(this[this.tableIECVarDeclFnct.FnctDefIdColumn]));
                }
                set {
                    this[this.tableIECVarDeclFnct.FnctDefIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateCreated {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableIECVarDeclFnct.DateCreatedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateCreated\' in table \'IECVarDeclFnct\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDeclFnct.DateCreatedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WsIdCreated {
                get {
                    try {
                        return ((string)(this[this.tableIECVarDeclFnct.WsIdCreatedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WsIdCreated\' in table \'IECVarDeclFnct\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDeclFnct.WsIdCreatedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateModified {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableIECVarDeclFnct.DateModifiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateModified\' in table \'IECVarDeclFnct\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDeclFnct.DateModifiedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WsIdModified {
                get {
                    try {
                        return ((string)(this[this.tableIECVarDeclFnct.WsIdModifiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WsIdModified\' in table \'IECVarDeclFnct\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDeclFnct.WsIdModifiedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateLocked {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableIECVarDeclFnct.DateLockedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateLocked\' in table \'IECVarDeclFnct\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDeclFnct.DateLockedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WsIdLocked {
                get {
                    try {
                        return ((string)(this[this.tableIECVarDeclFnct.WsIdLockedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WsIdLocked\' in table \'IECVarDeclFnct\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDeclFnct.WsIdLockedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte[] RowVer {
                get {
                    try {
                        return ((byte[])(this[this.tableIECVarDeclFnct.RowVerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RowVer\' in table \'IECVarDeclFnct\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDeclFnct.RowVerColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECVarDeclRow IECVarDeclRow {
                get {
                    return ((IECVarDeclRow)(this.GetParentRow(this.Table.ParentRelations["VarDeclFnctVarDeclId"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["VarDeclFnctVarDeclId"]);
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateCreatedNull() {
                return this.IsNull(this.tableIECVarDeclFnct.DateCreatedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateCreatedNull() {
                this[this.tableIECVarDeclFnct.DateCreatedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWsIdCreatedNull() {
                return this.IsNull(this.tableIECVarDeclFnct.WsIdCreatedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWsIdCreatedNull() {
                this[this.tableIECVarDeclFnct.WsIdCreatedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateModifiedNull() {
                return this.IsNull(this.tableIECVarDeclFnct.DateModifiedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateModifiedNull() {
                this[this.tableIECVarDeclFnct.DateModifiedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWsIdModifiedNull() {
                return this.IsNull(this.tableIECVarDeclFnct.WsIdModifiedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWsIdModifiedNull() {
                this[this.tableIECVarDeclFnct.WsIdModifiedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateLockedNull() {
                return this.IsNull(this.tableIECVarDeclFnct.DateLockedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateLockedNull() {
                this[this.tableIECVarDeclFnct.DateLockedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWsIdLockedNull() {
                return this.IsNull(this.tableIECVarDeclFnct.WsIdLockedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWsIdLockedNull() {
                this[this.tableIECVarDeclFnct.WsIdLockedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRowVerNull() {
                return this.IsNull(this.tableIECVarDeclFnct.RowVerColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRowVerNull() {
                this[this.tableIECVarDeclFnct.RowVerColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECVarDeclFnctArgRow[] GetIECVarDeclFnctArgRows() {
                return ((IECVarDeclFnctArgRow[])(this.GetChildRows(this.Table.ChildRelations["VarDeclFnctArgVarDeclFnctId"])));
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class IECVarDeclTypeRow : global::System.Data.DataRow {
            private IECVarDeclTypeDataTable tableIECVarDeclType;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal IECVarDeclTypeRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableIECVarDeclType = ((IECVarDeclTypeDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VarDeclTypeId {
                get {
                    return ((int)(this[this.tableIECVarDeclType.VarDeclTypeIdColumn]));
                }
                set {
                    this[this.tableIECVarDeclType.VarDeclTypeIdColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VarDeclId {
                get {
                    return ((int)(this[this.tableIECVarDeclType.VarDeclIdColumn]));
                }
                set {
                    this[this.tableIECVarDeclType.VarDeclIdColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DataTypeId {
                get {
                    return ((int)(this[this.tableIECVarDeclType.DataTypeIdColumn]));
                }
                set {
                    this[this.tableIECVarDeclType.DataTypeIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int EdgeTypeId {
                get {
                    try {
                        return ((int)(this[this.tableIECVarDeclType.EdgeTypeIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EdgeTypeId\' in table \'IECVarDeclType\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDeclType.EdgeTypeIdColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Constant {
                get {
                    return ((bool)(this[this.tableIECVarDeclType.ConstantColumn]));
                }
                set {
                    this[this.tableIECVarDeclType.ConstantColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ValMin {
                get {
                    try {
                        return ((string)(this[this.tableIECVarDeclType.ValMinColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ValMin\' in table \'IECVarDeclType\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDeclType.ValMinColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ValMax {
                get {
                    try {
                        return ((string)(this[this.tableIECVarDeclType.ValMaxColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ValMax\' in table \'IECVarDeclType\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDeclType.ValMaxColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ValSize {
                get {
                    try {
                        return ((int)(this[this.tableIECVarDeclType.ValSizeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ValSize\' in table \'IECVarDeclType\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDeclType.ValSizeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateCreated {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableIECVarDeclType.DateCreatedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateCreated\' in table \'IECVarDeclType\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDeclType.DateCreatedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WsIdCreated {
                get {
                    try {
                        return ((string)(this[this.tableIECVarDeclType.WsIdCreatedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WsIdCreated\' in table \'IECVarDeclType\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDeclType.WsIdCreatedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateModified {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableIECVarDeclType.DateModifiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateModified\' in table \'IECVarDeclType\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDeclType.DateModifiedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WsIdModified {
                get {
                    try {
                        return ((string)(this[this.tableIECVarDeclType.WsIdModifiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WsIdModified\' in table \'IECVarDeclType\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDeclType.WsIdModifiedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateLocked {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableIECVarDeclType.DateLockedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateLocked\' in table \'IECVarDeclType\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDeclType.DateLockedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WsIdLocked {
                get {
                    try {
                        return ((string)(this[this.tableIECVarDeclType.WsIdLockedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WsIdLocked\' in table \'IECVarDeclType\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDeclType.WsIdLockedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte[] RowVer {
                get {
                    try {
                        return ((byte[])(this[this.tableIECVarDeclType.RowVerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RowVer\' in table \'IECVarDeclType\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDeclType.RowVerColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECVarDeclRow IECVarDeclRow {
                get {
                    return ((IECVarDeclRow)(this.GetParentRow(this.Table.ParentRelations["VarDeclTypeVarDeclId"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["VarDeclTypeVarDeclId"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECEdgeTypeRow IECEdgeTypeRow {
                get {
                    return ((IECEdgeTypeRow)(this.GetParentRow(this.Table.ParentRelations["VarDeclTypeEdgeTypeId"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["VarDeclTypeEdgeTypeId"]);
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEdgeTypeIdNull() {
                return this.IsNull(this.tableIECVarDeclType.EdgeTypeIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEdgeTypeIdNull() {
                this[this.tableIECVarDeclType.EdgeTypeIdColumn] = global::System.Convert.DBNull;
            }
        }
    }
}

#pragma warning restore 1591
