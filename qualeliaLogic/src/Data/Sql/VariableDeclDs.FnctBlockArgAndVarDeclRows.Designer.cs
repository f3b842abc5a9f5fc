#pragma warning disable 1591

namespace qualelia.qualeliaLogic.Data.Sql {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class VariableDeclDs : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class IECVarDeclFnctBlockArgRow : global::System.Data.DataRow {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DataTypeParentId {
                get {
                    try {
                        return ((int)(this[this.tableIECVarDeclFnctBlockArg.DataTypeParentIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DataTypeParentId\' in table \'IECVarDeclFnctBlockArg\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDeclFnctBlockArg.DataTypeParentIdColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VarDeclLinkId {
                get {
                    try {
                        return ((int)(this[this.tableIECVarDeclFnctBlockArg.VarDeclLinkIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'VarDeclLinkId\' in table \'IECVarDeclFnctBlockArg\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDeclFnctBlockArg.VarDeclLinkIdColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LinkArgument {
                get {
                    try {
                        return ((string)(this[this.tableIECVarDeclFnctBlockArg.LinkArgumentColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LinkArgument\' in table \'IECVarDeclFnctBlockArg\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDeclFnctBlockArg.LinkArgumentColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Description {
                get {
                    try {
                        return ((string)(this[this.tableIECVarDeclFnctBlockArg.DescriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Description\' in table \'IECVarDeclFnctBlockArg\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDeclFnctBlockArg.DescriptionColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ValDflt {
                get {
                    try {
                        return ((string)(this[this.tableIECVarDeclFnctBlockArg.ValDfltColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ValDflt\' in table \'IECVarDeclFnctBlockArg\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDeclFnctBlockArg.ValDfltColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ArgIndex {
                get {
                    return ((int)(this[this.tableIECVarDeclFnctBlockArg.ArgIndexColumn]));
                }
                set {
                    this[this.tableIECVarDeclFnctBlockArg.ArgIndexColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateCreated {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableIECVarDeclFnctBlockArg.DateCreatedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateCreated\' in table \'IECVarDeclFnctBlockArg\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDeclFnctBlockArg.DateCreatedColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WsIdCreated {
                get {
                    try {
                        return ((string)(this[this.tableIECVarDeclFnctBlockArg.WsIdCreatedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WsIdCreated\' in table \'IECVarDeclFnctBlockArg\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDeclFnctBlockArg.WsIdCreatedColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateModified {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableIECVarDeclFnctBlockArg.DateModifiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateModified\' in table \'IECVarDeclFnctBlockArg\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDeclFnctBlockArg.DateModifiedColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WsIdLocked {
                get {
                    try {
                        return ((string)(this[this.tableIECVarDeclFnctBlockArg.WsIdLockedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WsIdLocked\' in table \'IECVarDeclFnctBlockArg\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDeclFnctBlockArg.WsIdLockedColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte[] RowVer {
                get {
                    try {
                        return ((byte[])(this[this.tableIECVarDeclFnctBlockArg.RowVerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RowVer\' in table \'IECVarDeclFnctBlockArg\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDeclFnctBlockArg.RowVerColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public VariableDeclDs.IECVarDeclFnctBlockRow IECVarDeclFnctBlockRow {
                get {
                    return ((VariableDeclDs.IECVarDeclFnctBlockRow)(this.GetParentRow(this.Table.ParentRelations["VarDeclFnctBlockArgVarDeclFnctBlockId"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["VarDeclFnctBlockArgVarDeclFnctBlockId"]);
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public VariableDeclDs.IECVarDeclRow IECVarDeclRowByVarDeclFnctBlockArgVarDeclIdVarDeclParentId {
                get {
                    return ((VariableDeclDs.IECVarDeclRow)(this.GetParentRow(this.Table.ParentRelations["VarDeclFnctBlockArgVarDeclIdVarDeclParentId"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["VarDeclFnctBlockArgVarDeclIdVarDeclParentId"]);
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public VariableDeclDs.IECVarDeclRow IECVarDeclRowByVarDeclFnctBlockArgVarDeclIdVarDeclLinkId {
                get {
                    return ((VariableDeclDs.IECVarDeclRow)(this.GetParentRow(this.Table.ParentRelations["VarDeclFnctBlockArgVarDeclIdVarDeclLinkId"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["VarDeclFnctBlockArgVarDeclIdVarDeclLinkId"]);
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDataTypeParentElemIdNull() {
                return this.IsNull(this.tableIECVarDeclFnctBlockArg.DataTypeParentElemIdColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDataTypeParentElemIdNull() {
                this[this.tableIECVarDeclFnctBlockArg.DataTypeParentElemIdColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDataTypeParentIdNull() {
                return this.IsNull(this.tableIECVarDeclFnctBlockArg.DataTypeParentIdColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDataTypeParentIdNull() {
                this[this.tableIECVarDeclFnctBlockArg.DataTypeParentIdColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVarDeclLinkIdNull() {
                return this.IsNull(this.tableIECVarDeclFnctBlockArg.VarDeclLinkIdColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVarDeclLinkIdNull() {
                this[this.tableIECVarDeclFnctBlockArg.VarDeclLinkIdColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLinkArgumentNull() {
                return this.IsNull(this.tableIECVarDeclFnctBlockArg.LinkArgumentColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLinkArgumentNull() {
                this[this.tableIECVarDeclFnctBlockArg.LinkArgumentColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDescriptionNull() {
                return this.IsNull(this.tableIECVarDeclFnctBlockArg.DescriptionColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDescriptionNull() {
                this[this.tableIECVarDeclFnctBlockArg.DescriptionColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsValDfltNull() {
                return this.IsNull(this.tableIECVarDeclFnctBlockArg.ValDfltColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetValDfltNull() {
                this[this.tableIECVarDeclFnctBlockArg.ValDfltColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateCreatedNull() {
                return this.IsNull(this.tableIECVarDeclFnctBlockArg.DateCreatedColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateCreatedNull() {
                this[this.tableIECVarDeclFnctBlockArg.DateCreatedColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWsIdCreatedNull() {
                return this.IsNull(this.tableIECVarDeclFnctBlockArg.WsIdCreatedColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWsIdCreatedNull() {
                this[this.tableIECVarDeclFnctBlockArg.WsIdCreatedColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateModifiedNull() {
                return this.IsNull(this.tableIECVarDeclFnctBlockArg.DateModifiedColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateModifiedNull() {
                this[this.tableIECVarDeclFnctBlockArg.DateModifiedColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWsIdLockedNull() {
                return this.IsNull(this.tableIECVarDeclFnctBlockArg.WsIdLockedColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWsIdLockedNull() {
                this[this.tableIECVarDeclFnctBlockArg.WsIdLockedColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRowVerNull() {
                return this.IsNull(this.tableIECVarDeclFnctBlockArg.RowVerColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRowVerNull() {
                this[this.tableIECVarDeclFnctBlockArg.RowVerColumn] = System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class IECVarDeclRow : global::System.Data.DataRow {
            private IECVarDeclDataTable tableIECVarDecl;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal IECVarDeclRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableIECVarDecl = ((IECVarDeclDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VarDeclId {
                get {
                    return ((int)(this[this.tableIECVarDecl.VarDeclIdColumn]));
                }
                set {
                    this[this.tableIECVarDecl.VarDeclIdColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ParentElemId {
                get {
                    return ((int)(this[this.tableIECVarDecl.ParentElemIdColumn]));
                }
                set {
                    this[this.tableIECVarDecl.ParentElemIdColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ParentId {
                get {
                    return ((int)(this[this.tableIECVarDecl.ParentIdColumn]));
                }
                set {
                    this[this.tableIECVarDecl.ParentIdColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VarTypeId {
                get {
                    return ((int)(this[this.tableIECVarDecl.VarTypeIdColumn]));
                }
                set {
                    this[this.tableIECVarDecl.VarTypeIdColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ElemId {
                get {
                    return ((int)(this[this.tableIECVarDecl.ElemIdColumn]));
                }
                set {
                    this[this.tableIECVarDecl.ElemIdColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int RetainTypeId {
                get {
                    try {
                        return ((int)(this[this.tableIECVarDecl.RetainTypeIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RetainTypeId\' in table \'IECVarDecl\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDecl.RetainTypeIdColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string VarName {
                get {
                    return ((string)(this[this.tableIECVarDecl.VarNameColumn]));
                }
                set {
                    this[this.tableIECVarDecl.VarNameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Description {
                get {
                    try {
                        return ((string)(this[this.tableIECVarDecl.DescriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Description\' in table \'IECVarDecl\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDecl.DescriptionColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ValDflt {
                get {
                    try {
                        return ((string)(this[this.tableIECVarDecl.ValDfltColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ValDflt\' in table \'IECVarDecl\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDecl.ValDfltColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VarIndex {
                get {
                    try {
                        return ((int)(this[this.tableIECVarDecl.VarIndexColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'VarIndex\' in table \'IECVarDecl\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDecl.VarIndexColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateCreated {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableIECVarDecl.DateCreatedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateCreated\' in table \'IECVarDecl\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDecl.DateCreatedColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WsIdCreated {
                get {
                    try {
                        return ((string)(this[this.tableIECVarDecl.WsIdCreatedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WsIdCreated\' in table \'IECVarDecl\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDecl.WsIdCreatedColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateModified {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableIECVarDecl.DateModifiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateModified\' in table \'IECVarDecl\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDecl.DateModifiedColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WsIdModified {
                get {
                    try {
                        return ((string)(this[this.tableIECVarDecl.WsIdModifiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WsIdModified\' in table \'IECVarDecl\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDecl.WsIdModifiedColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateLocked {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableIECVarDecl.DateLockedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateLocked\' in table \'IECVarDecl\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDecl.DateLockedColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WsIdLocked {
                get {
                    try {
                        return ((string)(this[this.tableIECVarDecl.WsIdLockedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WsIdLocked\' in table \'IECVarDecl\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDecl.WsIdLockedColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte[] RowVer {
                get {
                    try {
                        return ((byte[])(this[this.tableIECVarDecl.RowVerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RowVer\' in table \'IECVarDecl\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDecl.RowVerColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public VariableDeclDs.IECRetainTypeRow IECRetainTypeRow {
                get {
                    return ((VariableDeclDs.IECRetainTypeRow)(this.GetParentRow(this.Table.ParentRelations["VarDeclRetainTypeId"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["VarDeclRetainTypeId"]);
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRetainTypeIdNull() {
                return this.IsNull(this.tableIECVarDecl.RetainTypeIdColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRetainTypeIdNull() {
                this[this.tableIECVarDecl.RetainTypeIdColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDescriptionNull() {
                return this.IsNull(this.tableIECVarDecl.DescriptionColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDescriptionNull() {
                this[this.tableIECVarDecl.DescriptionColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsValDfltNull() {
                return this.IsNull(this.tableIECVarDecl.ValDfltColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetValDfltNull() {
                this[this.tableIECVarDecl.ValDfltColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVarIndexNull() {
                return this.IsNull(this.tableIECVarDecl.VarIndexColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVarIndexNull() {
                this[this.tableIECVarDecl.VarIndexColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateCreatedNull() {
                return this.IsNull(this.tableIECVarDecl.DateCreatedColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateCreatedNull() {
                this[this.tableIECVarDecl.DateCreatedColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWsIdCreatedNull() {
                return this.IsNull(this.tableIECVarDecl.WsIdCreatedColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWsIdCreatedNull() {
                this[this.tableIECVarDecl.WsIdCreatedColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateModifiedNull() {
                return this.IsNull(this.tableIECVarDecl.DateModifiedColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateModifiedNull() {
                this[this.tableIECVarDecl.DateModifiedColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWsIdModifiedNull() {
                return this.IsNull(this.tableIECVarDecl.WsIdModifiedColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWsIdModifiedNull() {
                this[this.tableIECVarDecl.WsIdModifiedColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateLockedNull() {
                return this.IsNull(this.tableIECVarDecl.DateLockedColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateLockedNull() {
                this[this.tableIECVarDecl.DateLockedColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWsIdLockedNull() {
                return this.IsNull(this.tableIECVarDecl.WsIdLockedColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWsIdLockedNull() {
                this[this.tableIECVarDecl.WsIdLockedColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRowVerNull() {
                return this.IsNull(this.tableIECVarDecl.RowVerColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRowVerNull() {
                this[this.tableIECVarDecl.RowVerColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public VariableDeclDs.IECVarDeclFnctBlockRow[] GetIECVarDeclFnctBlockRows() {
                return ((IECVarDeclFnctBlockRow[])(base.GetChildRows(this.Table.ChildRelations["VarDeclFnctBlockVarDeclId"])));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public VariableDeclDs.IECVarDeclFnctRow[] GetIECVarDeclFnctRows() {
                return ((IECVarDeclFnctRow[])(base.GetChildRows(this.Table.ChildRelations["VarDeclFnctVarDeclId"])));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public VariableDeclDs.IECVarDeclTypeRow[] GetIECVarDeclTypeRows() {
                return ((IECVarDeclTypeRow[])(base.GetChildRows(this.Table.ChildRelations["VarDeclTypeVarDeclId"])));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public VariableDeclDs.IECVarDeclFnctArgRow[] GetIECVarDeclFnctArgRowsByVarDeclFnctArgVarDeclIdVarDeclParentId() {
                return ((IECVarDeclFnctArgRow[])(base.GetChildRows(this.Table.ChildRelations["VarDeclFnctArgVarDeclIdVarDeclParentId"])));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public VariableDeclDs.IECVarDeclFnctArgRow[] GetIECVarDeclFnctArgRowsByVarDeclFnctArgVarDeclIdVarDeclLinkId() {
                return ((IECVarDeclFnctArgRow[])(base.GetChildRows(this.Table.ChildRelations["VarDeclFnctArgVarDeclIdVarDeclLinkId"])));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public VariableDeclDs.IECVarDeclFnctBlockArgRow[] GetIECVarDeclFnctBlockArgRowsByVarDeclFnctBlockArgVarDeclIdVarDeclParentId() {
                return ((IECVarDeclFnctBlockArgRow[])(base.GetChildRows(this.Table.ChildRelations["VarDeclFnctBlockArgVarDeclIdVarDeclParentId"])));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public VariableDeclDs.IECVarDeclFnctBlockArgRow[] GetIECVarDeclFnctBlockArgRowsByVarDeclFnctBlockArgVarDeclIdVarDeclLinkId() {
                return ((IECVarDeclFnctBlockArgRow[])(base.GetChildRows(this.Table.ChildRelations["VarDeclFnctBlockArgVarDeclIdVarDeclLinkId"])));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public VariableDeclDs.IECVarDeclEnumRow[] GetIECVarDeclEnumRows() {
                return ((IECVarDeclEnumRow[])(base.GetChildRows(this.Table.ChildRelations["VarDeclEnumVarDeclId"])));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public VariableDeclDs.IECVarDeclArrayRow[] GetIECVarDeclArrayRows() {
                return ((IECVarDeclArrayRow[])(base.GetChildRows(this.Table.ChildRelations["VarDeclArrayVarDeclId"])));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public VariableDeclDs.IECVarDeclGlbArgRow[] GetIECVarDeclGlbArgRows() {
                return ((IECVarDeclGlbArgRow[])(base.GetChildRows(this.Table.ChildRelations["VarDeclGlbArgVarDeclId"])));
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class IECVarDeclEnumRow : global::System.Data.DataRow {
            private IECVarDeclEnumDataTable tableIECVarDeclEnum;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal IECVarDeclEnumRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableIECVarDeclEnum = ((IECVarDeclEnumDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VarDeclEnumId {
                get {
                    return ((int)(this[this.tableIECVarDeclEnum.VarDeclEnumIdColumn]));
                }
                set {
                    this[this.tableIECVarDeclEnum.VarDeclEnumIdColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VarDeclId {
                get {
                    return ((int)(this[this.tableIECVarDeclEnum.VarDeclIdColumn]));
                }
                set {
                    this[this.tableIECVarDeclEnum.VarDeclIdColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DataTypeId {
                get {
                    return ((int)(this[this.tableIECVarDeclEnum.DataTypeIdColumn]));
                }
                set {
                    this[this.tableIECVarDeclEnum.DataTypeIdColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int EnumIndex {
                get {
                    return ((int)(this[this.tableIECVarDeclEnum.EnumIndexColumn]));
                }
                set {
                    this[this.tableIECVarDeclEnum.EnumIndexColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EnumName {
                get {
                    return ((string)(this[this.tableIECVarDeclEnum.EnumNameColumn]));
                }
                set {
                    this[this.tableIECVarDeclEnum.EnumNameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateCreated {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableIECVarDeclEnum.DateCreatedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateCreated\' in table \'IECVarDeclEnum\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDeclEnum.DateCreatedColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WsIdCreated {
                get {
                    try {
                        return ((string)(this[this.tableIECVarDeclEnum.WsIdCreatedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WsIdCreated\' in table \'IECVarDeclEnum\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDeclEnum.WsIdCreatedColumn] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
