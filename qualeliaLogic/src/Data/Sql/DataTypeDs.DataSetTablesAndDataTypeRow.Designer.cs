// The members of the generated DataTypeDs that none of the other slices holds; columns, keys and relations
// are those the existing row classes, InitClass and relation names use.
// The IECDataType table is named by the other tables only: its columns are DataTypeId (the key the
// relations point at), DataTypeStrctId (from the relation name), and the group, name, description and
// default that IDataType.CreateDataType/ModifyDataTypeParams pass and no other table holds.
namespace qualelia.qualeliaLogic.Data.Sql {
    
    
    public partial class DataTypeDs : global::System.Data.DataSet {

        private IECDataTypeDataTable tableIECDataType;

        private IECDataTypeDrvdSnglDataTable tableIECDataTypeDrvdSngl;

        private IECDataTypeDrvdEnumDataTable tableIECDataTypeDrvdEnum;

        private IECDataTypeDrvdArrayDataTable tableIECDataTypeDrvdArray;

        private IECDataTypeDrvdStrctDataTable tableIECDataTypeDrvdStrct;

        private IECDataTypeDrvdArrayDimDataTable tableIECDataTypeDrvdArrayDim;

        private global::System.Data.DataRelation relationDataTypeDrvdSnglDataTypeId;

        private global::System.Data.DataRelation relationDataTypeDrvdSnglBaseTypeIdDataTypeId;

        private global::System.Data.DataRelation relationDataTypeDrvdEnumDataTypeId;

        private global::System.Data.DataRelation relationDataTypeDrvdArrayDataTypeId;

        private global::System.Data.DataRelation relationDataTypeDrvdArrayBaseTypeIdDataTypeId;

        private global::System.Data.DataRelation relationDataTypeDrvdStrctDataTypeId;

        private global::System.Data.DataRelation relationDataTypeDataTypeStrctIdDataTypeDrvdStrctId;

