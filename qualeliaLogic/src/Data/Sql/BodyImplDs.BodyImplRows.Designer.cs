#pragma warning disable 1591

namespace qualelia.qualeliaLogic.Data.Sql {
    
    
    public partial class BodyImplDs : global::System.Data.DataSet {
        
        public partial class IECBodyImplTypeRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateCreated {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableIECBodyImplType.DateCreatedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateCreated\' in table \'IECBodyImplType\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECBodyImplType.DateCreatedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WsIdCreated {
                get {
                    try {
                        return ((string)(this[this.tableIECBodyImplType.WsIdCreatedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WsIdCreated\' in table \'IECBodyImplType\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECBodyImplType.WsIdCreatedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateModified {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableIECBodyImplType.DateModifiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateModified\' in table \'IECBodyImplType\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECBodyImplType.DateModifiedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WsIdModified {
                get {
                    try {
                        return ((string)(this[this.tableIECBodyImplType.WsIdModifiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WsIdModified\' in table \'IECBodyImplType\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECBodyImplType.WsIdModifiedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateLocked {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableIECBodyImplType.DateLockedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateLocked\' in table \'IECBodyImplType\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECBodyImplType.DateLockedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WsIdLocked {
                get {
                    try {
                        return ((string)(this[this.tableIECBodyImplType.WsIdLockedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WsIdLocked\' in table \'IECBodyImplType\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECBodyImplType.WsIdLockedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte[] RowVer {
                get {
                    try {
                        return ((byte[])(this[this.tableIECBodyImplType.RowVerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RowVer\' in table \'IECBodyImplType\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECBodyImplType.RowVerColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDescriptionNull() {
                return this.IsNull(this.tableIECBodyImplType.DescriptionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDescriptionNull() {
                this[this.tableIECBodyImplType.DescriptionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateCreatedNull() {
                return this.IsNull(this.tableIECBodyImplType.DateCreatedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateCreatedNull() {
                this[this.tableIECBodyImplType.DateCreatedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWsIdCreatedNull() {
                return this.IsNull(this.tableIECBodyImplType.WsIdCreatedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWsIdCreatedNull() {
                this[this.tableIECBodyImplType.WsIdCreatedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateModifiedNull() {
                return this.IsNull(this.tableIECBodyImplType.DateModifiedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateModifiedNull() {
                this[this.tableIECBodyImplType.DateModifiedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWsIdModifiedNull() {
                return this.IsNull(this.tableIECBodyImplType.WsIdModifiedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWsIdModifiedNull() {
                this[this.tableIECBodyImplType.WsIdModifiedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateLockedNull() {
                return this.IsNull(this.tableIECBodyImplType.DateLockedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateLockedNull() {
                this[this.tableIECBodyImplType.DateLockedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWsIdLockedNull() {
                return this.IsNull(this.tableIECBodyImplType.WsIdLockedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWsIdLockedNull() {
                this[this.tableIECBodyImplType.WsIdLockedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRowVerNull() {
                return this.IsNull(this.tableIECBodyImplType.RowVerColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRowVerNull() {
                this[this.tableIECBodyImplType.RowVerColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECElemBodyImplTypePropRow[] GetIECElemBodyImplTypePropRows() {
                return ((IECElemBodyImplTypePropRow[])(this.GetChildRows(this.Table.ChildRelations["ElemBodyImplTypePropBodyImplTypeId"])));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECBodyImplRow[] GetIECBodyImplRows() {
                return ((IECBodyImplRow[])(this.GetChildRows(this.Table.ChildRelations["BodyImplBodyImplTypeId"])));
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class IECBodyImplRow : global::System.Data.DataRow {
            
            private IECBodyImplDataTable tableIECBodyImpl;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal IECBodyImplRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableIECBodyImpl = ((IECBodyImplDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BodyImplId {
                get {
                    return ((int)(this[this.tableIECBodyImpl.BodyImplIdColumn]));
                }
                set {
                    this[this.tableIECBodyImpl.BodyImplIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ParentElemId {
                get {
                    return ((int)(this[this.tableIECBodyImpl.ParentElemIdColumn]));
                }
                set {
                    this[this.tableIECBodyImpl.ParentElemIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ParentId {
                get {
                    return ((int)(this[this.tableIECBodyImpl.ParentIdColumn]));
                }
                set {
                    this[this.tableIECBodyImpl.ParentIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BodyImplTypeId {
                get {
                    return ((int)(this[this.tableIECBodyImpl.BodyImplTypeIdColumn]));
                }
                set {
                    this[this.tableIECBodyImpl.BodyImplTypeIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateCreated {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableIECBodyImpl.DateCreatedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateCreated\' in table \'IECBodyImpl\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECBodyImpl.DateCreatedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WsIdCreated {
                get {
                    try {
                        return ((string)(this[this.tableIECBodyImpl.WsIdCreatedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WsIdCreated\' in table \'IECBodyImpl\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECBodyImpl.WsIdCreatedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateModified {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableIECBodyImpl.DateModifiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateModified\' in table \'IECBodyImpl\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECBodyImpl.DateModifiedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WsIdModified {
                get {
                    try {
                        return ((string)(this[this.tableIECBodyImpl.WsIdModifiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WsIdModified\' in table \'IECBodyImpl\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECBodyImpl.WsIdModifiedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateLocked {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableIECBodyImpl.DateLockedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateLocked\' in table \'IECBodyImpl\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECBodyImpl.DateLockedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WsIdLocked {
                get {
                    try {
                        return ((string)(this[this.tableIECBodyImpl.WsIdLockedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WsIdLocked\' in table \'IECBodyImpl\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECBodyImpl.WsIdLockedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte[] RowVer {
                get {
                    try {
                        return ((byte[])(this[this.tableIECBodyImpl.RowVerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RowVer\' in table \'IECBodyImpl\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECBodyImpl.RowVerColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECBodyImplTypeRow IECBodyImplTypeRow {
                get {
                    return ((IECBodyImplTypeRow)(this.GetParentRow(this.Table.ParentRelations["BodyImplBodyImplTypeId"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["BodyImplBodyImplTypeId"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateCreatedNull() {
                return this.IsNull(this.tableIECBodyImpl.DateCreatedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateCreatedNull() {
                this[this.tableIECBodyImpl.DateCreatedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWsIdCreatedNull() {
                return this.IsNull(this.tableIECBodyImpl.WsIdCreatedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWsIdCreatedNull() {
                this[this.tableIECBodyImpl.WsIdCreatedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateModifiedNull() {
                return this.IsNull(this.tableIECBodyImpl.DateModifiedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateModifiedNull() {
                this[this.tableIECBodyImpl.DateModifiedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWsIdModifiedNull() {
                return this.IsNull(this.tableIECBodyImpl.WsIdModifiedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWsIdModifiedNull() {
                this[this.tableIECBodyImpl.WsIdModifiedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateLockedNull() {
                return this.IsNull(this.tableIECBodyImpl.DateLockedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateLockedNull() {
                this[this.tableIECBodyImpl.DateLockedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWsIdLockedNull() {
                return this.IsNull(this.tableIECBodyImpl.WsIdLockedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWsIdLockedNull() {
                this[this.tableIECBodyImpl.WsIdLockedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRowVerNull() {
                return this.IsNull(this.tableIECBodyImpl.RowVerColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRowVerNull() {
                this[this.tableIECBodyImpl.RowVerColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECBodyImplStatListRow[] GetIECBodyImplStatListRows() {
                return ((IECBodyImplStatListRow[])(this.GetChildRows(this.Table.ChildRelations["BodyImplStatListBodyImplId"])));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECBodyImplFnctChartRow[] GetIECBodyImplFnctChartRows() {
                return ((IECBodyImplFnctChartRow[])(this.GetChildRows(this.Table.ChildRelations["BodyImplFnctChartBodyImplId"])));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECBodyImplInstListRow[] GetIECBodyImplInstListRows() {
                return ((IECBodyImplInstListRow[])(this.GetChildRows(this.Table.ChildRelations["BodyImplInstListBodyImplId"])));
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class IECElemBodyImplTypePropRow : global::System.Data.DataRow {
            
            private IECElemBodyImplTypePropDataTable tableIECElemBodyImplTypeProp;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal IECElemBodyImplTypePropRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableIECElemBodyImplTypeProp = ((IECElemBodyImplTypePropDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ElemBodyImplTypePropId {
                get {
                    return ((int)(this[this.tableIECElemBodyImplTypeProp.ElemBodyImplTypePropIdColumn]));
                }
                set {
                    this[this.tableIECElemBodyImplTypeProp.ElemBodyImplTypePropIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ElemId {
                get {
                    return ((int)(this[this.tableIECElemBodyImplTypeProp.ElemIdColumn]));
                }
                set {
                    this[this.tableIECElemBodyImplTypeProp.ElemIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BodyImplTypeId {
                get {
                    return ((int)(this[this.tableIECElemBodyImplTypeProp.BodyImplTypeIdColumn]));
                }
                set {
                    this[this.tableIECElemBodyImplTypeProp.BodyImplTypeIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Enabled {
                get {
                    return ((bool)(this[this.tableIECElemBodyImplTypeProp.EnabledColumn]));
                }
                set {
                    this[this.tableIECElemBodyImplTypeProp.EnabledColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateCreated {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableIECElemBodyImplTypeProp.DateCreatedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateCreated\' in table \'IECElemBodyImplTypeProp\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECElemBodyImplTypeProp.DateCreatedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WsIdCreated {
                get {
                    try {
                        return ((string)(this[this.tableIECElemBodyImplTypeProp.WsIdCreatedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WsIdCreated\' in table \'IECElemBodyImplTypeProp\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECElemBodyImplTypeProp.WsIdCreatedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateModified {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableIECElemBodyImplTypeProp.DateModifiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateModified\' in table \'IECElemBodyImplTypeProp\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECElemBodyImplTypeProp.DateModifiedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WsIdModified {
                get {
                    try {
                        return ((string)(this[this.tableIECElemBodyImplTypeProp.WsIdModifiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WsIdModified\' in table \'IECElemBodyImplTypeProp\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECElemBodyImplTypeProp.WsIdModifiedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateLocked {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableIECElemBodyImplTypeProp.DateLockedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateLocked\' in table \'IECElemBodyImplTypeProp\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECElemBodyImplTypeProp.DateLockedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WsIdLocked {
                get {
                    try {
                        return ((string)(this[this.tableIECElemBodyImplTypeProp.WsIdLockedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WsIdLocked\' in table \'IECElemBodyImplTypeProp\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECElemBodyImplTypeProp.WsIdLockedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte[] RowVer {
                get {
                    try {
                        return ((byte[])(this[this.tableIECElemBodyImplTypeProp.RowVerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RowVer\' in table \'IECElemBodyImplTypeProp\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECElemBodyImplTypeProp.RowVerColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECBodyImplTypeRow IECBodyImplTypeRow {
                get {
                    return ((IECBodyImplTypeRow)(this.GetParentRow(this.Table.ParentRelations["ElemBodyImplTypePropBodyImplTypeId"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["ElemBodyImplTypePropBodyImplTypeId"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateCreatedNull() {
                return this.IsNull(this.tableIECElemBodyImplTypeProp.DateCreatedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateCreatedNull() {
                this[this.tableIECElemBodyImplTypeProp.DateCreatedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWsIdCreatedNull() {
                return this.IsNull(this.tableIECElemBodyImplTypeProp.WsIdCreatedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWsIdCreatedNull() {
                this[this.tableIECElemBodyImplTypeProp.WsIdCreatedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateModifiedNull() {
                return this.IsNull(this.tableIECElemBodyImplTypeProp.DateModifiedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateModifiedNull() {
                this[this.tableIECElemBodyImplTypeProp.DateModifiedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWsIdModifiedNull() {
                return this.IsNull(this.tableIECElemBodyImplTypeProp.WsIdModifiedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWsIdModifiedNull() {
                this[this.tableIECElemBodyImplTypeProp.WsIdModifiedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateLockedNull() {
                return this.IsNull(this.tableIECElemBodyImplTypeProp.DateLockedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateLockedNull() {
                this[this.tableIECElemBodyImplTypeProp.DateLockedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWsIdLockedNull() {
                return this.IsNull(this.tableIECElemBodyImplTypeProp.WsIdLockedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWsIdLockedNull() {
                this[this.tableIECElemBodyImplTypeProp.WsIdLockedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRowVerNull() {
                return this.IsNull(this.tableIECElemBodyImplTypeProp.RowVerColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRowVerNull() {
                this[this.tableIECElemBodyImplTypeProp.RowVerColumn] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class IECBodyImplStatListRow : global::System.Data.DataRow {
            
            private IECBodyImplStatListDataTable tableIECBodyImplStatList;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal IECBodyImplStatListRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableIECBodyImplStatList = ((IECBodyImplStatListDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BodyImplStatListId {
                get {
                    return ((int)(this[this.tableIECBodyImplStatList.BodyImplStatListIdColumn]));
                }
                set {
                    this[this.tableIECBodyImplStatList.BodyImplStatListIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BodyImplId {
                get {
                    return ((int)(this[this.tableIECBodyImplStatList.BodyImplIdColumn]));
                }
                set {
                    this[this.tableIECBodyImplStatList.BodyImplIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BodyText {
                get {
                    try {
                        return ((string)(this[this.tableIECBodyImplStatList.BodyTextColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BodyText\' in table \'IECBodyImplStatList\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECBodyImplStatList.BodyTextColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Description {
                get {
                    try {
                        return ((string)(this[this.tableIECBodyImplStatList.DescriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Description\' in table \'IECBodyImplStatList\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECBodyImplStatList.DescriptionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateCreated {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableIECBodyImplStatList.DateCreatedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateCreated\' in table \'IECBodyImplStatList\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECBodyImplStatList.DateCreatedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WsIdCreated {
                get {
                    try {
                        return ((string)(this[this.tableIECBodyImplStatList.WsIdCreatedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WsIdCreated\' in table \'IECBodyImplStatList\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECBodyImplStatList.WsIdCreatedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateModified {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableIECBodyImplStatList.DateModifiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateModified\' in table \'IECBodyImplStatList\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECBodyImplStatList.DateModifiedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WsIdModified {
                get {
                    try {
                        return ((string)(this[this.tableIECBodyImplStatList.WsIdModifiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WsIdModified\' in table \'IECBodyImplStatList\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECBodyImplStatList.WsIdModifiedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateLocked {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableIECBodyImplStatList.DateLockedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateLocked\' in table \'IECBodyImplStatList\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECBodyImplStatList.DateLockedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WsIdLocked {
                get {
                    try {
                        return ((string)(this[this.tableIECBodyImplStatList.WsIdLockedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WsIdLocked\' in table \'IECBodyImplStatList\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECBodyImplStatList.WsIdLockedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte[] RowVer {
                get {
                    try {
                        return ((byte[])(this[this.tableIECBodyImplStatList.RowVerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RowVer\' in table \'IECBodyImplStatList\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECBodyImplStatList.RowVerColumn] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
