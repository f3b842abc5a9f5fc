namespace qualelia.qualeliaLogic.Data.Sql {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class BodyImplDs : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class IECStepDefRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRowVerNull() {
                return this.IsNull(this.tableIECStepDef.RowVerColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRowVerNull() {
                this[this.tableIECStepDef.RowVerColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECBodyImplFnctChartRow[] GetIECBodyImplFnctChartRows() {
                return ((IECBodyImplFnctChartRow[])(this.GetChildRows(this.Table.ChildRelations["BodyImplFnctChartInitStepDefIdStepDefId"])));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECActDeclRow[] GetIECActDeclRows() {
                return ((IECActDeclRow[])(this.GetChildRows(this.Table.ChildRelations["ActDeclStepDefId"])));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECTrnsStepRow[] GetIECTrnsStepRows() {
                return ((IECTrnsStepRow[])(this.GetChildRows(this.Table.ChildRelations["TrnsStepStepDefId"])));
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class IECActDefRow : global::System.Data.DataRow {
            
            private IECActDefDataTable tableIECActDef;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal IECActDefRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableIECActDef = ((IECActDefDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ActDefId {
                get {
                    return ((int)(this[this.tableIECActDef.ActDefIdColumn]));
                }
                set {
                    this[this.tableIECActDef.ActDefIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BodyImplFnctChartId {
                get {
                    return ((int)(this[this.tableIECActDef.BodyImplFnctChartIdColumn]));
                }
                set {
                    this[this.tableIECActDef.BodyImplFnctChartIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ActName {
                get {
                    return ((string)(this[this.tableIECActDef.ActNameColumn]));
                }
                set {
                    this[this.tableIECActDef.ActNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Description {
                get {
                    try {
                        return ((string)(this[this.tableIECActDef.DescriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Description\' in table \'IECActDef\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECActDef.DescriptionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateCreated {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableIECActDef.DateCreatedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateCreated\' in table \'IECActDef\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECActDef.DateCreatedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WsIdCreated {
                get {
                    try {
                        return ((string)(this[this.tableIECActDef.WsIdCreatedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WsIdCreated\' in table \'IECActDef\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECActDef.WsIdCreatedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateModified {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableIECActDef.DateModifiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateModified\' in table \'IECActDef\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECActDef.DateModifiedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WsIdModified {
                get {
                    try {
                        return ((string)(this[this.tableIECActDef.WsIdModifiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WsIdModified\' in table \'IECActDef\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECActDef.WsIdModifiedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateLocked {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableIECActDef.DateLockedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateLocked\' in table \'IECActDef\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECActDef.DateLockedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WsIdLocked {
                get {
                    try {
                        return ((string)(this[this.tableIECActDef.WsIdLockedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WsIdLocked\' in table \'IECActDef\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECActDef.WsIdLockedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte[] RowVer {
                get {
                    try {
                        return ((byte[])(this[this.tableIECActDef.RowVerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RowVer\' in table \'IECActDef\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECActDef.RowVerColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECBodyImplFnctChartRow IECBodyImplFnctChartRow {
                get {
                    return ((IECBodyImplFnctChartRow)(this.GetParentRow(this.Table.ParentRelations["ActDefBodyImplFnctChartId"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["ActDefBodyImplFnctChartId"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDescriptionNull() {
                return this.IsNull(this.tableIECActDef.DescriptionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDescriptionNull() {
                this[this.tableIECActDef.DescriptionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateCreatedNull() {
                return this.IsNull(this.tableIECActDef.DateCreatedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateCreatedNull() {
                this[this.tableIECActDef.DateCreatedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWsIdCreatedNull() {
                return this.IsNull(this.tableIECActDef.WsIdCreatedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWsIdCreatedNull() {
                this[this.tableIECActDef.WsIdCreatedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateModifiedNull() {
                return this.IsNull(this.tableIECActDef.DateModifiedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateModifiedNull() {
                this[this.tableIECActDef.DateModifiedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWsIdModifiedNull() {
                return this.IsNull(this.tableIECActDef.WsIdModifiedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWsIdModifiedNull() {
                this[this.tableIECActDef.WsIdModifiedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateLockedNull() {
                return this.IsNull(this.tableIECActDef.DateLockedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateLockedNull() {
                this[this.tableIECActDef.DateLockedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWsIdLockedNull() {
                return this.IsNull(this.tableIECActDef.WsIdLockedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWsIdLockedNull() {
                this[this.tableIECActDef.WsIdLockedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRowVerNull() {
                return this.IsNull(this.tableIECActDef.RowVerColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRowVerNull() {
                this[this.tableIECActDef.RowVerColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECActDeclRow[] GetIECActDeclRows() {
                return ((IECActDeclRow[])(this.GetChildRows(this.Table.ChildRelations["ActDeclActDefId"])));
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class IECTrnsDefRow : global::System.Data.DataRow {
            
            private IECTrnsDefDataTable tableIECTrnsDef;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal IECTrnsDefRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableIECTrnsDef = ((IECTrnsDefDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int TrnsDefId {
                get {
                    return ((int)(this[this.tableIECTrnsDef.TrnsDefIdColumn]));
                }
                set {
                    this[this.tableIECTrnsDef.TrnsDefIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BodyImplFnctChartId {
                get {
                    return ((int)(this[this.tableIECTrnsDef.BodyImplFnctChartIdColumn]));
                }
                set {
                    this[this.tableIECTrnsDef.BodyImplFnctChartIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TrnsName {
                get {
                    return ((string)(this[this.tableIECTrnsDef.TrnsNameColumn]));
                }
                set {
                    this[this.tableIECTrnsDef.TrnsNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Description {
                get {
                    try {
                        return ((string)(this[this.tableIECTrnsDef.DescriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Description\' in table \'IECTrnsDef\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECTrnsDef.DescriptionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Priority {
                get {
                    try {
                        return ((int)(this[this.tableIECTrnsDef.PriorityColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Priority\' in table \'IECTrnsDef\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECTrnsDef.PriorityColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Condition {
                get {
                    return ((string)(this[this.tableIECTrnsDef.ConditionColumn]));
                }
                set {
                    this[this.tableIECTrnsDef.ConditionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateCreated {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableIECTrnsDef.DateCreatedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateCreated\' in table \'IECTrnsDef\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECTrnsDef.DateCreatedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WsIdCreated {
                get {
                    try {
                        return ((string)(this[this.tableIECTrnsDef.WsIdCreatedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WsIdCreated\' in table \'IECTrnsDef\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECTrnsDef.WsIdCreatedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateModified {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableIECTrnsDef.DateModifiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateModified\' in table \'IECTrnsDef\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECTrnsDef.DateModifiedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WsIdModified {
                get {
                    try {
                        return ((string)(this[this.tableIECTrnsDef.WsIdModifiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WsIdModified\' in table \'IECTrnsDef\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECTrnsDef.WsIdModifiedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateLocked {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableIECTrnsDef.DateLockedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateLocked\' in table \'IECTrnsDef\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECTrnsDef.DateLockedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WsIdLocked {
                get {
                    try {
                        return ((string)(this[this.tableIECTrnsDef.WsIdLockedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WsIdLocked\' in table \'IECTrnsDef\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECTrnsDef.WsIdLockedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte[] RowVer {
                get {
                    try {
                        return ((byte[])(this[this.tableIECTrnsDef.RowVerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RowVer\' in table \'IECTrnsDef\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECTrnsDef.RowVerColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECBodyImplFnctChartRow IECBodyImplFnctChartRow {
                get {
                    return ((IECBodyImplFnctChartRow)(this.GetParentRow(this.Table.ParentRelations["TrnsDefBodyImplFnctChartId"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["TrnsDefBodyImplFnctChartId"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDescriptionNull() {
                return this.IsNull(this.tableIECTrnsDef.DescriptionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDescriptionNull() {
                this[this.tableIECTrnsDef.DescriptionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPriorityNull() {
                return this.IsNull(this.tableIECTrnsDef.PriorityColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPriorityNull() {
                this[this.tableIECTrnsDef.PriorityColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateCreatedNull() {
                return this.IsNull(this.tableIECTrnsDef.DateCreatedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateCreatedNull() {
                this[this.tableIECTrnsDef.DateCreatedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWsIdCreatedNull() {
                return this.IsNull(this.tableIECTrnsDef.WsIdCreatedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWsIdCreatedNull() {
                this[this.tableIECTrnsDef.WsIdCreatedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateModifiedNull() {
                return this.IsNull(this.tableIECTrnsDef.DateModifiedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateModifiedNull() {
                this[this.tableIECTrnsDef.DateModifiedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWsIdModifiedNull() {
                return this.IsNull(this.tableIECTrnsDef.WsIdModifiedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWsIdModifiedNull() {
                this[this.tableIECTrnsDef.WsIdModifiedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateLockedNull() {
                return this.IsNull(this.tableIECTrnsDef.DateLockedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateLockedNull() {
                this[this.tableIECTrnsDef.DateLockedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWsIdLockedNull() {
                return this.IsNull(this.tableIECTrnsDef.WsIdLockedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWsIdLockedNull() {
                this[this.tableIECTrnsDef.WsIdLockedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRowVerNull() {
                return this.IsNull(this.tableIECTrnsDef.RowVerColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRowVerNull() {
                this[this.tableIECTrnsDef.RowVerColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECTrnsStepRow[] GetIECTrnsStepRows() {
                return ((IECTrnsStepRow[])(this.GetChildRows(this.Table.ChildRelations["TrnsStepTrnsDefId"])));
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class IECTrnsStepTypeRow : global::System.Data.DataRow {
            
            private IECTrnsStepTypeDataTable tableIECTrnsStepType;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal IECTrnsStepTypeRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableIECTrnsStepType = ((IECTrnsStepTypeDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int TrnsStepTypeId {
                get {
                    return ((int)(this[this.tableIECTrnsStepType.TrnsStepTypeIdColumn]));
                }
                set {
                    this[this.tableIECTrnsStepType.TrnsStepTypeIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TypeName {
                get {
                    return ((string)(this[this.tableIECTrnsStepType.TypeNameColumn]));
                }
                set {
                    this[this.tableIECTrnsStepType.TypeNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Description {
                get {
                    try {
                        return ((string)(this[this.tableIECTrnsStepType.DescriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Description\' in table \'IECTrnsStepType\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECTrnsStepType.DescriptionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateCreated {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableIECTrnsStepType.DateCreatedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateCreated\' in table \'IECTrnsStepType\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECTrnsStepType.DateCreatedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WsIdCreated {
                get {
                    try {
                        return ((string)(this[this.tableIECTrnsStepType.WsIdCreatedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WsIdCreated\' in table \'IECTrnsStepType\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECTrnsStepType.WsIdCreatedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateModified {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableIECTrnsStepType.DateModifiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateModified\' in table \'IECTrnsStepType\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECTrnsStepType.DateModifiedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WsIdModified {
                get {
                    try {
                        return ((string)(this[this.tableIECTrnsStepType.WsIdModifiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WsIdModified\' in table \'IECTrnsStepType\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECTrnsStepType.WsIdModifiedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateLocked {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableIECTrnsStepType.DateLockedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateLocked\' in table \'IECTrnsStepType\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECTrnsStepType.DateLockedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WsIdLocked {
                get {
                    try {
                        return ((string)(this[this.tableIECTrnsStepType.WsIdLockedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WsIdLocked\' in table \'IECTrnsStepType\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECTrnsStepType.WsIdLockedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte[] RowVer {
                get {
                    try {
                        return ((byte[])(this[this.tableIECTrnsStepType.RowVerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RowVer\' in table \'IECTrnsStepType\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECTrnsStepType.RowVerColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDescriptionNull() {
                return this.IsNull(this.tableIECTrnsStepType.DescriptionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDescriptionNull() {
                this[this.tableIECTrnsStepType.DescriptionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateCreatedNull() {
                return this.IsNull(this.tableIECTrnsStepType.DateCreatedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateCreatedNull() {
                this[this.tableIECTrnsStepType.DateCreatedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWsIdCreatedNull() {
                return this.IsNull(this.tableIECTrnsStepType.WsIdCreatedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWsIdCreatedNull() {
                this[this.tableIECTrnsStepType.WsIdCreatedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateModifiedNull() {
                return this.IsNull(this.tableIECTrnsStepType.DateModifiedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateModifiedNull() {
                this[this.tableIECTrnsStepType.DateModifiedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWsIdModifiedNull() {
                return this.IsNull(this.tableIECTrnsStepType.WsIdModifiedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWsIdModifiedNull() {
                this[this.tableIECTrnsStepType.WsIdModifiedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateLockedNull() {
                return this.IsNull(this.tableIECTrnsStepType.DateLockedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateLockedNull() {
                this[this.tableIECTrnsStepType.DateLockedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWsIdLockedNull() {
                return this.IsNull(this.tableIECTrnsStepType.WsIdLockedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWsIdLockedNull() {
                this[this.tableIECTrnsStepType.WsIdLockedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRowVerNull() {
                return this.IsNull(this.tableIECTrnsStepType.RowVerColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRowVerNull() {
                this[this.tableIECTrnsStepType.RowVerColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECTrnsStepRow[] GetIECTrnsStepRows() {
                return ((IECTrnsStepRow[])(this.GetChildRows(this.Table.ChildRelations["TrnsStepTrnsStepTypeId"])));
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class IECActDeclRow : global::System.Data.DataRow {
            
            private IECActDeclDataTable tableIECActDecl;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal IECActDeclRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableIECActDecl = ((IECActDeclDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ActDeclId {
                get {
                    return ((int)(this[this.tableIECActDecl.ActDeclIdColumn]));
                }
                set {
                    this[this.tableIECActDecl.ActDeclIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int StepDefId {
                get {
                    return ((int)(this[this.tableIECActDecl.StepDefIdColumn]));
                }
                set {
                    this[this.tableIECActDecl.StepDefIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ActQlfrId {
                get {
                    try {
                        return ((int)(this[this.tableIECActDecl.ActQlfrIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ActQlfrId\' in table \'IECActDecl\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECActDecl.ActQlfrIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ActDefId {
                get {
                    return ((int)(this[this.tableIECActDecl.ActDefIdColumn]));
                }
                set {
                    this[this.tableIECActDecl.ActDefIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IndicatorVarDeclId {
                get {
                    try {
                        return ((int)(this[this.tableIECActDecl.IndicatorVarDeclIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IndicatorVarDeclId\' in table \'IECActDecl\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECActDecl.IndicatorVarDeclIdColumn] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
