// The members of the generated BodyImplDs that none of the other slices holds; columns, keys and relations
// are those the existing row classes, InitClass and relation names use.
namespace qualelia.qualeliaLogic.Data.Sql {
    
    
    public partial class BodyImplDs : global::System.Data.DataSet {

        private IECBodyImplTypeDataTable tableIECBodyImplType;

        private IECBodyImplDataTable tableIECBodyImpl;

        private IECElemBodyImplTypePropDataTable tableIECElemBodyImplTypeProp;

        private IECBodyImplStatListDataTable tableIECBodyImplStatList;

        private IECBodyImplFnctChartDataTable tableIECBodyImplFnctChart;

        private IECActQlfrDataTable tableIECActQlfr;

        private IECStepDefDataTable tableIECStepDef;

        private IECActDefDataTable tableIECActDef;

        private IECTrnsDefDataTable tableIECTrnsDef;

        private IECTrnsStepTypeDataTable tableIECTrnsStepType;

        private IECActDeclDataTable tableIECActDecl;

        private IECTrnsStepDataTable tableIECTrnsStep;

        private IECBodyImplInstListDataTable tableIECBodyImplInstList;

        private global::System.Data.DataRelation relationBodyImplBodyImplTypeId;

        private global::System.Data.DataRelation relationElemBodyImplTypePropBodyImplTypeId;

        private global::System.Data.DataRelation relationBodyImplStatListBodyImplId;

        private global::System.Data.DataRelation relationBodyImplFnctChartBodyImplId;

        private global::System.Data.DataRelation relationBodyImplFnctChartInitStepDefIdStepDefId;

        private global::System.Data.DataRelation relationStepDefBodyImplFnctChartId;

        private global::System.Data.DataRelation relationActDefBodyImplFnctChartId;

        private global::System.Data.DataRelation relationTrnsDefBodyImplFnctChartId;

        private global::System.Data.DataRelation relationActDeclActQlfrId;

        private global::System.Data.DataRelation relationActDeclStepDefId;

        private global::System.Data.DataRelation relationActDeclActDefId;

        private global::System.Data.DataRelation relationTrnsStepStepDefId;

        private global::System.Data.DataRelation relationTrnsStepTrnsDefId;

        private global::System.Data.DataRelation relationTrnsStepTrnsStepTypeId;