        private global::System.Data.DataRelation relationDataTypeDrvdArrayDimDataTypeDrvdArrayId;

        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public DataTypeDs() {
            this.BeginInit();
            this.InitClass();
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
            this.EndInit();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected DataTypeDs(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                base(info, context, false) {
            if ((this.IsBinarySerialized(info, context) == true)) {
                this.InitVars(false);
                global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
                this.Tables.CollectionChanged += schemaChangedHandler1;
                this.Relations.CollectionChanged += schemaChangedHandler1;
                return;
            }
            string strSchema = ((string)(info.GetValue("XmlSchema", typeof(string))));
            if ((this.DetermineSchemaSerializationMode(info, context) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                ds.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
                if ((ds.Tables["IECDataType"] != null)) {
                    base.Tables.Add(new IECDataTypeDataTable(ds.Tables["IECDataType"]));
                }
                if ((ds.Tables["IECDataTypeDrvdSngl"] != null)) {
                    base.Tables.Add(new IECDataTypeDrvdSnglDataTable(ds.Tables["IECDataTypeDrvdSngl"]));
                }
                if ((ds.Tables["IECDataTypeDrvdEnum"] != null)) {
                    base.Tables.Add(new IECDataTypeDrvdEnumDataTable(ds.Tables["IECDataTypeDrvdEnum"]));
                }
                if ((ds.Tables["IECDataTypeDrvdArray"] != null)) {
                    base.Tables.Add(new IECDataTypeDrvdArrayDataTable(ds.Tables["IECDataTypeDrvdArray"]));
                }
                if ((ds.Tables["IECDataTypeDrvdStrct"] != null)) {
                    base.Tables.Add(new IECDataTypeDrvdStrctDataTable(ds.Tables["IECDataTypeDrvdStrct"]));
                }
                if ((ds.Tables["IECDataTypeDrvdArrayDim"] != null)) {
                    base.Tables.Add(new IECDataTypeDrvdArrayDimDataTable(ds.Tables["IECDataTypeDrvdArrayDim"]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                this.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
            }
            this.GetSerializationData(info, context);
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public IECDataTypeDataTable IECDataType {
            get {
                return this.tableIECDataType;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public IECDataTypeDrvdSnglDataTable IECDataTypeDrvdSngl {
            get {
                return this.tableIECDataTypeDrvdSngl;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public IECDataTypeDrvdEnumDataTable IECDataTypeDrvdEnum {
            get {
                return this.tableIECDataTypeDrvdEnum;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public IECDataTypeDrvdArrayDataTable IECDataTypeDrvdArray {
            get {
                return this.tableIECDataTypeDrvdArray;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public IECDataTypeDrvdStrctDataTable IECDataTypeDrvdStrct {
            get {
                return this.tableIECDataTypeDrvdStrct;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public IECDataTypeDrvdArrayDimDataTable IECDataTypeDrvdArrayDim {
            get {
                return this.tableIECDataTypeDrvdArrayDim;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(true)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public override global::System.Data.SchemaSerializationMode SchemaSerializationMode {
            get {
                return this._schemaSerializationMode;
            }
            set {
                this._schemaSerializationMode = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new global::System.Data.DataTableCollection Tables {
            get {
                return base.Tables;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new global::System.Data.DataRelationCollection Relations {
            get {
                return base.Relations;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitializeDerivedDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override global::System.Data.DataSet Clone() {
            DataTypeDs cln = ((DataTypeDs)(base.Clone()));
            cln.InitVars();
            cln.SchemaSerializationMode = this.SchemaSerializationMode;
            return cln;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeTables() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeRelations() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void ReadXmlSerializable(global::System.Xml.XmlReader reader) {
            if ((this.DetermineSchemaSerializationMode(reader) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                this.Reset();
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                ds.ReadXml(reader);
                if ((ds.Tables["IECDataType"] != null)) {
                    base.Tables.Add(new IECDataTypeDataTable(ds.Tables["IECDataType"]));
                }
                if ((ds.Tables["IECDataTypeDrvdSngl"] != null)) {
                    base.Tables.Add(new IECDataTypeDrvdSnglDataTable(ds.Tables["IECDataTypeDrvdSngl"]));
                }
                if ((ds.Tables["IECDataTypeDrvdEnum"] != null)) {
                    base.Tables.Add(new IECDataTypeDrvdEnumDataTable(ds.Tables["IECDataTypeDrvdEnum"]));
                }
                if ((ds.Tables["IECDataTypeDrvdArray"] != null)) {
                    base.Tables.Add(new IECDataTypeDrvdArrayDataTable(ds.Tables["IECDataTypeDrvdArray"]));
                }
                if ((ds.Tables["IECDataTypeDrvdStrct"] != null)) {
                    base.Tables.Add(new IECDataTypeDrvdStrctDataTable(ds.Tables["IECDataTypeDrvdStrct"]));
                }
                if ((ds.Tables["IECDataTypeDrvdArrayDim"] != null)) {
                    base.Tables.Add(new IECDataTypeDrvdArrayDimDataTable(ds.Tables["IECDataTypeDrvdArrayDim"]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                this.ReadXml(reader);
                this.InitVars();
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream();
            this.WriteXmlSchema(new global::System.Xml.XmlTextWriter(stream, null));
            stream.Position = 0;
            return global::System.Xml.Schema.XmlSchema.Read(new global::System.Xml.XmlTextReader(stream), null);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            this.InitVars(true);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars(bool initTable) {
            this.tableIECDataType = ((IECDataTypeDataTable)(base.Tables["IECDataType"]));
            if ((initTable == true)) {
                if ((this.tableIECDataType != null)) {
                    this.tableIECDataType.InitVars();
                }
            }
            this.tableIECDataTypeDrvdSngl = ((IECDataTypeDrvdSnglDataTable)(base.Tables["IECDataTypeDrvdSngl"]));
            if ((initTable == true)) {
                if ((this.tableIECDataTypeDrvdSngl != null)) {
                    this.tableIECDataTypeDrvdSngl.InitVars();
                }
            }
            this.tableIECDataTypeDrvdEnum = ((IECDataTypeDrvdEnumDataTable)(base.Tables["IECDataTypeDrvdEnum"]));
            if ((initTable == true)) {
                if ((this.tableIECDataTypeDrvdEnum != null)) {
                    this.tableIECDataTypeDrvdEnum.InitVars();
                }
            }
            this.tableIECDataTypeDrvdArray = ((IECDataTypeDrvdArrayDataTable)(base.Tables["IECDataTypeDrvdArray"]));
            if ((initTable == true)) {
                if ((this.tableIECDataTypeDrvdArray != null)) {
                    this.tableIECDataTypeDrvdArray.InitVars();
                }
            }
            this.tableIECDataTypeDrvdStrct = ((IECDataTypeDrvdStrctDataTable)(base.Tables["IECDataTypeDrvdStrct"]));
            if ((initTable == true)) {
                if ((this.tableIECDataTypeDrvdStrct != null)) {
                    this.tableIECDataTypeDrvdStrct.InitVars();
                }
            }
            this.tableIECDataTypeDrvdArrayDim = ((IECDataTypeDrvdArrayDimDataTable)(base.Tables["IECDataTypeDrvdArrayDim"]));
            if ((initTable == true)) {
                if ((this.tableIECDataTypeDrvdArrayDim != null)) {
                    this.tableIECDataTypeDrvdArrayDim.InitVars();
                }
            }
            this.relationDataTypeDrvdSnglDataTypeId = this.Relations["DataTypeDrvdSnglDataTypeId"];
            this.relationDataTypeDrvdSnglBaseTypeIdDataTypeId = this.Relations["DataTypeDrvdSnglBaseTypeIdDataTypeId"];
            this.relationDataTypeDrvdEnumDataTypeId = this.Relations["DataTypeDrvdEnumDataTypeId"];
            this.relationDataTypeDrvdArrayDataTypeId = this.Relations["DataTypeDrvdArrayDataTypeId"];
            this.relationDataTypeDrvdArrayBaseTypeIdDataTypeId = this.Relations["DataTypeDrvdArrayBaseTypeIdDataTypeId"];
            this.relationDataTypeDrvdStrctDataTypeId = this.Relations["DataTypeDrvdStrctDataTypeId"];
            this.relationDataTypeDataTypeStrctIdDataTypeDrvdStrctId = this.Relations["DataTypeDataTypeStrctIdDataTypeDrvdStrctId"];
            this.relationDataTypeDrvdArrayDimDataTypeDrvdArrayId = this.Relations["DataTypeDrvdArrayDimDataTypeDrvdArrayId"];
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "DataTypeDs";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/DataTypeDs.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableIECDataType = new IECDataTypeDataTable();
            base.Tables.Add(this.tableIECDataType);
            this.tableIECDataTypeDrvdSngl = new IECDataTypeDrvdSnglDataTable();
            base.Tables.Add(this.tableIECDataTypeDrvdSngl);
            this.tableIECDataTypeDrvdEnum = new IECDataTypeDrvdEnumDataTable();
            base.Tables.Add(this.tableIECDataTypeDrvdEnum);
            this.tableIECDataTypeDrvdArray = new IECDataTypeDrvdArrayDataTable();
            base.Tables.Add(this.tableIECDataTypeDrvdArray);
            this.tableIECDataTypeDrvdStrct = new IECDataTypeDrvdStrctDataTable();
            base.Tables.Add(this.tableIECDataTypeDrvdStrct);
            this.tableIECDataTypeDrvdArrayDim = new IECDataTypeDrvdArrayDimDataTable();
            base.Tables.Add(this.tableIECDataTypeDrvdArrayDim);
            this.relationDataTypeDrvdSnglDataTypeId = new global::System.Data.DataRelation("DataTypeDrvdSnglDataTypeId", new global::System.Data.DataColumn[] {
                        this.tableIECDataType.DataTypeIdColumn}, new global::System.Data.DataColumn[] {
                        this.tableIECDataTypeDrvdSngl.DataTypeIdColumn}, false);
            this.Relations.Add(this.relationDataTypeDrvdSnglDataTypeId);
            this.relationDataTypeDrvdSnglBaseTypeIdDataTypeId = new global::System.Data.DataRelation("DataTypeDrvdSnglBaseTypeIdDataTypeId", new global::System.Data.DataColumn[] {
                        this.tableIECDataType.DataTypeIdColumn}, new global::System.Data.DataColumn[] {
                        this.tableIECDataTypeDrvdSngl.BaseTypeIdColumn}, false);
            this.Relations.Add(this.relationDataTypeDrvdSnglBaseTypeIdDataTypeId);
            this.relationDataTypeDrvdEnumDataTypeId = new global::System.Data.DataRelation("DataTypeDrvdEnumDataTypeId", new global::System.Data.DataColumn[] {
                        this.tableIECDataType.DataTypeIdColumn}, new global::System.Data.DataColumn[] {
                        this.tableIECDataTypeDrvdEnum.DataTypeIdColumn}, false);
            this.Relations.Add(this.relationDataTypeDrvdEnumDataTypeId);
            this.relationDataTypeDrvdArrayDataTypeId = new global::System.Data.DataRelation("DataTypeDrvdArrayDataTypeId", new global::System.Data.DataColumn[] {
                        this.tableIECDataType.DataTypeIdColumn}, new global::System.Data.DataColumn[] {
                        this.tableIECDataTypeDrvdArray.DataTypeIdColumn}, false);
            this.Relations.Add(this.relationDataTypeDrvdArrayDataTypeId);
            this.relationDataTypeDrvdArrayBaseTypeIdDataTypeId = new global::System.Data.DataRelation("DataTypeDrvdArrayBaseTypeIdDataTypeId", new global::System.Data.DataColumn[] {
                        this.tableIECDataType.DataTypeIdColumn}, new global::System.Data.DataColumn[] {
                        this.tableIECDataTypeDrvdArray.BaseTypeIdColumn}, false);
            this.Relations.Add(this.relationDataTypeDrvdArrayBaseTypeIdDataTypeId);
            this.relationDataTypeDrvdStrctDataTypeId = new global::System.Data.DataRelation("DataTypeDrvdStrctDataTypeId", new global::System.Data.DataColumn[] {
                        this.tableIECDataType.DataTypeIdColumn}, new global::System.Data.DataColumn[] {
                        this.tableIECDataTypeDrvdStrct.DataTypeIdColumn}, false);
            this.Relations.Add(this.relationDataTypeDrvdStrctDataTypeId);
            this.relationDataTypeDataTypeStrctIdDataTypeDrvdStrctId = new global::System.Data.DataRelation("DataTypeDataTypeStrctIdDataTypeDrvdStrctId", new global::System.Data.DataColumn[] {
                        this.tableIECDataTypeDrvdStrct.DataTypeDrvdStrctIdColumn}, new global::System.Data.DataColumn[] {
                        this.tableIECDataType.DataTypeStrctIdColumn}, false);
            this.Relations.Add(this.relationDataTypeDataTypeStrctIdDataTypeDrvdStrctId);
            this.relationDataTypeDrvdArrayDimDataTypeDrvdArrayId = new global::System.Data.DataRelation("DataTypeDrvdArrayDimDataTypeDrvdArrayId", new global::System.Data.DataColumn[] {
                        this.tableIECDataTypeDrvdArray.DataTypeDrvdArrayIdColumn}, new global::System.Data.DataColumn[] {
                        this.tableIECDataTypeDrvdArrayDim.DataTypeDrvdArrayIdColumn}, false);
            this.Relations.Add(this.relationDataTypeDrvdArrayDimDataTypeDrvdArrayId);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeIECDataType() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeIECDataTypeDrvdSngl() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeIECDataTypeDrvdEnum() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeIECDataTypeDrvdArray() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeIECDataTypeDrvdStrct() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeIECDataTypeDrvdArrayDim() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
            if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedDataSetSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
            DataTypeDs ds = new DataTypeDs();
            global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
            global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
            xs.Add(ds.GetSchemaSerializable());
            global::System.Xml.Schema.XmlSchemaAny any = new global::System.Xml.Schema.XmlSchemaAny();
            any.Namespace = ds.Namespace;
            sequence.Items.Add(any);
            type.Particle = sequence;
            return type;
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class IECDataTypeDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnDataTypeId;

            private global::System.Data.DataColumn columnDataTypeStrctId;

            private global::System.Data.DataColumn columnDataTypeGroupId;

            private global::System.Data.DataColumn columnTypeName;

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
            public IECDataTypeDataTable() {
                this.TableName = "IECDataType";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal IECDataTypeDataTable(global::System.Data.DataTable table) {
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
            protected IECDataTypeDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DataTypeIdColumn {
                get {
                    return this.columnDataTypeId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DataTypeStrctIdColumn {
                get {
                    return this.columnDataTypeStrctId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DataTypeGroupIdColumn {
                get {
                    return this.columnDataTypeGroupId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TypeNameColumn {
                get {
                    return this.columnTypeName;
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
            public IECDataTypeRow this[int index] {
                get {
                    return ((IECDataTypeRow)(this.Rows[index]));
                }
            }

            public event IECDataTypeRowChangeEventHandler IECDataTypeRowChanging;

            public event IECDataTypeRowChangeEventHandler IECDataTypeRowChanged;

            public event IECDataTypeRowChangeEventHandler IECDataTypeRowDeleting;

            public event IECDataTypeRowChangeEventHandler IECDataTypeRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddIECDataTypeRow(IECDataTypeRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECDataTypeRow FindByDataTypeId(int DataTypeId) {
                return ((IECDataTypeRow)(this.Rows.Find(new object[] {
                            DataTypeId})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                IECDataTypeDataTable cln = ((IECDataTypeDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new IECDataTypeDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnDataTypeId = base.Columns["DataTypeId"];
                this.columnDataTypeStrctId = base.Columns["DataTypeStrctId"];
                this.columnDataTypeGroupId = base.Columns["DataTypeGroupId"];
                this.columnTypeName = base.Columns["TypeName"];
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
                this.columnDataTypeId = new global::System.Data.DataColumn("DataTypeId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDataTypeId);
                this.columnDataTypeStrctId = new global::System.Data.DataColumn("DataTypeStrctId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDataTypeStrctId);
                this.columnDataTypeGroupId = new global::System.Data.DataColumn("DataTypeGroupId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDataTypeGroupId);
                this.columnTypeName = new global::System.Data.DataColumn("TypeName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTypeName);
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
                this.Constraints.Add(new global::System.Data.UniqueConstraint("DataTypePKey", new global::System.Data.DataColumn[] {
                                this.columnDataTypeId}, true));
                this.columnDataTypeId.AutoIncrement = true;
                this.columnDataTypeId.AutoIncrementSeed = 1;
                this.columnDataTypeId.AllowDBNull = false;
                this.columnDataTypeId.ReadOnly = true;
                this.columnDataTypeId.Unique = true;
                this.columnDataTypeGroupId.AllowDBNull = false;
                this.columnTypeName.AllowDBNull = false;
                this.columnRowVer.ReadOnly = true;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECDataTypeRow NewIECDataTypeRow() {
                return ((IECDataTypeRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new IECDataTypeRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(IECDataTypeRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.IECDataTypeRowChanged != null)) {
                    this.IECDataTypeRowChanged(this, new IECDataTypeRowChangeEvent(((IECDataTypeRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.IECDataTypeRowChanging != null)) {
                    this.IECDataTypeRowChanging(this, new IECDataTypeRowChangeEvent(((IECDataTypeRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.IECDataTypeRowDeleted != null)) {
                    this.IECDataTypeRowDeleted(this, new IECDataTypeRowChangeEvent(((IECDataTypeRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.IECDataTypeRowDeleting != null)) {
                    this.IECDataTypeRowDeleting(this, new IECDataTypeRowChangeEvent(((IECDataTypeRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveIECDataTypeRow(IECDataTypeRow row) {
                this.Rows.Remove(row);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class IECDataTypeDrvdSnglDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnDataTypeDrvdSnglId;

            private global::System.Data.DataColumn columnDataTypeId;

            private global::System.Data.DataColumn columnBaseTypeId;

            private global::System.Data.DataColumn columnValMin;

            private global::System.Data.DataColumn columnValMax;

            private global::System.Data.DataColumn columnValSize;

            private global::System.Data.DataColumn columnDateCreated;

            private global::System.Data.DataColumn columnWsIdCreated;

            private global::System.Data.DataColumn columnDateModified;

            private global::System.Data.DataColumn columnWsIdModified;

            private global::System.Data.DataColumn columnDateLocked;

            private global::System.Data.DataColumn columnWsIdLocked;

            private global::System.Data.DataColumn columnRowVer;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECDataTypeDrvdSnglDataTable() {
                this.TableName = "IECDataTypeDrvdSngl";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal IECDataTypeDrvdSnglDataTable(global::System.Data.DataTable table) {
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
            protected IECDataTypeDrvdSnglDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DataTypeDrvdSnglIdColumn {
                get {
                    return this.columnDataTypeDrvdSnglId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DataTypeIdColumn {
                get {
                    return this.columnDataTypeId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BaseTypeIdColumn {
                get {
                    return this.columnBaseTypeId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ValMinColumn {
                get {
                    return this.columnValMin;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ValMaxColumn {
                get {
                    return this.columnValMax;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ValSizeColumn {
                get {
                    return this.columnValSize;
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
            public IECDataTypeDrvdSnglRow this[int index] {
                get {
                    return ((IECDataTypeDrvdSnglRow)(this.Rows[index]));
                }
            }

            public event IECDataTypeDrvdSnglRowChangeEventHandler IECDataTypeDrvdSnglRowChanging;

            public event IECDataTypeDrvdSnglRowChangeEventHandler IECDataTypeDrvdSnglRowChanged;

            public event IECDataTypeDrvdSnglRowChangeEventHandler IECDataTypeDrvdSnglRowDeleting;

            public event IECDataTypeDrvdSnglRowChangeEventHandler IECDataTypeDrvdSnglRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddIECDataTypeDrvdSnglRow(IECDataTypeDrvdSnglRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECDataTypeDrvdSnglRow FindByDataTypeDrvdSnglId(int DataTypeDrvdSnglId) {
                return ((IECDataTypeDrvdSnglRow)(this.Rows.Find(new object[] {
                            DataTypeDrvdSnglId})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                IECDataTypeDrvdSnglDataTable cln = ((IECDataTypeDrvdSnglDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new IECDataTypeDrvdSnglDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnDataTypeDrvdSnglId = base.Columns["DataTypeDrvdSnglId"];
                this.columnDataTypeId = base.Columns["DataTypeId"];
                this.columnBaseTypeId = base.Columns["BaseTypeId"];
                this.columnValMin = base.Columns["ValMin"];
                this.columnValMax = base.Columns["ValMax"];
                this.columnValSize = base.Columns["ValSize"];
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
                this.columnDataTypeDrvdSnglId = new global::System.Data.DataColumn("DataTypeDrvdSnglId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDataTypeDrvdSnglId);
                this.columnDataTypeId = new global::System.Data.DataColumn("DataTypeId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDataTypeId);
                this.columnBaseTypeId = new global::System.Data.DataColumn("BaseTypeId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBaseTypeId);
                this.columnValMin = new global::System.Data.DataColumn("ValMin", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnValMin);
                this.columnValMax = new global::System.Data.DataColumn("ValMax", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnValMax);
                this.columnValSize = new global::System.Data.DataColumn("ValSize", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnValSize);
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
                this.Constraints.Add(new global::System.Data.UniqueConstraint("DataTypeDrvdSnglPKey", new global::System.Data.DataColumn[] {
                                this.columnDataTypeDrvdSnglId}, true));
                this.columnDataTypeDrvdSnglId.AutoIncrement = true;
                this.columnDataTypeDrvdSnglId.AutoIncrementSeed = 1;
                this.columnDataTypeDrvdSnglId.AllowDBNull = false;
                this.columnDataTypeDrvdSnglId.ReadOnly = true;
                this.columnDataTypeDrvdSnglId.Unique = true;
                this.columnDataTypeId.AllowDBNull = false;
                this.columnRowVer.ReadOnly = true;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECDataTypeDrvdSnglRow NewIECDataTypeDrvdSnglRow() {
                return ((IECDataTypeDrvdSnglRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new IECDataTypeDrvdSnglRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(IECDataTypeDrvdSnglRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.IECDataTypeDrvdSnglRowChanged != null)) {
                    this.IECDataTypeDrvdSnglRowChanged(this, new IECDataTypeDrvdSnglRowChangeEvent(((IECDataTypeDrvdSnglRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.IECDataTypeDrvdSnglRowChanging != null)) {
                    this.IECDataTypeDrvdSnglRowChanging(this, new IECDataTypeDrvdSnglRowChangeEvent(((IECDataTypeDrvdSnglRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.IECDataTypeDrvdSnglRowDeleted != null)) {
                    this.IECDataTypeDrvdSnglRowDeleted(this, new IECDataTypeDrvdSnglRowChangeEvent(((IECDataTypeDrvdSnglRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.IECDataTypeDrvdSnglRowDeleting != null)) {
                    this.IECDataTypeDrvdSnglRowDeleting(this, new IECDataTypeDrvdSnglRowChangeEvent(((IECDataTypeDrvdSnglRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveIECDataTypeDrvdSnglRow(IECDataTypeDrvdSnglRow row) {
                this.Rows.Remove(row);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class IECDataTypeDrvdEnumDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnDataTypeDrvdEnumId;

            private global::System.Data.DataColumn columnDataTypeId;

            private global::System.Data.DataColumn columnEnumIndex;

            private global::System.Data.DataColumn columnEnumName;

            private global::System.Data.DataColumn columnDateCreated;

            private global::System.Data.DataColumn columnWsIdCreated;

            private global::System.Data.DataColumn columnDateModified;

            private global::System.Data.DataColumn columnWsIdModified;

            private global::System.Data.DataColumn columnDateLocked;

            private global::System.Data.DataColumn columnWsIdLocked;

            private global::System.Data.DataColumn columnRowVer;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECDataTypeDrvdEnumDataTable() {
                this.TableName = "IECDataTypeDrvdEnum";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal IECDataTypeDrvdEnumDataTable(global::System.Data.DataTable table) {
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
            protected IECDataTypeDrvdEnumDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DataTypeDrvdEnumIdColumn {
                get {
                    return this.columnDataTypeDrvdEnumId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DataTypeIdColumn {
                get {
                    return this.columnDataTypeId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EnumIndexColumn {
                get {
                    return this.columnEnumIndex;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EnumNameColumn {
                get {
                    return this.columnEnumName;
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
            public IECDataTypeDrvdEnumRow this[int index] {
                get {
                    return ((IECDataTypeDrvdEnumRow)(this.Rows[index]));
                }
            }

            public event IECDataTypeDrvdEnumRowChangeEventHandler IECDataTypeDrvdEnumRowChanging;

            public event IECDataTypeDrvdEnumRowChangeEventHandler IECDataTypeDrvdEnumRowChanged;

            public event IECDataTypeDrvdEnumRowChangeEventHandler IECDataTypeDrvdEnumRowDeleting;

            public event IECDataTypeDrvdEnumRowChangeEventHandler IECDataTypeDrvdEnumRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddIECDataTypeDrvdEnumRow(IECDataTypeDrvdEnumRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECDataTypeDrvdEnumRow FindByDataTypeDrvdEnumId(int DataTypeDrvdEnumId) {
                return ((IECDataTypeDrvdEnumRow)(this.Rows.Find(new object[] {
                            DataTypeDrvdEnumId})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                IECDataTypeDrvdEnumDataTable cln = ((IECDataTypeDrvdEnumDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new IECDataTypeDrvdEnumDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnDataTypeDrvdEnumId = base.Columns["DataTypeDrvdEnumId"];
                this.columnDataTypeId = base.Columns["DataTypeId"];
                this.columnEnumIndex = base.Columns["EnumIndex"];
                this.columnEnumName = base.Columns["EnumName"];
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
                this.columnDataTypeDrvdEnumId = new global::System.Data.DataColumn("DataTypeDrvdEnumId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDataTypeDrvdEnumId);
                this.columnDataTypeId = new global::System.Data.DataColumn("DataTypeId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDataTypeId);
                this.columnEnumIndex = new global::System.Data.DataColumn("EnumIndex", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEnumIndex);
                this.columnEnumName = new global::System.Data.DataColumn("EnumName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEnumName);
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
                this.Constraints.Add(new global::System.Data.UniqueConstraint("DataTypeDrvdEnumPKey", new global::System.Data.DataColumn[] {
                                this.columnDataTypeDrvdEnumId}, true));
                this.columnDataTypeDrvdEnumId.AutoIncrement = true;
                this.columnDataTypeDrvdEnumId.AutoIncrementSeed = 1;
                this.columnDataTypeDrvdEnumId.AllowDBNull = false;
                this.columnDataTypeDrvdEnumId.ReadOnly = true;
                this.columnDataTypeDrvdEnumId.Unique = true;
                this.columnDataTypeId.AllowDBNull = false;
                this.columnEnumIndex.AllowDBNull = false;
                this.columnEnumName.AllowDBNull = false;
                this.columnRowVer.ReadOnly = true;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECDataTypeDrvdEnumRow NewIECDataTypeDrvdEnumRow() {
                return ((IECDataTypeDrvdEnumRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new IECDataTypeDrvdEnumRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(IECDataTypeDrvdEnumRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.IECDataTypeDrvdEnumRowChanged != null)) {
                    this.IECDataTypeDrvdEnumRowChanged(this, new IECDataTypeDrvdEnumRowChangeEvent(((IECDataTypeDrvdEnumRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.IECDataTypeDrvdEnumRowChanging != null)) {
                    this.IECDataTypeDrvdEnumRowChanging(this, new IECDataTypeDrvdEnumRowChangeEvent(((IECDataTypeDrvdEnumRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.IECDataTypeDrvdEnumRowDeleted != null)) {
                    this.IECDataTypeDrvdEnumRowDeleted(this, new IECDataTypeDrvdEnumRowChangeEvent(((IECDataTypeDrvdEnumRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.IECDataTypeDrvdEnumRowDeleting != null)) {
                    this.IECDataTypeDrvdEnumRowDeleting(this, new IECDataTypeDrvdEnumRowChangeEvent(((IECDataTypeDrvdEnumRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveIECDataTypeDrvdEnumRow(IECDataTypeDrvdEnumRow row) {
                this.Rows.Remove(row);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class IECDataTypeDrvdArrayDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnDataTypeDrvdArrayId;

            private global::System.Data.DataColumn columnDataTypeId;

            private global::System.Data.DataColumn columnBaseTypeId;

            private global::System.Data.DataColumn columnLength;

            private global::System.Data.DataColumn columnDateCreated;

            private global::System.Data.DataColumn columnWsIdCreated;

            private global::System.Data.DataColumn columnDateModified;

            private global::System.Data.DataColumn columnWsIdModified;

            private global::System.Data.DataColumn columnDateLocked;

            private global::System.Data.DataColumn columnWsIdLocked;

            private global::System.Data.DataColumn columnRowVer;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECDataTypeDrvdArrayDataTable() {
                this.TableName = "IECDataTypeDrvdArray";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal IECDataTypeDrvdArrayDataTable(global::System.Data.DataTable table) {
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
            protected IECDataTypeDrvdArrayDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DataTypeDrvdArrayIdColumn {
                get {
                    return this.columnDataTypeDrvdArrayId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DataTypeIdColumn {
                get {
                    return this.columnDataTypeId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BaseTypeIdColumn {
                get {
                    return this.columnBaseTypeId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LengthColumn {
                get {
                    return this.columnLength;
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
            public IECDataTypeDrvdArrayRow this[int index] {
                get {
                    return ((IECDataTypeDrvdArrayRow)(this.Rows[index]));
                }
            }

            public event IECDataTypeDrvdArrayRowChangeEventHandler IECDataTypeDrvdArrayRowChanging;

            public event IECDataTypeDrvdArrayRowChangeEventHandler IECDataTypeDrvdArrayRowChanged;

            public event IECDataTypeDrvdArrayRowChangeEventHandler IECDataTypeDrvdArrayRowDeleting;

            public event IECDataTypeDrvdArrayRowChangeEventHandler IECDataTypeDrvdArrayRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddIECDataTypeDrvdArrayRow(IECDataTypeDrvdArrayRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECDataTypeDrvdArrayRow FindByDataTypeDrvdArrayId(int DataTypeDrvdArrayId) {
                return ((IECDataTypeDrvdArrayRow)(this.Rows.Find(new object[] {
                            DataTypeDrvdArrayId})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                IECDataTypeDrvdArrayDataTable cln = ((IECDataTypeDrvdArrayDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new IECDataTypeDrvdArrayDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnDataTypeDrvdArrayId = base.Columns["DataTypeDrvdArrayId"];
                this.columnDataTypeId = base.Columns["DataTypeId"];
                this.columnBaseTypeId = base.Columns["BaseTypeId"];
                this.columnLength = base.Columns["Length"];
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
                this.columnDataTypeDrvdArrayId = new global::System.Data.DataColumn("DataTypeDrvdArrayId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDataTypeDrvdArrayId);
                this.columnDataTypeId = new global::System.Data.DataColumn("DataTypeId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDataTypeId);
                this.columnBaseTypeId = new global::System.Data.DataColumn("BaseTypeId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBaseTypeId);
                this.columnLength = new global::System.Data.DataColumn("Length", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLength);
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
                this.Constraints.Add(new global::System.Data.UniqueConstraint("DataTypeDrvdArrayPKey", new global::System.Data.DataColumn[] {
                                this.columnDataTypeDrvdArrayId}, true));
                this.columnDataTypeDrvdArrayId.AutoIncrement = true;
                this.columnDataTypeDrvdArrayId.AutoIncrementSeed = 1;
                this.columnDataTypeDrvdArrayId.AllowDBNull = false;
                this.columnDataTypeDrvdArrayId.ReadOnly = true;
                this.columnDataTypeDrvdArrayId.Unique = true;
                this.columnDataTypeId.AllowDBNull = false;
                this.columnBaseTypeId.AllowDBNull = false;
                this.columnRowVer.ReadOnly = true;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECDataTypeDrvdArrayRow NewIECDataTypeDrvdArrayRow() {
                return ((IECDataTypeDrvdArrayRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new IECDataTypeDrvdArrayRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(IECDataTypeDrvdArrayRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.IECDataTypeDrvdArrayRowChanged != null)) {
                    this.IECDataTypeDrvdArrayRowChanged(this, new IECDataTypeDrvdArrayRowChangeEvent(((IECDataTypeDrvdArrayRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.IECDataTypeDrvdArrayRowChanging != null)) {
                    this.IECDataTypeDrvdArrayRowChanging(this, new IECDataTypeDrvdArrayRowChangeEvent(((IECDataTypeDrvdArrayRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.IECDataTypeDrvdArrayRowDeleted != null)) {
                    this.IECDataTypeDrvdArrayRowDeleted(this, new IECDataTypeDrvdArrayRowChangeEvent(((IECDataTypeDrvdArrayRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.IECDataTypeDrvdArrayRowDeleting != null)) {
                    this.IECDataTypeDrvdArrayRowDeleting(this, new IECDataTypeDrvdArrayRowChangeEvent(((IECDataTypeDrvdArrayRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveIECDataTypeDrvdArrayRow(IECDataTypeDrvdArrayRow row) {
                this.Rows.Remove(row);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class IECDataTypeDrvdStrctDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnDataTypeDrvdStrctId;

            private global::System.Data.DataColumn columnDataTypeId;

            private global::System.Data.DataColumn columnStrctIndex;

            private global::System.Data.DataColumn columnDateCreated;

            private global::System.Data.DataColumn columnWsIdCreated;

            private global::System.Data.DataColumn columnDateModified;

            private global::System.Data.DataColumn columnWsIdModified;

            private global::System.Data.DataColumn columnDateLocked;

            private global::System.Data.DataColumn columnWsIdLocked;

            private global::System.Data.DataColumn columnRowVer;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECDataTypeDrvdStrctDataTable() {
                this.TableName = "IECDataTypeDrvdStrct";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal IECDataTypeDrvdStrctDataTable(global::System.Data.DataTable table) {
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
            protected IECDataTypeDrvdStrctDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DataTypeDrvdStrctIdColumn {
                get {
                    return this.columnDataTypeDrvdStrctId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DataTypeIdColumn {
                get {
                    return this.columnDataTypeId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StrctIndexColumn {
                get {
                    return this.columnStrctIndex;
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
            public IECDataTypeDrvdStrctRow this[int index] {
                get {
                    return ((IECDataTypeDrvdStrctRow)(this.Rows[index]));
                }
            }

            public event IECDataTypeDrvdStrctRowChangeEventHandler IECDataTypeDrvdStrctRowChanging;

            public event IECDataTypeDrvdStrctRowChangeEventHandler IECDataTypeDrvdStrctRowChanged;

            public event IECDataTypeDrvdStrctRowChangeEventHandler IECDataTypeDrvdStrctRowDeleting;

            public event IECDataTypeDrvdStrctRowChangeEventHandler IECDataTypeDrvdStrctRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddIECDataTypeDrvdStrctRow(IECDataTypeDrvdStrctRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECDataTypeDrvdStrctRow FindByDataTypeDrvdStrctId(int DataTypeDrvdStrctId) {
                return ((IECDataTypeDrvdStrctRow)(this.Rows.Find(new object[] {
                            DataTypeDrvdStrctId})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                IECDataTypeDrvdStrctDataTable cln = ((IECDataTypeDrvdStrctDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new IECDataTypeDrvdStrctDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnDataTypeDrvdStrctId = base.Columns["DataTypeDrvdStrctId"];
                this.columnDataTypeId = base.Columns["DataTypeId"];
                this.columnStrctIndex = base.Columns["StrctIndex"];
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
                this.columnDataTypeDrvdStrctId = new global::System.Data.DataColumn("DataTypeDrvdStrctId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDataTypeDrvdStrctId);
                this.columnDataTypeId = new global::System.Data.DataColumn("DataTypeId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDataTypeId);
                this.columnStrctIndex = new global::System.Data.DataColumn("StrctIndex", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStrctIndex);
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
                this.Constraints.Add(new global::System.Data.UniqueConstraint("DataTypeDrvdStrctPKey", new global::System.Data.DataColumn[] {
                                this.columnDataTypeDrvdStrctId}, true));
                this.columnDataTypeDrvdStrctId.AutoIncrement = true;
                this.columnDataTypeDrvdStrctId.AutoIncrementSeed = 1;
                this.columnDataTypeDrvdStrctId.AllowDBNull = false;
                this.columnDataTypeDrvdStrctId.ReadOnly = true;
                this.columnDataTypeDrvdStrctId.Unique = true;
                this.columnDataTypeId.AllowDBNull = false;
                this.columnStrctIndex.AllowDBNull = false;
                this.columnRowVer.ReadOnly = true;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECDataTypeDrvdStrctRow NewIECDataTypeDrvdStrctRow() {
                return ((IECDataTypeDrvdStrctRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new IECDataTypeDrvdStrctRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(IECDataTypeDrvdStrctRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.IECDataTypeDrvdStrctRowChanged != null)) {
                    this.IECDataTypeDrvdStrctRowChanged(this, new IECDataTypeDrvdStrctRowChangeEvent(((IECDataTypeDrvdStrctRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.IECDataTypeDrvdStrctRowChanging != null)) {
                    this.IECDataTypeDrvdStrctRowChanging(this, new IECDataTypeDrvdStrctRowChangeEvent(((IECDataTypeDrvdStrctRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.IECDataTypeDrvdStrctRowDeleted != null)) {
                    this.IECDataTypeDrvdStrctRowDeleted(this, new IECDataTypeDrvdStrctRowChangeEvent(((IECDataTypeDrvdStrctRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.IECDataTypeDrvdStrctRowDeleting != null)) {
                    this.IECDataTypeDrvdStrctRowDeleting(this, new IECDataTypeDrvdStrctRowChangeEvent(((IECDataTypeDrvdStrctRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveIECDataTypeDrvdStrctRow(IECDataTypeDrvdStrctRow row) {
                this.Rows.Remove(row);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class IECDataTypeDrvdArrayDimDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnDataTypeDrvdArrayDimId;

            private global::System.Data.DataColumn columnDataTypeDrvdArrayId;

            private global::System.Data.DataColumn columnDimIndex;

            private global::System.Data.DataColumn columnLBound;

            private global::System.Data.DataColumn columnUBound;

            private global::System.Data.DataColumn columnDateCreated;

            private global::System.Data.DataColumn columnWsIdCreated;

            private global::System.Data.DataColumn columnDateModified;

            private global::System.Data.DataColumn columnWsIdModified;

            private global::System.Data.DataColumn columnDateLocked;

            private global::System.Data.DataColumn columnWsIdLocked;

            private global::System.Data.DataColumn columnRowVer;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECDataTypeDrvdArrayDimDataTable() {
                this.TableName = "IECDataTypeDrvdArrayDim";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal IECDataTypeDrvdArrayDimDataTable(global::System.Data.DataTable table) {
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
            protected IECDataTypeDrvdArrayDimDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DataTypeDrvdArrayDimIdColumn {
                get {
                    return this.columnDataTypeDrvdArrayDimId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DataTypeDrvdArrayIdColumn {
                get {
                    return this.columnDataTypeDrvdArrayId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DimIndexColumn {
                get {
                    return this.columnDimIndex;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LBoundColumn {
                get {
                    return this.columnLBound;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UBoundColumn {
                get {
                    return this.columnUBound;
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
            public IECDataTypeDrvdArrayDimRow this[int index] {
                get {
                    return ((IECDataTypeDrvdArrayDimRow)(this.Rows[index]));
                }
            }

            public event IECDataTypeDrvdArrayDimRowChangeEventHandler IECDataTypeDrvdArrayDimRowChanging;

            public event IECDataTypeDrvdArrayDimRowChangeEventHandler IECDataTypeDrvdArrayDimRowChanged;

            public event IECDataTypeDrvdArrayDimRowChangeEventHandler IECDataTypeDrvdArrayDimRowDeleting;

            public event IECDataTypeDrvdArrayDimRowChangeEventHandler IECDataTypeDrvdArrayDimRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddIECDataTypeDrvdArrayDimRow(IECDataTypeDrvdArrayDimRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECDataTypeDrvdArrayDimRow FindByDataTypeDrvdArrayDimId(int DataTypeDrvdArrayDimId) {
                return ((IECDataTypeDrvdArrayDimRow)(this.Rows.Find(new object[] {
                            DataTypeDrvdArrayDimId})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                IECDataTypeDrvdArrayDimDataTable cln = ((IECDataTypeDrvdArrayDimDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new IECDataTypeDrvdArrayDimDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnDataTypeDrvdArrayDimId = base.Columns["DataTypeDrvdArrayDimId"];
                this.columnDataTypeDrvdArrayId = base.Columns["DataTypeDrvdArrayId"];
                this.columnDimIndex = base.Columns["DimIndex"];
                this.columnLBound = base.Columns["LBound"];
                this.columnUBound = base.Columns["UBound"];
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
                this.columnDataTypeDrvdArrayDimId = new global::System.Data.DataColumn("DataTypeDrvdArrayDimId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDataTypeDrvdArrayDimId);
                this.columnDataTypeDrvdArrayId = new global::System.Data.DataColumn("DataTypeDrvdArrayId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDataTypeDrvdArrayId);
                this.columnDimIndex = new global::System.Data.DataColumn("DimIndex", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDimIndex);
                this.columnLBound = new global::System.Data.DataColumn("LBound", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLBound);
                this.columnUBound = new global::System.Data.DataColumn("UBound", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUBound);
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
                this.Constraints.Add(new global::System.Data.UniqueConstraint("DataTypeDrvdArrayDimPKey", new global::System.Data.DataColumn[] {
                                this.columnDataTypeDrvdArrayDimId}, true));
                this.columnDataTypeDrvdArrayDimId.AutoIncrement = true;
                this.columnDataTypeDrvdArrayDimId.AutoIncrementSeed = 1;
                this.columnDataTypeDrvdArrayDimId.AllowDBNull = false;
                this.columnDataTypeDrvdArrayDimId.ReadOnly = true;
                this.columnDataTypeDrvdArrayDimId.Unique = true;
                this.columnDataTypeDrvdArrayId.AllowDBNull = false;
                this.columnDimIndex.AllowDBNull = false;
                this.columnLBound.AllowDBNull = false;
                this.columnUBound.AllowDBNull = false;
                this.columnRowVer.ReadOnly = true;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECDataTypeDrvdArrayDimRow NewIECDataTypeDrvdArrayDimRow() {
                return ((IECDataTypeDrvdArrayDimRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new IECDataTypeDrvdArrayDimRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(IECDataTypeDrvdArrayDimRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.IECDataTypeDrvdArrayDimRowChanged != null)) {
                    this.IECDataTypeDrvdArrayDimRowChanged(this, new IECDataTypeDrvdArrayDimRowChangeEvent(((IECDataTypeDrvdArrayDimRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.IECDataTypeDrvdArrayDimRowChanging != null)) {
                    this.IECDataTypeDrvdArrayDimRowChanging(this, new IECDataTypeDrvdArrayDimRowChangeEvent(((IECDataTypeDrvdArrayDimRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.IECDataTypeDrvdArrayDimRowDeleted != null)) {
                    this.IECDataTypeDrvdArrayDimRowDeleted(this, new IECDataTypeDrvdArrayDimRowChangeEvent(((IECDataTypeDrvdArrayDimRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.IECDataTypeDrvdArrayDimRowDeleting != null)) {
                    this.IECDataTypeDrvdArrayDimRowDeleting(this, new IECDataTypeDrvdArrayDimRowChangeEvent(((IECDataTypeDrvdArrayDimRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveIECDataTypeDrvdArrayDimRow(IECDataTypeDrvdArrayDimRow row) {
                this.Rows.Remove(row);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class IECDataTypeRow : global::System.Data.DataRow {

            private IECDataTypeDataTable tableIECDataType;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal IECDataTypeRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableIECDataType = ((IECDataTypeDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DataTypeId {
                get {
                    return ((int)(this[this.tableIECDataType.DataTypeIdColumn]));
                }
                set {
                    this[this.tableIECDataType.DataTypeIdColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DataTypeStrctId {
                get {
                    try {
                        return ((int)(this[this.tableIECDataType.DataTypeStrctIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DataTypeStrctId\' in table \'IECDataType\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECDataType.DataTypeStrctIdColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DataTypeGroupId {
                get {
                    return ((int)(this[this.tableIECDataType.DataTypeGroupIdColumn]));
                }
                set {
                    this[this.tableIECDataType.DataTypeGroupIdColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TypeName {
                get {
                    return ((string)(this[this.tableIECDataType.TypeNameColumn]));
                }
                set {
                    this[this.tableIECDataType.TypeNameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Description {
                get {
                    try {
                        return ((string)(this[this.tableIECDataType.DescriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Description\' in table \'IECDataType\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECDataType.DescriptionColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ValDflt {
                get {
                    try {
                        return ((string)(this[this.tableIECDataType.ValDfltColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ValDflt\' in table \'IECDataType\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECDataType.ValDfltColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateCreated {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableIECDataType.DateCreatedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateCreated\' in table \'IECDataType\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECDataType.DateCreatedColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WsIdCreated {
                get {
                    try {
                        return ((string)(this[this.tableIECDataType.WsIdCreatedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WsIdCreated\' in table \'IECDataType\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECDataType.WsIdCreatedColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateModified {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableIECDataType.DateModifiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateModified\' in table \'IECDataType\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECDataType.DateModifiedColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WsIdModified {
                get {
                    try {
                        return ((string)(this[this.tableIECDataType.WsIdModifiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WsIdModified\' in table \'IECDataType\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECDataType.WsIdModifiedColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateLocked {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableIECDataType.DateLockedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateLocked\' in table \'IECDataType\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECDataType.DateLockedColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WsIdLocked {
                get {
                    try {
                        return ((string)(this[this.tableIECDataType.WsIdLockedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WsIdLocked\' in table \'IECDataType\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECDataType.WsIdLockedColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte[] RowVer {
                get {
                    try {
                        return ((byte[])(this[this.tableIECDataType.RowVerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RowVer\' in table \'IECDataType\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECDataType.RowVerColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDataTypeStrctIdNull() {
                return this.IsNull(this.tableIECDataType.DataTypeStrctIdColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDataTypeStrctIdNull() {
                this[this.tableIECDataType.DataTypeStrctIdColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDescriptionNull() {
                return this.IsNull(this.tableIECDataType.DescriptionColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDescriptionNull() {
                this[this.tableIECDataType.DescriptionColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsValDfltNull() {
                return this.IsNull(this.tableIECDataType.ValDfltColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetValDfltNull() {
                this[this.tableIECDataType.ValDfltColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateCreatedNull() {
                return this.IsNull(this.tableIECDataType.DateCreatedColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateCreatedNull() {
                this[this.tableIECDataType.DateCreatedColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWsIdCreatedNull() {
                return this.IsNull(this.tableIECDataType.WsIdCreatedColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWsIdCreatedNull() {
                this[this.tableIECDataType.WsIdCreatedColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateModifiedNull() {
                return this.IsNull(this.tableIECDataType.DateModifiedColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateModifiedNull() {
                this[this.tableIECDataType.DateModifiedColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWsIdModifiedNull() {
                return this.IsNull(this.tableIECDataType.WsIdModifiedColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWsIdModifiedNull() {
                this[this.tableIECDataType.WsIdModifiedColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateLockedNull() {
                return this.IsNull(this.tableIECDataType.DateLockedColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateLockedNull() {
                this[this.tableIECDataType.DateLockedColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWsIdLockedNull() {
                return this.IsNull(this.tableIECDataType.WsIdLockedColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWsIdLockedNull() {
                this[this.tableIECDataType.WsIdLockedColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRowVerNull() {
                return this.IsNull(this.tableIECDataType.RowVerColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRowVerNull() {
                this[this.tableIECDataType.RowVerColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECDataTypeDrvdSnglRow[] GetIECDataTypeDrvdSnglRowsByDataTypeDrvdSnglDataTypeId() {
                return ((IECDataTypeDrvdSnglRow[])(this.GetChildRows(this.Table.ChildRelations["DataTypeDrvdSnglDataTypeId"])));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECDataTypeDrvdSnglRow[] GetIECDataTypeDrvdSnglRowsByDataTypeDrvdSnglBaseTypeIdDataTypeId() {
                return ((IECDataTypeDrvdSnglRow[])(this.GetChildRows(this.Table.ChildRelations["DataTypeDrvdSnglBaseTypeIdDataTypeId"])));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECDataTypeDrvdEnumRow[] GetIECDataTypeDrvdEnumRows() {
                return ((IECDataTypeDrvdEnumRow[])(this.GetChildRows(this.Table.ChildRelations["DataTypeDrvdEnumDataTypeId"])));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECDataTypeDrvdArrayRow[] GetIECDataTypeDrvdArrayRowsByDataTypeDrvdArrayDataTypeId() {
                return ((IECDataTypeDrvdArrayRow[])(this.GetChildRows(this.Table.ChildRelations["DataTypeDrvdArrayDataTypeId"])));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECDataTypeDrvdArrayRow[] GetIECDataTypeDrvdArrayRowsByDataTypeDrvdArrayBaseTypeIdDataTypeId() {
                return ((IECDataTypeDrvdArrayRow[])(this.GetChildRows(this.Table.ChildRelations["DataTypeDrvdArrayBaseTypeIdDataTypeId"])));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECDataTypeDrvdStrctRow[] GetIECDataTypeDrvdStrctRows() {
                return ((IECDataTypeDrvdStrctRow[])(this.GetChildRows(this.Table.ChildRelations["DataTypeDrvdStrctDataTypeId"])));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECDataTypeDrvdStrctRow IECDataTypeDrvdStrctRow {
                get {
                    return ((IECDataTypeDrvdStrctRow)(this.GetParentRow(this.Table.ParentRelations["DataTypeDataTypeStrctIdDataTypeDrvdStrctId"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["DataTypeDataTypeStrctIdDataTypeDrvdStrctId"]);
                }
            }
        }
    }
}
