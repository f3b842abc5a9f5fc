namespace qualelia.qualeliaLogic.Data.Sql {
    using System;
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class VariableDeclDs : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public class IECVarDeclGlbArgDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnVarDeclGlbArgId;
            
            private global::System.Data.DataColumn columnVarDeclId;
            
            private global::System.Data.DataColumn columnDataTypeParentElemId;
            
            private global::System.Data.DataColumn columnDataTypeParentId;
            
            private global::System.Data.DataColumn columnVarDeclLinkId;
            
            private global::System.Data.DataColumn columnLinkArgument;
            
            private global::System.Data.DataColumn columnDescription;
            
            private global::System.Data.DataColumn columnValDflt;
            
            private global::System.Data.DataColumn columnDateCreated;
            
            private global::System.Data.DataColumn columnWsIdCreated;
            
            private global::System.Data.DataColumn columnDateModified;
            
            private global::System.Data.DataColumn columnWsIdModified;
            
            private global::System.Data.DataColumn columnDateLocked;
            
            private global::System.Data.DataColumn columnWsIdLocked;
            
            private global::System.Data.DataColumn columnRowVer;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECVarDeclGlbArgDataTable() {
                this.TableName = "IECVarDeclGlbArg";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal IECVarDeclGlbArgDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected IECVarDeclGlbArgDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VarDeclGlbArgIdColumn {
                get {
                    return this.columnVarDeclGlbArgId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VarDeclIdColumn {
                get {
                    return this.columnVarDeclId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DataTypeParentElemIdColumn {
                get {
                    return this.columnDataTypeParentElemId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DataTypeParentIdColumn {
                get {
                    return this.columnDataTypeParentId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VarDeclLinkIdColumn {
                get {
                    return this.columnVarDeclLinkId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LinkArgumentColumn {
                get {
                    return this.columnLinkArgument;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DescriptionColumn {
                get {
                    return this.columnDescription;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ValDfltColumn {
                get {
                    return this.columnValDflt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DateCreatedColumn {
                get {
                    return this.columnDateCreated;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WsIdCreatedColumn {
                get {
                    return this.columnWsIdCreated;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DateModifiedColumn {
                get {
                    return this.columnDateModified;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WsIdModifiedColumn {
                get {
                    return this.columnWsIdModified;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DateLockedColumn {
                get {
                    return this.columnDateLocked;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WsIdLockedColumn {
                get {
                    return this.columnWsIdLocked;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RowVerColumn {
                get {
                    return this.columnRowVer;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECVarDeclGlbArgRow this[int index] {
                get {
                    return ((IECVarDeclGlbArgRow)(this.Rows[index]));
                }
            }
            
            public event IECVarDeclGlbArgRowChangeEventHandler IECVarDeclGlbArgRowChanging;
            
            public event IECVarDeclGlbArgRowChangeEventHandler IECVarDeclGlbArgRowChanged;
            
            public event IECVarDeclGlbArgRowChangeEventHandler IECVarDeclGlbArgRowDeleting;
            
            public event IECVarDeclGlbArgRowChangeEventHandler IECVarDeclGlbArgRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddIECVarDeclGlbArgRow(IECVarDeclGlbArgRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECVarDeclGlbArgRow AddIECVarDeclGlbArgRow(IECVarDeclRow parentIECVarDeclRowByVarDeclGlbArgVarDeclId, int DataTypeParentElemId, int DataTypeParentId, int VarDeclLinkId, string LinkArgument, string Description, string ValDflt, System.DateTime DateCreated, string WsIdCreated, System.DateTime DateModified, string WsIdModified, System.DateTime DateLocked, string WsIdLocked, byte[] RowVer) {
                IECVarDeclGlbArgRow rowIECVarDeclGlbArgRow = ((IECVarDeclGlbArgRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        null,
                        parentIECVarDeclRowByVarDeclGlbArgVarDeclId[0],
                        DataTypeParentElemId,
                        DataTypeParentId,
                        VarDeclLinkId,
                        LinkArgument,
                        Description,
                        ValDflt,
                        DateCreated,
                        WsIdCreated,
                        DateModified,
                        WsIdModified,
                        DateLocked,
                        WsIdLocked,
                        RowVer};
                rowIECVarDeclGlbArgRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowIECVarDeclGlbArgRow);
                return rowIECVarDeclGlbArgRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECVarDeclGlbArgRow FindByVarDeclGlbArgId(int VarDeclGlbArgId) {
                return ((IECVarDeclGlbArgRow)(this.Rows.Find(new object[] {
                            VarDeclGlbArgId})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                IECVarDeclGlbArgDataTable cln = ((IECVarDeclGlbArgDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new IECVarDeclGlbArgDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnVarDeclGlbArgId = base.Columns["VarDeclGlbArgId"];
                this.columnVarDeclId = base.Columns["VarDeclId"];
                this.columnDataTypeParentElemId = base.Columns["DataTypeParentElemId"];
                this.columnDataTypeParentId = base.Columns["DataTypeParentId"];
                this.columnVarDeclLinkId = base.Columns["VarDeclLinkId"];
                this.columnLinkArgument = base.Columns["LinkArgument"];
                this.columnDescription = base.Columns["Description"];
                this.columnValDflt = base.Columns["ValDflt"];
                this.columnDateCreated = base.Columns["DateCreated"];
                this.columnWsIdCreated = base.Columns["WsIdCreated"];
                this.columnDateModified = base.Columns["DateModified"];
                this.columnWsIdModified = base.Columns["WsIdModified"];
                this.columnDateLocked = base.Columns["DateLocked"];
                this.columnWsIdLocked = base.Columns["WsIdLocked"];
                this.columnRowVer = base.Columns["RowVer"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnVarDeclGlbArgId = new global::System.Data.DataColumn("VarDeclGlbArgId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVarDeclGlbArgId);
                this.columnVarDeclId = new global::System.Data.DataColumn("VarDeclId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVarDeclId);
                this.columnDataTypeParentElemId = new global::System.Data.DataColumn("DataTypeParentElemId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDataTypeParentElemId);
                this.columnDataTypeParentId = new global::System.Data.DataColumn("DataTypeParentId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDataTypeParentId);
                this.columnVarDeclLinkId = new global::System.Data.DataColumn("VarDeclLinkId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVarDeclLinkId);
                this.columnLinkArgument = new global::System.Data.DataColumn("LinkArgument", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLinkArgument);
                this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.columnValDflt = new global::System.Data.DataColumn("ValDflt", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnValDflt);
                this.columnDateCreated = new global::System.Data.DataColumn("DateCreated", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateCreated);
                this.columnWsIdCreated = new global::System.Data.DataColumn("WsIdCreated", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWsIdCreated);
                this.columnDateModified = new global::System.Data.DataColumn("DateModified", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateModified);
                this.columnWsIdModified = new global::System.Data.DataColumn("WsIdModified", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWsIdModified);
                this.columnDateLocked = new global::System.Data.DataColumn("DateLocked", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateLocked);
                this.columnWsIdLocked = new global::System.Data.DataColumn("WsIdLocked", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWsIdLocked);
                this.columnRowVer = new global::System.Data.DataColumn("RowVer", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRowVer);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("VarDeclGlbArgPKey", new global::System.Data.DataColumn[] {
                                this.columnVarDeclGlbArgId}, true));
                this.columnVarDeclGlbArgId.AutoIncrement = true;
                this.columnVarDeclGlbArgId.AutoIncrementSeed = 1;
                this.columnVarDeclGlbArgId.AllowDBNull = false;
                this.columnVarDeclGlbArgId.ReadOnly = true;
                this.columnVarDeclGlbArgId.Unique = true;
                this.columnVarDeclId.AllowDBNull = false;
                this.columnDataTypeParentElemId.AllowDBNull = false;
                this.columnDataTypeParentId.AllowDBNull = false;
                this.columnRowVer.ReadOnly = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECVarDeclGlbArgRow NewIECVarDeclGlbArgRow() {
                return ((IECVarDeclGlbArgRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new IECVarDeclGlbArgRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(IECVarDeclGlbArgRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.IECVarDeclGlbArgRowChanged != null)) {
                    this.IECVarDeclGlbArgRowChanged(this, new IECVarDeclGlbArgRowChangeEvent(((IECVarDeclGlbArgRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.IECVarDeclGlbArgRowChanging != null)) {
                    this.IECVarDeclGlbArgRowChanging(this, new IECVarDeclGlbArgRowChangeEvent(((IECVarDeclGlbArgRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.IECVarDeclGlbArgRowDeleted != null)) {
                    this.IECVarDeclGlbArgRowDeleted(this, new IECVarDeclGlbArgRowChangeEvent(((IECVarDeclGlbArgRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.IECVarDeclGlbArgRowDeleting != null)) {
                    this.IECVarDeclGlbArgRowDeleting(this, new IECVarDeclGlbArgRowChangeEvent(((IECVarDeclGlbArgRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveIECVarDeclGlbArgRow(IECVarDeclGlbArgRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                VariableDeclDs ds = new VariableDeclDs();
                xs.Add(ds.GetSchemaSerializable());
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "IECVarDeclGlbArgDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                return type;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class IECRetainTypeRow : global::System.Data.DataRow {
            
            private IECRetainTypeDataTable tableIECRetainType;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal IECRetainTypeRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableIECRetainType = ((IECRetainTypeDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int RetainTypeId {
                get {
                    return ((int)(this[this.tableIECRetainType.RetainTypeIdColumn]));
                }
                set {
                    this[this.tableIECRetainType.RetainTypeIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RetainTypeName {
                get {
                    try {
                        return ((string)(this[this.tableIECRetainType.RetainTypeNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RetainTypeName\' in table \'IECRetainType\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECRetainType.RetainTypeNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Description {
                get {
                    try {
                        return ((string)(this[this.tableIECRetainType.DescriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Description\' in table \'IECRetainType\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECRetainType.DescriptionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateCreated {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableIECRetainType.DateCreatedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateCreated\' in table \'IECRetainType\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECRetainType.DateCreatedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WsIdCreated {
                get {
                    try {
                        return ((string)(this[this.tableIECRetainType.WsIdCreatedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WsIdCreated\' in table \'IECRetainType\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECRetainType.WsIdCreatedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateModified {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableIECRetainType.DateModifiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateModified\' in table \'IECRetainType\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECRetainType.DateModifiedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WsIdModified {
                get {
                    try {
                        return ((string)(this[this.tableIECRetainType.WsIdModifiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WsIdModified\' in table \'IECRetainType\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECRetainType.WsIdModifiedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateLocked {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableIECRetainType.DateLockedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateLocked\' in table \'IECRetainType\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECRetainType.DateLockedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WsIdLocked {
                get {
                    try {
                        return ((string)(this[this.tableIECRetainType.WsIdLockedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WsIdLocked\' in table \'IECRetainType\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECRetainType.WsIdLockedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte[] RowVer {
                get {
                    try {
                        return ((byte[])(this[this.tableIECRetainType.RowVerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RowVer\' in table \'IECRetainType\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECRetainType.RowVerColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRetainTypeNameNull() {
                return this.IsNull(this.tableIECRetainType.RetainTypeNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRetainTypeNameNull() {
                this[this.tableIECRetainType.RetainTypeNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDescriptionNull() {
                return this.IsNull(this.tableIECRetainType.DescriptionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDescriptionNull() {
                this[this.tableIECRetainType.DescriptionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateCreatedNull() {
                return this.IsNull(this.tableIECRetainType.DateCreatedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateCreatedNull() {
                this[this.tableIECRetainType.DateCreatedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWsIdCreatedNull() {
                return this.IsNull(this.tableIECRetainType.WsIdCreatedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWsIdCreatedNull() {
                this[this.tableIECRetainType.WsIdCreatedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateModifiedNull() {
                return this.IsNull(this.tableIECRetainType.DateModifiedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateModifiedNull() {
                this[this.tableIECRetainType.DateModifiedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWsIdModifiedNull() {
                return this.IsNull(this.tableIECRetainType.WsIdModifiedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWsIdModifiedNull() {
                this[this.tableIECRetainType.WsIdModifiedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateLockedNull() {
                return this.IsNull(this.tableIECRetainType.DateLockedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateLockedNull() {
                this[this.tableIECRetainType.DateLockedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWsIdLockedNull() {
                return this.IsNull(this.tableIECRetainType.WsIdLockedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWsIdLockedNull() {
                this[this.tableIECRetainType.WsIdLockedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRowVerNull() {
                return this.IsNull(this.tableIECRetainType.RowVerColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRowVerNull() {
                this[this.tableIECRetainType.RowVerColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECVarDeclRow[] GetIECVarDeclRows() {
                return ((IECVarDeclRow[])(this.GetChildRows(this.Table.ChildRelations["VarDeclRetainTypeId"])));
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class IECEdgeTypeRow : global::System.Data.DataRow {
            
            private IECEdgeTypeDataTable tableIECEdgeType;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal IECEdgeTypeRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableIECEdgeType = ((IECEdgeTypeDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int EdgeTypeId {
                get {
                    return ((int)(this[this.tableIECEdgeType.EdgeTypeIdColumn]));
                }
                set {
                    this[this.tableIECEdgeType.EdgeTypeIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EdgeTypeName {
                get {
                    return ((string)(this[this.tableIECEdgeType.EdgeTypeNameColumn]));
                }
                set {
                    this[this.tableIECEdgeType.EdgeTypeNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Description {
                get {
                    try {
                        return ((string)(this[this.tableIECEdgeType.DescriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Description\' in table \'IECEdgeType\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECEdgeType.DescriptionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateCreated {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableIECEdgeType.DateCreatedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateCreated\' in table \'IECEdgeType\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECEdgeType.DateCreatedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WsIdCreated {
                get {
                    try {
                        return ((string)(this[this.tableIECEdgeType.WsIdCreatedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WsIdCreated\' in table \'IECEdgeType\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECEdgeType.WsIdCreatedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateModified {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableIECEdgeType.DateModifiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateModified\' in table \'IECEdgeType\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECEdgeType.DateModifiedColumn] = value;
                }
            }
        }
    }
}