        private global::System.Data.DataRelation relationBodyImplInstListBodyImplId;

        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public BodyImplDs() {
            this.BeginInit();
            this.InitClass();
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
            this.EndInit();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected BodyImplDs(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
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
                if ((ds.Tables["IECBodyImplType"] != null)) {
                    base.Tables.Add(new IECBodyImplTypeDataTable(ds.Tables["IECBodyImplType"]));
                }
                if ((ds.Tables["IECBodyImpl"] != null)) {
                    base.Tables.Add(new IECBodyImplDataTable(ds.Tables["IECBodyImpl"]));
                }
                if ((ds.Tables["IECElemBodyImplTypeProp"] != null)) {
                    base.Tables.Add(new IECElemBodyImplTypePropDataTable(ds.Tables["IECElemBodyImplTypeProp"]));
                }
                if ((ds.Tables["IECBodyImplStatList"] != null)) {
                    base.Tables.Add(new IECBodyImplStatListDataTable(ds.Tables["IECBodyImplStatList"]));
                }
                if ((ds.Tables["IECBodyImplFnctChart"] != null)) {
                    base.Tables.Add(new IECBodyImplFnctChartDataTable(ds.Tables["IECBodyImplFnctChart"]));
                }
                if ((ds.Tables["IECActQlfr"] != null)) {
                    base.Tables.Add(new IECActQlfrDataTable(ds.Tables["IECActQlfr"]));
                }
                if ((ds.Tables["IECStepDef"] != null)) {
                    base.Tables.Add(new IECStepDefDataTable(ds.Tables["IECStepDef"]));
                }
                if ((ds.Tables["IECActDef"] != null)) {
                    base.Tables.Add(new IECActDefDataTable(ds.Tables["IECActDef"]));
                }
                if ((ds.Tables["IECTrnsDef"] != null)) {
                    base.Tables.Add(new IECTrnsDefDataTable(ds.Tables["IECTrnsDef"]));
                }
                if ((ds.Tables["IECTrnsStepType"] != null)) {
                    base.Tables.Add(new IECTrnsStepTypeDataTable(ds.Tables["IECTrnsStepType"]));
                }
                if ((ds.Tables["IECActDecl"] != null)) {
                    base.Tables.Add(new IECActDeclDataTable(ds.Tables["IECActDecl"]));
                }
                if ((ds.Tables["IECTrnsStep"] != null)) {
                    base.Tables.Add(new IECTrnsStepDataTable(ds.Tables["IECTrnsStep"]));
                }
                if ((ds.Tables["IECBodyImplInstList"] != null)) {
                    base.Tables.Add(new IECBodyImplInstListDataTable(ds.Tables["IECBodyImplInstList"]));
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
        public IECBodyImplTypeDataTable IECBodyImplType {
            get {
                return this.tableIECBodyImplType;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public IECBodyImplDataTable IECBodyImpl {
            get {
                return this.tableIECBodyImpl;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public IECElemBodyImplTypePropDataTable IECElemBodyImplTypeProp {
            get {
                return this.tableIECElemBodyImplTypeProp;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public IECBodyImplStatListDataTable IECBodyImplStatList {
            get {
                return this.tableIECBodyImplStatList;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public IECBodyImplFnctChartDataTable IECBodyImplFnctChart {
            get {
                return this.tableIECBodyImplFnctChart;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public IECActQlfrDataTable IECActQlfr {
            get {
                return this.tableIECActQlfr;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public IECStepDefDataTable IECStepDef {
            get {
                return this.tableIECStepDef;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public IECActDefDataTable IECActDef {
            get {
                return this.tableIECActDef;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public IECTrnsDefDataTable IECTrnsDef {
            get {
                return this.tableIECTrnsDef;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public IECTrnsStepTypeDataTable IECTrnsStepType {
            get {
                return this.tableIECTrnsStepType;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public IECActDeclDataTable IECActDecl {
            get {
                return this.tableIECActDecl;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public IECTrnsStepDataTable IECTrnsStep {
            get {
                return this.tableIECTrnsStep;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public IECBodyImplInstListDataTable IECBodyImplInstList {
            get {
                return this.tableIECBodyImplInstList;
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
            BodyImplDs cln = ((BodyImplDs)(base.Clone()));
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
                if ((ds.Tables["IECBodyImplType"] != null)) {
                    base.Tables.Add(new IECBodyImplTypeDataTable(ds.Tables["IECBodyImplType"]));
                }
                if ((ds.Tables["IECBodyImpl"] != null)) {
                    base.Tables.Add(new IECBodyImplDataTable(ds.Tables["IECBodyImpl"]));
                }
                if ((ds.Tables["IECElemBodyImplTypeProp"] != null)) {
                    base.Tables.Add(new IECElemBodyImplTypePropDataTable(ds.Tables["IECElemBodyImplTypeProp"]));
                }
                if ((ds.Tables["IECBodyImplStatList"] != null)) {
                    base.Tables.Add(new IECBodyImplStatListDataTable(ds.Tables["IECBodyImplStatList"]));
                }
                if ((ds.Tables["IECBodyImplFnctChart"] != null)) {
                    base.Tables.Add(new IECBodyImplFnctChartDataTable(ds.Tables["IECBodyImplFnctChart"]));
                }
                if ((ds.Tables["IECActQlfr"] != null)) {
                    base.Tables.Add(new IECActQlfrDataTable(ds.Tables["IECActQlfr"]));
                }
                if ((ds.Tables["IECStepDef"] != null)) {
                    base.Tables.Add(new IECStepDefDataTable(ds.Tables["IECStepDef"]));
                }
                if ((ds.Tables["IECActDef"] != null)) {
                    base.Tables.Add(new IECActDefDataTable(ds.Tables["IECActDef"]));
                }
                if ((ds.Tables["IECTrnsDef"] != null)) {
                    base.Tables.Add(new IECTrnsDefDataTable(ds.Tables["IECTrnsDef"]));
                }
                if ((ds.Tables["IECTrnsStepType"] != null)) {
                    base.Tables.Add(new IECTrnsStepTypeDataTable(ds.Tables["IECTrnsStepType"]));
                }
                if ((ds.Tables["IECActDecl"] != null)) {
                    base.Tables.Add(new IECActDeclDataTable(ds.Tables["IECActDecl"]));
                }
                if ((ds.Tables["IECTrnsStep"] != null)) {
                    base.Tables.Add(new IECTrnsStepDataTable(ds.Tables["IECTrnsStep"]));
                }
                if ((ds.Tables["IECBodyImplInstList"] != null)) {
                    base.Tables.Add(new IECBodyImplInstListDataTable(ds.Tables["IECBodyImplInstList"]));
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
            this.tableIECBodyImplType = ((IECBodyImplTypeDataTable)(base.Tables["IECBodyImplType"]));
            if ((initTable == true)) {
                if ((this.tableIECBodyImplType != null)) {
                    this.tableIECBodyImplType.InitVars();
                }
            }
            this.tableIECBodyImpl = ((IECBodyImplDataTable)(base.Tables["IECBodyImpl"]));
            if ((initTable == true)) {
                if ((this.tableIECBodyImpl != null)) {
                    this.tableIECBodyImpl.InitVars();
                }
            }
            this.tableIECElemBodyImplTypeProp = ((IECElemBodyImplTypePropDataTable)(base.Tables["IECElemBodyImplTypeProp"]));
            if ((initTable == true)) {
                if ((this.tableIECElemBodyImplTypeProp != null)) {
                    this.tableIECElemBodyImplTypeProp.InitVars();
                }
            }
            this.tableIECBodyImplStatList = ((IECBodyImplStatListDataTable)(base.Tables["IECBodyImplStatList"]));
            if ((initTable == true)) {
                if ((this.tableIECBodyImplStatList != null)) {
                    this.tableIECBodyImplStatList.InitVars();
                }
            }
            this.tableIECBodyImplFnctChart = ((IECBodyImplFnctChartDataTable)(base.Tables["IECBodyImplFnctChart"]));
            if ((initTable == true)) {
                if ((this.tableIECBodyImplFnctChart != null)) {
                    this.tableIECBodyImplFnctChart.InitVars();
                }
            }
            this.tableIECActQlfr = ((IECActQlfrDataTable)(base.Tables["IECActQlfr"]));
            if ((initTable == true)) {
                if ((this.tableIECActQlfr != null)) {
                    this.tableIECActQlfr.InitVars();
                }
            }
            this.tableIECStepDef = ((IECStepDefDataTable)(base.Tables["IECStepDef"]));
            if ((initTable == true)) {
                if ((this.tableIECStepDef != null)) {
                    this.tableIECStepDef.InitVars();
                }
            }
            this.tableIECActDef = ((IECActDefDataTable)(base.Tables["IECActDef"]));
            if ((initTable == true)) {
                if ((this.tableIECActDef != null)) {
                    this.tableIECActDef.InitVars();
                }
            }
            this.tableIECTrnsDef = ((IECTrnsDefDataTable)(base.Tables["IECTrnsDef"]));
            if ((initTable == true)) {
                if ((this.tableIECTrnsDef != null)) {
                    this.tableIECTrnsDef.InitVars();
                }
            }
            this.tableIECTrnsStepType = ((IECTrnsStepTypeDataTable)(base.Tables["IECTrnsStepType"]));
            if ((initTable == true)) {
                if ((this.tableIECTrnsStepType != null)) {
                    this.tableIECTrnsStepType.InitVars();
                }
            }
            this.tableIECActDecl = ((IECActDeclDataTable)(base.Tables["IECActDecl"]));
            if ((initTable == true)) {
                if ((this.tableIECActDecl != null)) {
                    this.tableIECActDecl.InitVars();
                }
            }
            this.tableIECTrnsStep = ((IECTrnsStepDataTable)(base.Tables["IECTrnsStep"]));
            if ((initTable == true)) {
                if ((this.tableIECTrnsStep != null)) {
                    this.tableIECTrnsStep.InitVars();
                }
            }
            this.tableIECBodyImplInstList = ((IECBodyImplInstListDataTable)(base.Tables["IECBodyImplInstList"]));
            if ((initTable == true)) {
                if ((this.tableIECBodyImplInstList != null)) {
                    this.tableIECBodyImplInstList.InitVars();
                }
            }
            this.relationBodyImplBodyImplTypeId = this.Relations["BodyImplBodyImplTypeId"];
            this.relationElemBodyImplTypePropBodyImplTypeId = this.Relations["ElemBodyImplTypePropBodyImplTypeId"];
            this.relationBodyImplStatListBodyImplId = this.Relations["BodyImplStatListBodyImplId"];
            this.relationBodyImplFnctChartBodyImplId = this.Relations["BodyImplFnctChartBodyImplId"];
            this.relationBodyImplFnctChartInitStepDefIdStepDefId = this.Relations["BodyImplFnctChartInitStepDefIdStepDefId"];
            this.relationStepDefBodyImplFnctChartId = this.Relations["StepDefBodyImplFnctChartId"];
            this.relationActDefBodyImplFnctChartId = this.Relations["ActDefBodyImplFnctChartId"];
            this.relationTrnsDefBodyImplFnctChartId = this.Relations["TrnsDefBodyImplFnctChartId"];
            this.relationActDeclActQlfrId = this.Relations["ActDeclActQlfrId"];
            this.relationActDeclStepDefId = this.Relations["ActDeclStepDefId"];
            this.relationActDeclActDefId = this.Relations["ActDeclActDefId"];
            this.relationTrnsStepStepDefId = this.Relations["TrnsStepStepDefId"];
            this.relationTrnsStepTrnsDefId = this.Relations["TrnsStepTrnsDefId"];
            this.relationTrnsStepTrnsStepTypeId = this.Relations["TrnsStepTrnsStepTypeId"];
            this.relationBodyImplInstListBodyImplId = this.Relations["BodyImplInstListBodyImplId"];
        }

        public partial class IECBodyImplTypeDataTable {

            public event IECBodyImplTypeRowChangeEventHandler IECBodyImplTypeRowDeleting;

            public event IECBodyImplTypeRowChangeEventHandler IECBodyImplTypeRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddIECBodyImplTypeRow(IECBodyImplTypeRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECBodyImplTypeRow FindByBodyImplTypeId(int BodyImplTypeId) {
                return ((IECBodyImplTypeRow)(this.Rows.Find(new object[] {
                            BodyImplTypeId})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                IECBodyImplTypeDataTable cln = ((IECBodyImplTypeDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new IECBodyImplTypeDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnBodyImplTypeId = base.Columns["BodyImplTypeId"];
                this.columnTypeName = base.Columns["TypeName"];
                this.columnDescription = base.Columns["Description"];
                this.columnImplemented = base.Columns["Implemented"];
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
                this.columnBodyImplTypeId = new global::System.Data.DataColumn("BodyImplTypeId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBodyImplTypeId);
                this.columnTypeName = new global::System.Data.DataColumn("TypeName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTypeName);
                this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.columnImplemented = new global::System.Data.DataColumn("Implemented", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnImplemented);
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
                this.Constraints.Add(new global::System.Data.UniqueConstraint("BodyImplTypePKey", new global::System.Data.DataColumn[] {
                                this.columnBodyImplTypeId}, true));
                this.columnBodyImplTypeId.AutoIncrement = true;
                this.columnBodyImplTypeId.AutoIncrementSeed = 1;
                this.columnBodyImplTypeId.AllowDBNull = false;
                this.columnBodyImplTypeId.ReadOnly = true;
                this.columnBodyImplTypeId.Unique = true;
                this.columnTypeName.AllowDBNull = false;
                this.columnImplemented.AllowDBNull = false;
                this.columnRowVer.ReadOnly = true;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECBodyImplTypeRow NewIECBodyImplTypeRow() {
                return ((IECBodyImplTypeRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new IECBodyImplTypeRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(IECBodyImplTypeRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.IECBodyImplTypeRowChanged != null)) {
                    this.IECBodyImplTypeRowChanged(this, new IECBodyImplTypeRowChangeEvent(((IECBodyImplTypeRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.IECBodyImplTypeRowChanging != null)) {
                    this.IECBodyImplTypeRowChanging(this, new IECBodyImplTypeRowChangeEvent(((IECBodyImplTypeRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.IECBodyImplTypeRowDeleted != null)) {
                    this.IECBodyImplTypeRowDeleted(this, new IECBodyImplTypeRowChangeEvent(((IECBodyImplTypeRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.IECBodyImplTypeRowDeleting != null)) {
                    this.IECBodyImplTypeRowDeleting(this, new IECBodyImplTypeRowChangeEvent(((IECBodyImplTypeRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveIECBodyImplTypeRow(IECBodyImplTypeRow row) {
                this.Rows.Remove(row);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class IECBodyImplDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnBodyImplId;

            private global::System.Data.DataColumn columnParentElemId;

            private global::System.Data.DataColumn columnParentId;

            private global::System.Data.DataColumn columnBodyImplTypeId;

            private global::System.Data.DataColumn columnDateCreated;

            private global::System.Data.DataColumn columnWsIdCreated;

            private global::System.Data.DataColumn columnDateModified;

            private global::System.Data.DataColumn columnWsIdModified;

            private global::System.Data.DataColumn columnDateLocked;

            private global::System.Data.DataColumn columnWsIdLocked;

            private global::System.Data.DataColumn columnRowVer;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECBodyImplDataTable() {
                this.TableName = "IECBodyImpl";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal IECBodyImplDataTable(global::System.Data.DataTable table) {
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
            protected IECBodyImplDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BodyImplIdColumn {
                get {
                    return this.columnBodyImplId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ParentElemIdColumn {
                get {
                    return this.columnParentElemId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ParentIdColumn {
                get {
                    return this.columnParentId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BodyImplTypeIdColumn {
                get {
                    return this.columnBodyImplTypeId;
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
            public IECBodyImplRow this[int index] {
                get {
                    return ((IECBodyImplRow)(this.Rows[index]));
                }
            }

            public event IECBodyImplRowChangeEventHandler IECBodyImplRowChanging;

            public event IECBodyImplRowChangeEventHandler IECBodyImplRowChanged;

            public event IECBodyImplRowChangeEventHandler IECBodyImplRowDeleting;

            public event IECBodyImplRowChangeEventHandler IECBodyImplRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddIECBodyImplRow(IECBodyImplRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECBodyImplRow FindByBodyImplId(int BodyImplId) {
                return ((IECBodyImplRow)(this.Rows.Find(new object[] {
                            BodyImplId})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                IECBodyImplDataTable cln = ((IECBodyImplDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new IECBodyImplDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnBodyImplId = base.Columns["BodyImplId"];
                this.columnParentElemId = base.Columns["ParentElemId"];
                this.columnParentId = base.Columns["ParentId"];
                this.columnBodyImplTypeId = base.Columns["BodyImplTypeId"];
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
                this.columnBodyImplId = new global::System.Data.DataColumn("BodyImplId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBodyImplId);
                this.columnParentElemId = new global::System.Data.DataColumn("ParentElemId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnParentElemId);
                this.columnParentId = new global::System.Data.DataColumn("ParentId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnParentId);
                this.columnBodyImplTypeId = new global::System.Data.DataColumn("BodyImplTypeId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBodyImplTypeId);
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
                this.Constraints.Add(new global::System.Data.UniqueConstraint("BodyImplPKey", new global::System.Data.DataColumn[] {
                                this.columnBodyImplId}, true));
                this.columnBodyImplId.AutoIncrement = true;
                this.columnBodyImplId.AutoIncrementSeed = 1;
                this.columnBodyImplId.AllowDBNull = false;
                this.columnBodyImplId.ReadOnly = true;
                this.columnBodyImplId.Unique = true;
                this.columnParentElemId.AllowDBNull = false;
                this.columnParentId.AllowDBNull = false;
                this.columnBodyImplTypeId.AllowDBNull = false;
                this.columnRowVer.ReadOnly = true;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECBodyImplRow NewIECBodyImplRow() {
                return ((IECBodyImplRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new IECBodyImplRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(IECBodyImplRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.IECBodyImplRowChanged != null)) {
                    this.IECBodyImplRowChanged(this, new IECBodyImplRowChangeEvent(((IECBodyImplRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.IECBodyImplRowChanging != null)) {
                    this.IECBodyImplRowChanging(this, new IECBodyImplRowChangeEvent(((IECBodyImplRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.IECBodyImplRowDeleted != null)) {
                    this.IECBodyImplRowDeleted(this, new IECBodyImplRowChangeEvent(((IECBodyImplRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.IECBodyImplRowDeleting != null)) {
                    this.IECBodyImplRowDeleting(this, new IECBodyImplRowChangeEvent(((IECBodyImplRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveIECBodyImplRow(IECBodyImplRow row) {
                this.Rows.Remove(row);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class IECElemBodyImplTypePropDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnElemBodyImplTypePropId;

            private global::System.Data.DataColumn columnElemId;

            private global::System.Data.DataColumn columnBodyImplTypeId;

            private global::System.Data.DataColumn columnEnabled;

            private global::System.Data.DataColumn columnDateCreated;

            private global::System.Data.DataColumn columnWsIdCreated;

            private global::System.Data.DataColumn columnDateModified;

            private global::System.Data.DataColumn columnWsIdModified;

            private global::System.Data.DataColumn columnDateLocked;

            private global::System.Data.DataColumn columnWsIdLocked;

            private global::System.Data.DataColumn columnRowVer;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECElemBodyImplTypePropDataTable() {
                this.TableName = "IECElemBodyImplTypeProp";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal IECElemBodyImplTypePropDataTable(global::System.Data.DataTable table) {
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
            protected IECElemBodyImplTypePropDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ElemBodyImplTypePropIdColumn {
                get {
                    return this.columnElemBodyImplTypePropId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ElemIdColumn {
                get {
                    return this.columnElemId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BodyImplTypeIdColumn {
                get {
                    return this.columnBodyImplTypeId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EnabledColumn {
                get {
                    return this.columnEnabled;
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
            public IECElemBodyImplTypePropRow this[int index] {
                get {
                    return ((IECElemBodyImplTypePropRow)(this.Rows[index]));
                }
            }

            public event IECElemBodyImplTypePropRowChangeEventHandler IECElemBodyImplTypePropRowChanging;

            public event IECElemBodyImplTypePropRowChangeEventHandler IECElemBodyImplTypePropRowChanged;

            public event IECElemBodyImplTypePropRowChangeEventHandler IECElemBodyImplTypePropRowDeleting;

            public event IECElemBodyImplTypePropRowChangeEventHandler IECElemBodyImplTypePropRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddIECElemBodyImplTypePropRow(IECElemBodyImplTypePropRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECElemBodyImplTypePropRow FindByElemBodyImplTypePropId(int ElemBodyImplTypePropId) {
                return ((IECElemBodyImplTypePropRow)(this.Rows.Find(new object[] {
                            ElemBodyImplTypePropId})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                IECElemBodyImplTypePropDataTable cln = ((IECElemBodyImplTypePropDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new IECElemBodyImplTypePropDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnElemBodyImplTypePropId = base.Columns["ElemBodyImplTypePropId"];
                this.columnElemId = base.Columns["ElemId"];
                this.columnBodyImplTypeId = base.Columns["BodyImplTypeId"];
                this.columnEnabled = base.Columns["Enabled"];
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
                this.columnElemBodyImplTypePropId = new global::System.Data.DataColumn("ElemBodyImplTypePropId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnElemBodyImplTypePropId);
                this.columnElemId = new global::System.Data.DataColumn("ElemId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnElemId);
                this.columnBodyImplTypeId = new global::System.Data.DataColumn("BodyImplTypeId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBodyImplTypeId);
                this.columnEnabled = new global::System.Data.DataColumn("Enabled", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEnabled);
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
                this.Constraints.Add(new global::System.Data.UniqueConstraint("ElemBodyImplTypePropPKey", new global::System.Data.DataColumn[] {
                                this.columnElemBodyImplTypePropId}, true));
                this.columnElemBodyImplTypePropId.AutoIncrement = true;
                this.columnElemBodyImplTypePropId.AutoIncrementSeed = 1;
                this.columnElemBodyImplTypePropId.AllowDBNull = false;
                this.columnElemBodyImplTypePropId.ReadOnly = true;
                this.columnElemBodyImplTypePropId.Unique = true;
                this.columnElemId.AllowDBNull = false;
                this.columnBodyImplTypeId.AllowDBNull = false;
                this.columnEnabled.AllowDBNull = false;
                this.columnRowVer.ReadOnly = true;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECElemBodyImplTypePropRow NewIECElemBodyImplTypePropRow() {
                return ((IECElemBodyImplTypePropRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new IECElemBodyImplTypePropRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(IECElemBodyImplTypePropRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.IECElemBodyImplTypePropRowChanged != null)) {
                    this.IECElemBodyImplTypePropRowChanged(this, new IECElemBodyImplTypePropRowChangeEvent(((IECElemBodyImplTypePropRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.IECElemBodyImplTypePropRowChanging != null)) {
                    this.IECElemBodyImplTypePropRowChanging(this, new IECElemBodyImplTypePropRowChangeEvent(((IECElemBodyImplTypePropRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.IECElemBodyImplTypePropRowDeleted != null)) {
                    this.IECElemBodyImplTypePropRowDeleted(this, new IECElemBodyImplTypePropRowChangeEvent(((IECElemBodyImplTypePropRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.IECElemBodyImplTypePropRowDeleting != null)) {
                    this.IECElemBodyImplTypePropRowDeleting(this, new IECElemBodyImplTypePropRowChangeEvent(((IECElemBodyImplTypePropRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveIECElemBodyImplTypePropRow(IECElemBodyImplTypePropRow row) {
                this.Rows.Remove(row);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class IECBodyImplStatListDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnBodyImplStatListId;

            private global::System.Data.DataColumn columnBodyImplId;

            private global::System.Data.DataColumn columnBodyText;

            private global::System.Data.DataColumn columnDescription;

            private global::System.Data.DataColumn columnDateCreated;

            private global::System.Data.DataColumn columnWsIdCreated;

            private global::System.Data.DataColumn columnDateModified;

            private global::System.Data.DataColumn columnWsIdModified;

            private global::System.Data.DataColumn columnDateLocked;

            private global::System.Data.DataColumn columnWsIdLocked;

            private global::System.Data.DataColumn columnRowVer;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECBodyImplStatListDataTable() {
                this.TableName = "IECBodyImplStatList";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal IECBodyImplStatListDataTable(global::System.Data.DataTable table) {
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
            protected IECBodyImplStatListDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BodyImplStatListIdColumn {
                get {
                    return this.columnBodyImplStatListId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BodyImplIdColumn {
                get {
                    return this.columnBodyImplId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BodyTextColumn {
                get {
                    return this.columnBodyText;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DescriptionColumn {
                get {
                    return this.columnDescription;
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
            public IECBodyImplStatListRow this[int index] {
                get {
                    return ((IECBodyImplStatListRow)(this.Rows[index]));
                }
            }

            public event IECBodyImplStatListRowChangeEventHandler IECBodyImplStatListRowChanging;

            public event IECBodyImplStatListRowChangeEventHandler IECBodyImplStatListRowChanged;

            public event IECBodyImplStatListRowChangeEventHandler IECBodyImplStatListRowDeleting;

            public event IECBodyImplStatListRowChangeEventHandler IECBodyImplStatListRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddIECBodyImplStatListRow(IECBodyImplStatListRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECBodyImplStatListRow FindByBodyImplStatListId(int BodyImplStatListId) {
                return ((IECBodyImplStatListRow)(this.Rows.Find(new object[] {
                            BodyImplStatListId})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                IECBodyImplStatListDataTable cln = ((IECBodyImplStatListDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new IECBodyImplStatListDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnBodyImplStatListId = base.Columns["BodyImplStatListId"];
                this.columnBodyImplId = base.Columns["BodyImplId"];
                this.columnBodyText = base.Columns["BodyText"];
                this.columnDescription = base.Columns["Description"];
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
                this.columnBodyImplStatListId = new global::System.Data.DataColumn("BodyImplStatListId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBodyImplStatListId);
                this.columnBodyImplId = new global::System.Data.DataColumn("BodyImplId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBodyImplId);
                this.columnBodyText = new global::System.Data.DataColumn("BodyText", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBodyText);
                this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescription);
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
                this.Constraints.Add(new global::System.Data.UniqueConstraint("BodyImplStatListPKey", new global::System.Data.DataColumn[] {
                                this.columnBodyImplStatListId}, true));
                this.columnBodyImplStatListId.AutoIncrement = true;
                this.columnBodyImplStatListId.AutoIncrementSeed = 1;
                this.columnBodyImplStatListId.AllowDBNull = false;
                this.columnBodyImplStatListId.ReadOnly = true;
                this.columnBodyImplStatListId.Unique = true;
                this.columnBodyImplId.AllowDBNull = false;
                this.columnRowVer.ReadOnly = true;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECBodyImplStatListRow NewIECBodyImplStatListRow() {
                return ((IECBodyImplStatListRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new IECBodyImplStatListRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(IECBodyImplStatListRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.IECBodyImplStatListRowChanged != null)) {
                    this.IECBodyImplStatListRowChanged(this, new IECBodyImplStatListRowChangeEvent(((IECBodyImplStatListRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.IECBodyImplStatListRowChanging != null)) {
                    this.IECBodyImplStatListRowChanging(this, new IECBodyImplStatListRowChangeEvent(((IECBodyImplStatListRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.IECBodyImplStatListRowDeleted != null)) {
                    this.IECBodyImplStatListRowDeleted(this, new IECBodyImplStatListRowChangeEvent(((IECBodyImplStatListRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.IECBodyImplStatListRowDeleting != null)) {
                    this.IECBodyImplStatListRowDeleting(this, new IECBodyImplStatListRowChangeEvent(((IECBodyImplStatListRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveIECBodyImplStatListRow(IECBodyImplStatListRow row) {
                this.Rows.Remove(row);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class IECBodyImplFnctChartDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnBodyImplFnctChartId;

            private global::System.Data.DataColumn columnBodyImplId;

            private global::System.Data.DataColumn columnInitStepDefId;

            private global::System.Data.DataColumn columnDescription;

            private global::System.Data.DataColumn columnDateCreated;

            private global::System.Data.DataColumn columnWsIdCreated;

            private global::System.Data.DataColumn columnDateModified;

            private global::System.Data.DataColumn columnWsIdModified;

            private global::System.Data.DataColumn columnDateLocked;

            private global::System.Data.DataColumn columnWsIdLocked;

            private global::System.Data.DataColumn columnRowVer;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECBodyImplFnctChartDataTable() {
                this.TableName = "IECBodyImplFnctChart";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal IECBodyImplFnctChartDataTable(global::System.Data.DataTable table) {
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
            protected IECBodyImplFnctChartDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BodyImplFnctChartIdColumn {
                get {
                    return this.columnBodyImplFnctChartId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BodyImplIdColumn {
                get {
                    return this.columnBodyImplId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InitStepDefIdColumn {
                get {
                    return this.columnInitStepDefId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DescriptionColumn {
                get {
                    return this.columnDescription;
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
            public IECBodyImplFnctChartRow this[int index] {
                get {
                    return ((IECBodyImplFnctChartRow)(this.Rows[index]));
                }
            }

            public event IECBodyImplFnctChartRowChangeEventHandler IECBodyImplFnctChartRowChanging;

            public event IECBodyImplFnctChartRowChangeEventHandler IECBodyImplFnctChartRowChanged;

            public event IECBodyImplFnctChartRowChangeEventHandler IECBodyImplFnctChartRowDeleting;

            public event IECBodyImplFnctChartRowChangeEventHandler IECBodyImplFnctChartRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddIECBodyImplFnctChartRow(IECBodyImplFnctChartRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECBodyImplFnctChartRow FindByBodyImplFnctChartId(int BodyImplFnctChartId) {
                return ((IECBodyImplFnctChartRow)(this.Rows.Find(new object[] {
                            BodyImplFnctChartId})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                IECBodyImplFnctChartDataTable cln = ((IECBodyImplFnctChartDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new IECBodyImplFnctChartDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnBodyImplFnctChartId = base.Columns["BodyImplFnctChartId"];
                this.columnBodyImplId = base.Columns["BodyImplId"];
                this.columnInitStepDefId = base.Columns["InitStepDefId"];
                this.columnDescription = base.Columns["Description"];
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
                this.columnBodyImplFnctChartId = new global::System.Data.DataColumn("BodyImplFnctChartId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBodyImplFnctChartId);
                this.columnBodyImplId = new global::System.Data.DataColumn("BodyImplId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBodyImplId);
                this.columnInitStepDefId = new global::System.Data.DataColumn("InitStepDefId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInitStepDefId);
                this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescription);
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
                this.Constraints.Add(new global::System.Data.UniqueConstraint("BodyImplFnctChartPKey", new global::System.Data.DataColumn[] {
                                this.columnBodyImplFnctChartId}, true));
                this.columnBodyImplFnctChartId.AutoIncrement = true;
                this.columnBodyImplFnctChartId.AutoIncrementSeed = 1;
                this.columnBodyImplFnctChartId.AllowDBNull = false;
                this.columnBodyImplFnctChartId.ReadOnly = true;
                this.columnBodyImplFnctChartId.Unique = true;
                this.columnBodyImplId.AllowDBNull = false;
                this.columnInitStepDefId.AllowDBNull = false;
                this.columnRowVer.ReadOnly = true;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECBodyImplFnctChartRow NewIECBodyImplFnctChartRow() {
                return ((IECBodyImplFnctChartRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new IECBodyImplFnctChartRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(IECBodyImplFnctChartRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.IECBodyImplFnctChartRowChanged != null)) {
                    this.IECBodyImplFnctChartRowChanged(this, new IECBodyImplFnctChartRowChangeEvent(((IECBodyImplFnctChartRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.IECBodyImplFnctChartRowChanging != null)) {
                    this.IECBodyImplFnctChartRowChanging(this, new IECBodyImplFnctChartRowChangeEvent(((IECBodyImplFnctChartRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.IECBodyImplFnctChartRowDeleted != null)) {
                    this.IECBodyImplFnctChartRowDeleted(this, new IECBodyImplFnctChartRowChangeEvent(((IECBodyImplFnctChartRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.IECBodyImplFnctChartRowDeleting != null)) {
                    this.IECBodyImplFnctChartRowDeleting(this, new IECBodyImplFnctChartRowChangeEvent(((IECBodyImplFnctChartRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveIECBodyImplFnctChartRow(IECBodyImplFnctChartRow row) {
                this.Rows.Remove(row);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class IECActQlfrDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnActQlfrId;

            private global::System.Data.DataColumn columnQflrName;

            private global::System.Data.DataColumn columnDescription;

            private global::System.Data.DataColumn columnTimed;

            private global::System.Data.DataColumn columnDateCreated;

            private global::System.Data.DataColumn columnWsIdCreated;

            private global::System.Data.DataColumn columnDateModified;

            private global::System.Data.DataColumn columnWsIdModified;

            private global::System.Data.DataColumn columnDateLocked;

            private global::System.Data.DataColumn columnWsIdLocked;

            private global::System.Data.DataColumn columnRowVer;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECActQlfrDataTable() {
                this.TableName = "IECActQlfr";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal IECActQlfrDataTable(global::System.Data.DataTable table) {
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
            protected IECActQlfrDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ActQlfrIdColumn {
                get {
                    return this.columnActQlfrId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn QflrNameColumn {
                get {
                    return this.columnQflrName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DescriptionColumn {
                get {
                    return this.columnDescription;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TimedColumn {
                get {
                    return this.columnTimed;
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
            public IECActQlfrRow this[int index] {
                get {
                    return ((IECActQlfrRow)(this.Rows[index]));
                }
            }

            public event IECActQlfrRowChangeEventHandler IECActQlfrRowChanging;

            public event IECActQlfrRowChangeEventHandler IECActQlfrRowChanged;

            public event IECActQlfrRowChangeEventHandler IECActQlfrRowDeleting;

            public event IECActQlfrRowChangeEventHandler IECActQlfrRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddIECActQlfrRow(IECActQlfrRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECActQlfrRow FindByActQlfrId(int ActQlfrId) {
                return ((IECActQlfrRow)(this.Rows.Find(new object[] {
                            ActQlfrId})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                IECActQlfrDataTable cln = ((IECActQlfrDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new IECActQlfrDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnActQlfrId = base.Columns["ActQlfrId"];
                this.columnQflrName = base.Columns["QflrName"];
                this.columnDescription = base.Columns["Description"];
                this.columnTimed = base.Columns["Timed"];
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
                this.columnActQlfrId = new global::System.Data.DataColumn("ActQlfrId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnActQlfrId);
                this.columnQflrName = new global::System.Data.DataColumn("QflrName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQflrName);
                this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.columnTimed = new global::System.Data.DataColumn("Timed", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTimed);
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
                this.Constraints.Add(new global::System.Data.UniqueConstraint("ActQlfrPKey", new global::System.Data.DataColumn[] {
                                this.columnActQlfrId}, true));
                this.columnActQlfrId.AutoIncrement = true;
                this.columnActQlfrId.AutoIncrementSeed = 1;
                this.columnActQlfrId.AllowDBNull = false;
                this.columnActQlfrId.ReadOnly = true;
                this.columnActQlfrId.Unique = true;
                this.columnQflrName.AllowDBNull = false;
                this.columnTimed.AllowDBNull = false;
                this.columnRowVer.ReadOnly = true;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECActQlfrRow NewIECActQlfrRow() {
                return ((IECActQlfrRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new IECActQlfrRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(IECActQlfrRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.IECActQlfrRowChanged != null)) {
                    this.IECActQlfrRowChanged(this, new IECActQlfrRowChangeEvent(((IECActQlfrRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.IECActQlfrRowChanging != null)) {
                    this.IECActQlfrRowChanging(this, new IECActQlfrRowChangeEvent(((IECActQlfrRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.IECActQlfrRowDeleted != null)) {
                    this.IECActQlfrRowDeleted(this, new IECActQlfrRowChangeEvent(((IECActQlfrRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.IECActQlfrRowDeleting != null)) {
                    this.IECActQlfrRowDeleting(this, new IECActQlfrRowChangeEvent(((IECActQlfrRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveIECActQlfrRow(IECActQlfrRow row) {
                this.Rows.Remove(row);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class IECStepDefDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnStepDefId;

            private global::System.Data.DataColumn columnBodyImplFnctChartId;

            private global::System.Data.DataColumn columnStepName;

            private global::System.Data.DataColumn columnDescription;

            private global::System.Data.DataColumn columnDateCreated;

            private global::System.Data.DataColumn columnWsIdCreated;

            private global::System.Data.DataColumn columnDateModified;

            private global::System.Data.DataColumn columnWsIdModified;

            private global::System.Data.DataColumn columnDateLocked;

            private global::System.Data.DataColumn columnWsIdLocked;

            private global::System.Data.DataColumn columnRowVer;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECStepDefDataTable() {
                this.TableName = "IECStepDef";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal IECStepDefDataTable(global::System.Data.DataTable table) {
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
            protected IECStepDefDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StepDefIdColumn {
                get {
                    return this.columnStepDefId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BodyImplFnctChartIdColumn {
                get {
                    return this.columnBodyImplFnctChartId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StepNameColumn {
                get {
                    return this.columnStepName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DescriptionColumn {
                get {
                    return this.columnDescription;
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
            public IECStepDefRow this[int index] {
                get {
                    return ((IECStepDefRow)(this.Rows[index]));
                }
            }

            public event IECStepDefRowChangeEventHandler IECStepDefRowChanging;

            public event IECStepDefRowChangeEventHandler IECStepDefRowChanged;

            public event IECStepDefRowChangeEventHandler IECStepDefRowDeleting;

            public event IECStepDefRowChangeEventHandler IECStepDefRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddIECStepDefRow(IECStepDefRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECStepDefRow FindByStepDefId(int StepDefId) {
                return ((IECStepDefRow)(this.Rows.Find(new object[] {
                            StepDefId})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                IECStepDefDataTable cln = ((IECStepDefDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new IECStepDefDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnStepDefId = base.Columns["StepDefId"];
                this.columnBodyImplFnctChartId = base.Columns["BodyImplFnctChartId"];
                this.columnStepName = base.Columns["StepName"];
                this.columnDescription = base.Columns["Description"];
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
                this.columnStepDefId = new global::System.Data.DataColumn("StepDefId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStepDefId);
                this.columnBodyImplFnctChartId = new global::System.Data.DataColumn("BodyImplFnctChartId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBodyImplFnctChartId);
                this.columnStepName = new global::System.Data.DataColumn("StepName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStepName);
                this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescription);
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
                this.Constraints.Add(new global::System.Data.UniqueConstraint("StepDefPKey", new global::System.Data.DataColumn[] {
                                this.columnStepDefId}, true));
                this.columnStepDefId.AutoIncrement = true;
                this.columnStepDefId.AutoIncrementSeed = 1;
                this.columnStepDefId.AllowDBNull = false;
                this.columnStepDefId.ReadOnly = true;
                this.columnStepDefId.Unique = true;
                this.columnBodyImplFnctChartId.AllowDBNull = false;
                this.columnStepName.AllowDBNull = false;
                this.columnRowVer.ReadOnly = true;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECStepDefRow NewIECStepDefRow() {
                return ((IECStepDefRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new IECStepDefRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(IECStepDefRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.IECStepDefRowChanged != null)) {
                    this.IECStepDefRowChanged(this, new IECStepDefRowChangeEvent(((IECStepDefRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.IECStepDefRowChanging != null)) {
                    this.IECStepDefRowChanging(this, new IECStepDefRowChangeEvent(((IECStepDefRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.IECStepDefRowDeleted != null)) {
                    this.IECStepDefRowDeleted(this, new IECStepDefRowChangeEvent(((IECStepDefRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.IECStepDefRowDeleting != null)) {
                    this.IECStepDefRowDeleting(this, new IECStepDefRowChangeEvent(((IECStepDefRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveIECStepDefRow(IECStepDefRow row) {
                this.Rows.Remove(row);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class IECActDefDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnActDefId;

            private global::System.Data.DataColumn columnBodyImplFnctChartId;

            private global::System.Data.DataColumn columnActName;

            private global::System.Data.DataColumn columnDescription;

            private global::System.Data.DataColumn columnDateCreated;

            private global::System.Data.DataColumn columnWsIdCreated;

            private global::System.Data.DataColumn columnDateModified;

            private global::System.Data.DataColumn columnWsIdModified;

            private global::System.Data.DataColumn columnDateLocked;

            private global::System.Data.DataColumn columnWsIdLocked;

            private global::System.Data.DataColumn columnRowVer;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECActDefDataTable() {
                this.TableName = "IECActDef";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal IECActDefDataTable(global::System.Data.DataTable table) {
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
            protected IECActDefDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ActDefIdColumn {
                get {
                    return this.columnActDefId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BodyImplFnctChartIdColumn {
                get {
                    return this.columnBodyImplFnctChartId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ActNameColumn {
                get {
                    return this.columnActName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DescriptionColumn {
                get {
                    return this.columnDescription;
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
            public IECActDefRow this[int index] {
                get {
                    return ((IECActDefRow)(this.Rows[index]));
                }
            }

            public event IECActDefRowChangeEventHandler IECActDefRowChanging;

            public event IECActDefRowChangeEventHandler IECActDefRowChanged;

            public event IECActDefRowChangeEventHandler IECActDefRowDeleting;

            public event IECActDefRowChangeEventHandler IECActDefRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddIECActDefRow(IECActDefRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECActDefRow FindByActDefId(int ActDefId) {
                return ((IECActDefRow)(this.Rows.Find(new object[] {
                            ActDefId})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                IECActDefDataTable cln = ((IECActDefDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new IECActDefDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnActDefId = base.Columns["ActDefId"];
                this.columnBodyImplFnctChartId = base.Columns["BodyImplFnctChartId"];
                this.columnActName = base.Columns["ActName"];
                this.columnDescription = base.Columns["Description"];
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
                this.columnActDefId = new global::System.Data.DataColumn("ActDefId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnActDefId);
                this.columnBodyImplFnctChartId = new global::System.Data.DataColumn("BodyImplFnctChartId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBodyImplFnctChartId);
                this.columnActName = new global::System.Data.DataColumn("ActName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnActName);
                this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescription);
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
                this.Constraints.Add(new global::System.Data.UniqueConstraint("ActDefPKey", new global::System.Data.DataColumn[] {
                                this.columnActDefId}, true));
                this.columnActDefId.AutoIncrement = true;
                this.columnActDefId.AutoIncrementSeed = 1;
                this.columnActDefId.AllowDBNull = false;
                this.columnActDefId.ReadOnly = true;
                this.columnActDefId.Unique = true;
                this.columnBodyImplFnctChartId.AllowDBNull = false;
                this.columnActName.AllowDBNull = false;
                this.columnRowVer.ReadOnly = true;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECActDefRow NewIECActDefRow() {
                return ((IECActDefRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new IECActDefRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(IECActDefRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.IECActDefRowChanged != null)) {
                    this.IECActDefRowChanged(this, new IECActDefRowChangeEvent(((IECActDefRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.IECActDefRowChanging != null)) {
                    this.IECActDefRowChanging(this, new IECActDefRowChangeEvent(((IECActDefRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.IECActDefRowDeleted != null)) {
                    this.IECActDefRowDeleted(this, new IECActDefRowChangeEvent(((IECActDefRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.IECActDefRowDeleting != null)) {
                    this.IECActDefRowDeleting(this, new IECActDefRowChangeEvent(((IECActDefRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveIECActDefRow(IECActDefRow row) {
                this.Rows.Remove(row);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class IECTrnsDefDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnTrnsDefId;

            private global::System.Data.DataColumn columnBodyImplFnctChartId;

            private global::System.Data.DataColumn columnTrnsName;

            private global::System.Data.DataColumn columnDescription;

            private global::System.Data.DataColumn columnPriority;

            private global::System.Data.DataColumn columnCondition;

            private global::System.Data.DataColumn columnDateCreated;

            private global::System.Data.DataColumn columnWsIdCreated;

            private global::System.Data.DataColumn columnDateModified;

            private global::System.Data.DataColumn columnWsIdModified;

            private global::System.Data.DataColumn columnDateLocked;

            private global::System.Data.DataColumn columnWsIdLocked;

            private global::System.Data.DataColumn columnRowVer;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECTrnsDefDataTable() {
                this.TableName = "IECTrnsDef";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal IECTrnsDefDataTable(global::System.Data.DataTable table) {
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
            protected IECTrnsDefDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TrnsDefIdColumn {
                get {
                    return this.columnTrnsDefId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BodyImplFnctChartIdColumn {
                get {
                    return this.columnBodyImplFnctChartId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TrnsNameColumn {
                get {
                    return this.columnTrnsName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DescriptionColumn {
                get {
                    return this.columnDescription;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PriorityColumn {
                get {
                    return this.columnPriority;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ConditionColumn {
                get {
                    return this.columnCondition;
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
            public IECTrnsDefRow this[int index] {
                get {
                    return ((IECTrnsDefRow)(this.Rows[index]));
                }
            }

            public event IECTrnsDefRowChangeEventHandler IECTrnsDefRowChanging;

            public event IECTrnsDefRowChangeEventHandler IECTrnsDefRowChanged;

            public event IECTrnsDefRowChangeEventHandler IECTrnsDefRowDeleting;

            public event IECTrnsDefRowChangeEventHandler IECTrnsDefRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddIECTrnsDefRow(IECTrnsDefRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECTrnsDefRow FindByTrnsDefId(int TrnsDefId) {
                return ((IECTrnsDefRow)(this.Rows.Find(new object[] {
                            TrnsDefId})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                IECTrnsDefDataTable cln = ((IECTrnsDefDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new IECTrnsDefDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnTrnsDefId = base.Columns["TrnsDefId"];
                this.columnBodyImplFnctChartId = base.Columns["BodyImplFnctChartId"];
                this.columnTrnsName = base.Columns["TrnsName"];
                this.columnDescription = base.Columns["Description"];
                this.columnPriority = base.Columns["Priority"];
                this.columnCondition = base.Columns["Condition"];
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
                this.columnTrnsDefId = new global::System.Data.DataColumn("TrnsDefId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTrnsDefId);
                this.columnBodyImplFnctChartId = new global::System.Data.DataColumn("BodyImplFnctChartId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBodyImplFnctChartId);
                this.columnTrnsName = new global::System.Data.DataColumn("TrnsName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTrnsName);
                this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.columnPriority = new global::System.Data.DataColumn("Priority", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPriority);
                this.columnCondition = new global::System.Data.DataColumn("Condition", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCondition);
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
                this.Constraints.Add(new global::System.Data.UniqueConstraint("TrnsDefPKey", new global::System.Data.DataColumn[] {
                                this.columnTrnsDefId}, true));
                this.columnTrnsDefId.AutoIncrement = true;
                this.columnTrnsDefId.AutoIncrementSeed = 1;
                this.columnTrnsDefId.AllowDBNull = false;
                this.columnTrnsDefId.ReadOnly = true;
                this.columnTrnsDefId.Unique = true;
                this.columnBodyImplFnctChartId.AllowDBNull = false;
                this.columnTrnsName.AllowDBNull = false;
                this.columnCondition.AllowDBNull = false;
                this.columnRowVer.ReadOnly = true;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECTrnsDefRow NewIECTrnsDefRow() {
                return ((IECTrnsDefRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new IECTrnsDefRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(IECTrnsDefRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.IECTrnsDefRowChanged != null)) {
                    this.IECTrnsDefRowChanged(this, new IECTrnsDefRowChangeEvent(((IECTrnsDefRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.IECTrnsDefRowChanging != null)) {
                    this.IECTrnsDefRowChanging(this, new IECTrnsDefRowChangeEvent(((IECTrnsDefRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.IECTrnsDefRowDeleted != null)) {
                    this.IECTrnsDefRowDeleted(this, new IECTrnsDefRowChangeEvent(((IECTrnsDefRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.IECTrnsDefRowDeleting != null)) {
                    this.IECTrnsDefRowDeleting(this, new IECTrnsDefRowChangeEvent(((IECTrnsDefRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveIECTrnsDefRow(IECTrnsDefRow row) {
                this.Rows.Remove(row);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class IECTrnsStepTypeDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnTrnsStepTypeId;

            private global::System.Data.DataColumn columnTypeName;

            private global::System.Data.DataColumn columnDescription;

            private global::System.Data.DataColumn columnDateCreated;

            private global::System.Data.DataColumn columnWsIdCreated;

            private global::System.Data.DataColumn columnDateModified;

            private global::System.Data.DataColumn columnWsIdModified;

            private global::System.Data.DataColumn columnDateLocked;

            private global::System.Data.DataColumn columnWsIdLocked;

            private global::System.Data.DataColumn columnRowVer;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECTrnsStepTypeDataTable() {
                this.TableName = "IECTrnsStepType";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal IECTrnsStepTypeDataTable(global::System.Data.DataTable table) {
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
            protected IECTrnsStepTypeDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TrnsStepTypeIdColumn {
                get {
                    return this.columnTrnsStepTypeId;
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
            public IECTrnsStepTypeRow this[int index] {
                get {
                    return ((IECTrnsStepTypeRow)(this.Rows[index]));
                }
            }

            public event IECTrnsStepTypeRowChangeEventHandler IECTrnsStepTypeRowChanging;

            public event IECTrnsStepTypeRowChangeEventHandler IECTrnsStepTypeRowChanged;

            public event IECTrnsStepTypeRowChangeEventHandler IECTrnsStepTypeRowDeleting;

            public event IECTrnsStepTypeRowChangeEventHandler IECTrnsStepTypeRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddIECTrnsStepTypeRow(IECTrnsStepTypeRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECTrnsStepTypeRow FindByTrnsStepTypeId(int TrnsStepTypeId) {
                return ((IECTrnsStepTypeRow)(this.Rows.Find(new object[] {
                            TrnsStepTypeId})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                IECTrnsStepTypeDataTable cln = ((IECTrnsStepTypeDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new IECTrnsStepTypeDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnTrnsStepTypeId = base.Columns["TrnsStepTypeId"];
                this.columnTypeName = base.Columns["TypeName"];
                this.columnDescription = base.Columns["Description"];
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
                this.columnTrnsStepTypeId = new global::System.Data.DataColumn("TrnsStepTypeId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTrnsStepTypeId);
                this.columnTypeName = new global::System.Data.DataColumn("TypeName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTypeName);
                this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescription);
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
                this.Constraints.Add(new global::System.Data.UniqueConstraint("TrnsStepTypePKey", new global::System.Data.DataColumn[] {
                                this.columnTrnsStepTypeId}, true));
                this.columnTrnsStepTypeId.AutoIncrement = true;
                this.columnTrnsStepTypeId.AutoIncrementSeed = 1;
                this.columnTrnsStepTypeId.AllowDBNull = false;
                this.columnTrnsStepTypeId.ReadOnly = true;
                this.columnTrnsStepTypeId.Unique = true;
                this.columnTypeName.AllowDBNull = false;
                this.columnRowVer.ReadOnly = true;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECTrnsStepTypeRow NewIECTrnsStepTypeRow() {
                return ((IECTrnsStepTypeRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new IECTrnsStepTypeRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(IECTrnsStepTypeRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.IECTrnsStepTypeRowChanged != null)) {
                    this.IECTrnsStepTypeRowChanged(this, new IECTrnsStepTypeRowChangeEvent(((IECTrnsStepTypeRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.IECTrnsStepTypeRowChanging != null)) {
                    this.IECTrnsStepTypeRowChanging(this, new IECTrnsStepTypeRowChangeEvent(((IECTrnsStepTypeRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.IECTrnsStepTypeRowDeleted != null)) {
                    this.IECTrnsStepTypeRowDeleted(this, new IECTrnsStepTypeRowChangeEvent(((IECTrnsStepTypeRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.IECTrnsStepTypeRowDeleting != null)) {
                    this.IECTrnsStepTypeRowDeleting(this, new IECTrnsStepTypeRowChangeEvent(((IECTrnsStepTypeRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveIECTrnsStepTypeRow(IECTrnsStepTypeRow row) {
                this.Rows.Remove(row);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class IECActDeclDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnActDeclId;

            private global::System.Data.DataColumn columnStepDefId;

            private global::System.Data.DataColumn columnActQlfrId;

            private global::System.Data.DataColumn columnActDefId;

            private global::System.Data.DataColumn columnIndicatorVarDeclId;

            private global::System.Data.DataColumn columnTimeVarDeclId;

            private global::System.Data.DataColumn columnDescription;

            private global::System.Data.DataColumn columnActTimeMs;

            private global::System.Data.DataColumn columnDateCreated;

            private global::System.Data.DataColumn columnWsIdCreated;

            private global::System.Data.DataColumn columnDateModified;

            private global::System.Data.DataColumn columnWsIdModified;

            private global::System.Data.DataColumn columnDateLocked;

            private global::System.Data.DataColumn columnWsIdLocked;

            private global::System.Data.DataColumn columnRowVer;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECActDeclDataTable() {
                this.TableName = "IECActDecl";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal IECActDeclDataTable(global::System.Data.DataTable table) {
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
            protected IECActDeclDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ActDeclIdColumn {
                get {
                    return this.columnActDeclId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StepDefIdColumn {
                get {
                    return this.columnStepDefId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ActQlfrIdColumn {
                get {
                    return this.columnActQlfrId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ActDefIdColumn {
                get {
                    return this.columnActDefId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IndicatorVarDeclIdColumn {
                get {
                    return this.columnIndicatorVarDeclId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TimeVarDeclIdColumn {
                get {
                    return this.columnTimeVarDeclId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DescriptionColumn {
                get {
                    return this.columnDescription;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ActTimeMsColumn {
                get {
                    return this.columnActTimeMs;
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
            public IECActDeclRow this[int index] {
                get {
                    return ((IECActDeclRow)(this.Rows[index]));
                }
            }

            public event IECActDeclRowChangeEventHandler IECActDeclRowChanging;

            public event IECActDeclRowChangeEventHandler IECActDeclRowChanged;

            public event IECActDeclRowChangeEventHandler IECActDeclRowDeleting;

            public event IECActDeclRowChangeEventHandler IECActDeclRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddIECActDeclRow(IECActDeclRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECActDeclRow FindByActDeclId(int ActDeclId) {
                return ((IECActDeclRow)(this.Rows.Find(new object[] {
                            ActDeclId})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                IECActDeclDataTable cln = ((IECActDeclDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new IECActDeclDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnActDeclId = base.Columns["ActDeclId"];
                this.columnStepDefId = base.Columns["StepDefId"];
                this.columnActQlfrId = base.Columns["ActQlfrId"];
                this.columnActDefId = base.Columns["ActDefId"];
                this.columnIndicatorVarDeclId = base.Columns["IndicatorVarDeclId"];
                this.columnTimeVarDeclId = base.Columns["TimeVarDeclId"];
                this.columnDescription = base.Columns["Description"];
                this.columnActTimeMs = base.Columns["ActTimeMs"];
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
                this.columnActDeclId = new global::System.Data.DataColumn("ActDeclId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnActDeclId);
                this.columnStepDefId = new global::System.Data.DataColumn("StepDefId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStepDefId);
                this.columnActQlfrId = new global::System.Data.DataColumn("ActQlfrId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnActQlfrId);
                this.columnActDefId = new global::System.Data.DataColumn("ActDefId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnActDefId);
                this.columnIndicatorVarDeclId = new global::System.Data.DataColumn("IndicatorVarDeclId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIndicatorVarDeclId);
                this.columnTimeVarDeclId = new global::System.Data.DataColumn("TimeVarDeclId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTimeVarDeclId);
                this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.columnActTimeMs = new global::System.Data.DataColumn("ActTimeMs", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnActTimeMs);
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
                this.Constraints.Add(new global::System.Data.UniqueConstraint("ActDeclPKey", new global::System.Data.DataColumn[] {
                                this.columnActDeclId}, true));
                this.columnActDeclId.AutoIncrement = true;
                this.columnActDeclId.AutoIncrementSeed = 1;
                this.columnActDeclId.AllowDBNull = false;
                this.columnActDeclId.ReadOnly = true;
                this.columnActDeclId.Unique = true;
                this.columnStepDefId.AllowDBNull = false;
                this.columnActDefId.AllowDBNull = false;
                this.columnRowVer.ReadOnly = true;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECActDeclRow NewIECActDeclRow() {
                return ((IECActDeclRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new IECActDeclRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(IECActDeclRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.IECActDeclRowChanged != null)) {
                    this.IECActDeclRowChanged(this, new IECActDeclRowChangeEvent(((IECActDeclRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.IECActDeclRowChanging != null)) {
                    this.IECActDeclRowChanging(this, new IECActDeclRowChangeEvent(((IECActDeclRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.IECActDeclRowDeleted != null)) {
                    this.IECActDeclRowDeleted(this, new IECActDeclRowChangeEvent(((IECActDeclRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.IECActDeclRowDeleting != null)) {
                    this.IECActDeclRowDeleting(this, new IECActDeclRowChangeEvent(((IECActDeclRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveIECActDeclRow(IECActDeclRow row) {
                this.Rows.Remove(row);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class IECTrnsStepDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnTrnsStepId;

            private global::System.Data.DataColumn columnTrnsDefId;

            private global::System.Data.DataColumn columnTrnsStepTypeId;

            private global::System.Data.DataColumn columnStepDefId;

            private global::System.Data.DataColumn columnDescription;

            private global::System.Data.DataColumn columnDateCreated;

            private global::System.Data.DataColumn columnWsIdCreated;

            private global::System.Data.DataColumn columnDateModified;

            private global::System.Data.DataColumn columnWsIdModified;

            private global::System.Data.DataColumn columnDateLocked;

            private global::System.Data.DataColumn columnWsIdLocked;

            private global::System.Data.DataColumn columnRowVer;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECTrnsStepDataTable() {
                this.TableName = "IECTrnsStep";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal IECTrnsStepDataTable(global::System.Data.DataTable table) {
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
            protected IECTrnsStepDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TrnsStepIdColumn {
                get {
                    return this.columnTrnsStepId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TrnsDefIdColumn {
                get {
                    return this.columnTrnsDefId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TrnsStepTypeIdColumn {
                get {
                    return this.columnTrnsStepTypeId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StepDefIdColumn {
                get {
                    return this.columnStepDefId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DescriptionColumn {
                get {
                    return this.columnDescription;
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
            public IECTrnsStepRow this[int index] {
                get {
                    return ((IECTrnsStepRow)(this.Rows[index]));
                }
            }

            public event IECTrnsStepRowChangeEventHandler IECTrnsStepRowChanging;

            public event IECTrnsStepRowChangeEventHandler IECTrnsStepRowChanged;

            public event IECTrnsStepRowChangeEventHandler IECTrnsStepRowDeleting;

            public event IECTrnsStepRowChangeEventHandler IECTrnsStepRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddIECTrnsStepRow(IECTrnsStepRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECTrnsStepRow FindByTrnsStepId(int TrnsStepId) {
                return ((IECTrnsStepRow)(this.Rows.Find(new object[] {
                            TrnsStepId})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                IECTrnsStepDataTable cln = ((IECTrnsStepDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new IECTrnsStepDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnTrnsStepId = base.Columns["TrnsStepId"];
                this.columnTrnsDefId = base.Columns["TrnsDefId"];
                this.columnTrnsStepTypeId = base.Columns["TrnsStepTypeId"];
                this.columnStepDefId = base.Columns["StepDefId"];
                this.columnDescription = base.Columns["Description"];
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
                this.columnTrnsStepId = new global::System.Data.DataColumn("TrnsStepId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTrnsStepId);
                this.columnTrnsDefId = new global::System.Data.DataColumn("TrnsDefId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTrnsDefId);
                this.columnTrnsStepTypeId = new global::System.Data.DataColumn("TrnsStepTypeId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTrnsStepTypeId);
                this.columnStepDefId = new global::System.Data.DataColumn("StepDefId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStepDefId);
                this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescription);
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
                this.Constraints.Add(new global::System.Data.UniqueConstraint("TrnsStepPKey", new global::System.Data.DataColumn[] {
                                this.columnTrnsStepId}, true));
                this.columnTrnsStepId.AutoIncrement = true;
                this.columnTrnsStepId.AutoIncrementSeed = 1;
                this.columnTrnsStepId.AllowDBNull = false;
                this.columnTrnsStepId.ReadOnly = true;
                this.columnTrnsStepId.Unique = true;
                this.columnTrnsDefId.AllowDBNull = false;
                this.columnTrnsStepTypeId.AllowDBNull = false;
                this.columnStepDefId.AllowDBNull = false;
                this.columnRowVer.ReadOnly = true;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECTrnsStepRow NewIECTrnsStepRow() {
                return ((IECTrnsStepRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new IECTrnsStepRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(IECTrnsStepRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.IECTrnsStepRowChanged != null)) {
                    this.IECTrnsStepRowChanged(this, new IECTrnsStepRowChangeEvent(((IECTrnsStepRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.IECTrnsStepRowChanging != null)) {
                    this.IECTrnsStepRowChanging(this, new IECTrnsStepRowChangeEvent(((IECTrnsStepRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.IECTrnsStepRowDeleted != null)) {
                    this.IECTrnsStepRowDeleted(this, new IECTrnsStepRowChangeEvent(((IECTrnsStepRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.IECTrnsStepRowDeleting != null)) {
                    this.IECTrnsStepRowDeleting(this, new IECTrnsStepRowChangeEvent(((IECTrnsStepRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveIECTrnsStepRow(IECTrnsStepRow row) {
                this.Rows.Remove(row);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class IECBodyImplInstListDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnBodyImpInstListId;

            private global::System.Data.DataColumn columnBodyImplId;

            private global::System.Data.DataColumn columnBodyText;

            private global::System.Data.DataColumn columnDescription;

            private global::System.Data.DataColumn columnDateCreated;

            private global::System.Data.DataColumn columnWsIdCreated;

            private global::System.Data.DataColumn columnDateModified;

            private global::System.Data.DataColumn columnWsIdModified;

            private global::System.Data.DataColumn columnDateLocked;

            private global::System.Data.DataColumn columnWsIdLocked;

            private global::System.Data.DataColumn columnRowVer;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECBodyImplInstListDataTable() {
                this.TableName = "IECBodyImplInstList";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal IECBodyImplInstListDataTable(global::System.Data.DataTable table) {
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
            protected IECBodyImplInstListDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BodyImpInstListIdColumn {
                get {
                    return this.columnBodyImpInstListId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BodyImplIdColumn {
                get {
                    return this.columnBodyImplId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BodyTextColumn {
                get {
                    return this.columnBodyText;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DescriptionColumn {
                get {
                    return this.columnDescription;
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
            public IECBodyImplInstListRow this[int index] {
                get {
                    return ((IECBodyImplInstListRow)(this.Rows[index]));
                }
            }

            public event IECBodyImplInstListRowChangeEventHandler IECBodyImplInstListRowChanging;

            public event IECBodyImplInstListRowChangeEventHandler IECBodyImplInstListRowChanged;

            public event IECBodyImplInstListRowChangeEventHandler IECBodyImplInstListRowDeleting;

            public event IECBodyImplInstListRowChangeEventHandler IECBodyImplInstListRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddIECBodyImplInstListRow(IECBodyImplInstListRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECBodyImplInstListRow FindByBodyImpInstListId(int BodyImpInstListId) {
                return ((IECBodyImplInstListRow)(this.Rows.Find(new object[] {
                            BodyImpInstListId})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                IECBodyImplInstListDataTable cln = ((IECBodyImplInstListDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new IECBodyImplInstListDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnBodyImpInstListId = base.Columns["BodyImpInstListId"];
                this.columnBodyImplId = base.Columns["BodyImplId"];
                this.columnBodyText = base.Columns["BodyText"];
                this.columnDescription = base.Columns["Description"];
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
                this.columnBodyImpInstListId = new global::System.Data.DataColumn("BodyImpInstListId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBodyImpInstListId);
                this.columnBodyImplId = new global::System.Data.DataColumn("BodyImplId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBodyImplId);
                this.columnBodyText = new global::System.Data.DataColumn("BodyText", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBodyText);
                this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescription);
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
                this.Constraints.Add(new global::System.Data.UniqueConstraint("BodyImplInstListPKey", new global::System.Data.DataColumn[] {
                                this.columnBodyImpInstListId}, true));
                this.columnBodyImpInstListId.AutoIncrement = true;
                this.columnBodyImpInstListId.AutoIncrementSeed = 1;
                this.columnBodyImpInstListId.AllowDBNull = false;
                this.columnBodyImpInstListId.ReadOnly = true;
                this.columnBodyImpInstListId.Unique = true;
                this.columnBodyImplId.AllowDBNull = false;
                this.columnRowVer.ReadOnly = true;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECBodyImplInstListRow NewIECBodyImplInstListRow() {
                return ((IECBodyImplInstListRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new IECBodyImplInstListRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(IECBodyImplInstListRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.IECBodyImplInstListRowChanged != null)) {
                    this.IECBodyImplInstListRowChanged(this, new IECBodyImplInstListRowChangeEvent(((IECBodyImplInstListRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.IECBodyImplInstListRowChanging != null)) {
                    this.IECBodyImplInstListRowChanging(this, new IECBodyImplInstListRowChangeEvent(((IECBodyImplInstListRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.IECBodyImplInstListRowDeleted != null)) {
                    this.IECBodyImplInstListRowDeleted(this, new IECBodyImplInstListRowChangeEvent(((IECBodyImplInstListRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.IECBodyImplInstListRowDeleting != null)) {
                    this.IECBodyImplInstListRowDeleting(this, new IECBodyImplInstListRowChangeEvent(((IECBodyImplInstListRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveIECBodyImplInstListRow(IECBodyImplInstListRow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class IECBodyImplTypeRow {

            private IECBodyImplTypeDataTable tableIECBodyImplType;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal IECBodyImplTypeRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableIECBodyImplType = ((IECBodyImplTypeDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BodyImplTypeId {
                get {
                    return ((int)(this[this.tableIECBodyImplType.BodyImplTypeIdColumn]));
                }
                set {
                    this[this.tableIECBodyImplType.BodyImplTypeIdColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TypeName {
                get {
                    return ((string)(this[this.tableIECBodyImplType.TypeNameColumn]));
                }
                set {
                    this[this.tableIECBodyImplType.TypeNameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Description {
                get {
                    try {
                        return ((string)(this[this.tableIECBodyImplType.DescriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Description\' in table \'IECBodyImplType\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECBodyImplType.DescriptionColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Implemented {
                get {
                    return ((bool)(this[this.tableIECBodyImplType.ImplementedColumn]));
                }
                set {
                    this[this.tableIECBodyImplType.ImplementedColumn] = value;
                }
            }
        }
    }
}
