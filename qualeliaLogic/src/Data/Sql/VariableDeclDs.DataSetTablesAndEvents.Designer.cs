// The members of the generated VariableDeclDs that none of the other slices holds; columns, keys and relations
// are those the existing row classes, InitClass and relation names use.
namespace qualelia.qualeliaLogic.Data.Sql {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("VariableDeclDs")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class VariableDeclDs : global::System.Data.DataSet {

        private IECRetainTypeDataTable tableIECRetainType;

        private IECEdgeTypeDataTable tableIECEdgeType;

        private IECVarDeclFnctBlockDataTable tableIECVarDeclFnctBlock;

        private IECVarDeclFnctDataTable tableIECVarDeclFnct;

        private IECVarDeclTypeDataTable tableIECVarDeclType;

        private IECElemVarTypePropDataTable tableIECElemVarTypeProp;

        private IECVarDeclFnctArgDataTable tableIECVarDeclFnctArg;

        private IECVarDeclFnctBlockArgDataTable tableIECVarDeclFnctBlockArg;

        private IECVarDeclDataTable tableIECVarDecl;

        private IECVarDeclEnumDataTable tableIECVarDeclEnum;

        private IECVarDeclArrayDataTable tableIECVarDeclArray;

        private IECVarDeclArrayDimDataTable tableIECVarDeclArrayDim;

        private IECVarDeclGlbArgDataTable tableIECVarDeclGlbArg;

        private global::System.Data.DataRelation relationVarDeclFnctBlockVarDeclId;

        private global::System.Data.DataRelation relationVarDeclFnctVarDeclId;

        private global::System.Data.DataRelation relationVarDeclTypeVarDeclId;

        private global::System.Data.DataRelation relationVarDeclTypeEdgeTypeId;

        private global::System.Data.DataRelation relationVarDeclFnctArgVarDeclFnctId;

        private global::System.Data.DataRelation relationVarDeclFnctArgVarDeclIdVarDeclParentId;

        private global::System.Data.DataRelation relationVarDeclFnctArgVarDeclIdVarDeclLinkId;

        private global::System.Data.DataRelation relationVarDeclFnctBlockArgVarDeclFnctBlockId;

        private global::System.Data.DataRelation relationVarDeclFnctBlockArgVarDeclIdVarDeclParentId;

        private global::System.Data.DataRelation relationVarDeclFnctBlockArgVarDeclIdVarDeclLinkId;

        private global::System.Data.DataRelation relationVarDeclRetainTypeId;

        private global::System.Data.DataRelation relationVarDeclEnumVarDeclId;

        private global::System.Data.DataRelation relationVarDeclArrayVarDeclId;

        private global::System.Data.DataRelation relationVarDeclArrayDimVarDeclArrayId;

        private global::System.Data.DataRelation relationVarDeclGlbArgVarDeclId;

        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public VariableDeclDs() {
            this.BeginInit();
            this.InitClass();
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
            this.EndInit();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected VariableDeclDs(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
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
                if ((ds.Tables["IECRetainType"] != null)) {
                    base.Tables.Add(new IECRetainTypeDataTable(ds.Tables["IECRetainType"]));
                }
                if ((ds.Tables["IECEdgeType"] != null)) {
                    base.Tables.Add(new IECEdgeTypeDataTable(ds.Tables["IECEdgeType"]));
                }
                if ((ds.Tables["IECVarDeclFnctBlock"] != null)) {
                    base.Tables.Add(new IECVarDeclFnctBlockDataTable(ds.Tables["IECVarDeclFnctBlock"]));
                }
                if ((ds.Tables["IECVarDeclFnct"] != null)) {
                    base.Tables.Add(new IECVarDeclFnctDataTable(ds.Tables["IECVarDeclFnct"]));
                }
                if ((ds.Tables["IECVarDeclType"] != null)) {
                    base.Tables.Add(new IECVarDeclTypeDataTable(ds.Tables["IECVarDeclType"]));
                }
                if ((ds.Tables["IECElemVarTypeProp"] != null)) {
                    base.Tables.Add(new IECElemVarTypePropDataTable(ds.Tables["IECElemVarTypeProp"]));
                }
                if ((ds.Tables["IECVarDeclFnctArg"] != null)) {
                    base.Tables.Add(new IECVarDeclFnctArgDataTable(ds.Tables["IECVarDeclFnctArg"]));
                }
                if ((ds.Tables["IECVarDeclFnctBlockArg"] != null)) {
                    base.Tables.Add(new IECVarDeclFnctBlockArgDataTable(ds.Tables["IECVarDeclFnctBlockArg"]));
                }
                if ((ds.Tables["IECVarDecl"] != null)) {
                    base.Tables.Add(new IECVarDeclDataTable(ds.Tables["IECVarDecl"]));
                }
                if ((ds.Tables["IECVarDeclEnum"] != null)) {
                    base.Tables.Add(new IECVarDeclEnumDataTable(ds.Tables["IECVarDeclEnum"]));
                }
                if ((ds.Tables["IECVarDeclArray"] != null)) {
                    base.Tables.Add(new IECVarDeclArrayDataTable(ds.Tables["IECVarDeclArray"]));
                }
                if ((ds.Tables["IECVarDeclArrayDim"] != null)) {
                    base.Tables.Add(new IECVarDeclArrayDimDataTable(ds.Tables["IECVarDeclArrayDim"]));
                }
                if ((ds.Tables["IECVarDeclGlbArg"] != null)) {
                    base.Tables.Add(new IECVarDeclGlbArgDataTable(ds.Tables["IECVarDeclGlbArg"]));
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
        public IECRetainTypeDataTable IECRetainType {
            get {
                return this.tableIECRetainType;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public IECEdgeTypeDataTable IECEdgeType {
            get {
                return this.tableIECEdgeType;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public IECVarDeclFnctBlockDataTable IECVarDeclFnctBlock {
            get {
                return this.tableIECVarDeclFnctBlock;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public IECVarDeclFnctDataTable IECVarDeclFnct {
            get {
                return this.tableIECVarDeclFnct;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public IECVarDeclTypeDataTable IECVarDeclType {
            get {
                return this.tableIECVarDeclType;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public IECElemVarTypePropDataTable IECElemVarTypeProp {
            get {
                return this.tableIECElemVarTypeProp;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public IECVarDeclFnctArgDataTable IECVarDeclFnctArg {
            get {
                return this.tableIECVarDeclFnctArg;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public IECVarDeclFnctBlockArgDataTable IECVarDeclFnctBlockArg {
            get {
                return this.tableIECVarDeclFnctBlockArg;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public IECVarDeclDataTable IECVarDecl {
            get {
                return this.tableIECVarDecl;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public IECVarDeclEnumDataTable IECVarDeclEnum {
            get {
                return this.tableIECVarDeclEnum;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public IECVarDeclArrayDataTable IECVarDeclArray {
            get {
                return this.tableIECVarDeclArray;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public IECVarDeclArrayDimDataTable IECVarDeclArrayDim {
            get {
                return this.tableIECVarDeclArrayDim;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public IECVarDeclGlbArgDataTable IECVarDeclGlbArg {
            get {
                return this.tableIECVarDeclGlbArg;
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
            VariableDeclDs cln = ((VariableDeclDs)(base.Clone()));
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
                if ((ds.Tables["IECRetainType"] != null)) {
                    base.Tables.Add(new IECRetainTypeDataTable(ds.Tables["IECRetainType"]));
                }
                if ((ds.Tables["IECEdgeType"] != null)) {
                    base.Tables.Add(new IECEdgeTypeDataTable(ds.Tables["IECEdgeType"]));
                }
                if ((ds.Tables["IECVarDeclFnctBlock"] != null)) {
                    base.Tables.Add(new IECVarDeclFnctBlockDataTable(ds.Tables["IECVarDeclFnctBlock"]));
                }
                if ((ds.Tables["IECVarDeclFnct"] != null)) {
                    base.Tables.Add(new IECVarDeclFnctDataTable(ds.Tables["IECVarDeclFnct"]));
                }
                if ((ds.Tables["IECVarDeclType"] != null)) {
                    base.Tables.Add(new IECVarDeclTypeDataTable(ds.Tables["IECVarDeclType"]));
                }
                if ((ds.Tables["IECElemVarTypeProp"] != null)) {
                    base.Tables.Add(new IECElemVarTypePropDataTable(ds.Tables["IECElemVarTypeProp"]));
                }
                if ((ds.Tables["IECVarDeclFnctArg"] != null)) {
                    base.Tables.Add(new IECVarDeclFnctArgDataTable(ds.Tables["IECVarDeclFnctArg"]));
                }
                if ((ds.Tables["IECVarDeclFnctBlockArg"] != null)) {
                    base.Tables.Add(new IECVarDeclFnctBlockArgDataTable(ds.Tables["IECVarDeclFnctBlockArg"]));
                }
                if ((ds.Tables["IECVarDecl"] != null)) {
                    base.Tables.Add(new IECVarDeclDataTable(ds.Tables["IECVarDecl"]));
                }
                if ((ds.Tables["IECVarDeclEnum"] != null)) {
                    base.Tables.Add(new IECVarDeclEnumDataTable(ds.Tables["IECVarDeclEnum"]));
                }
                if ((ds.Tables["IECVarDeclArray"] != null)) {
                    base.Tables.Add(new IECVarDeclArrayDataTable(ds.Tables["IECVarDeclArray"]));
                }
                if ((ds.Tables["IECVarDeclArrayDim"] != null)) {
                    base.Tables.Add(new IECVarDeclArrayDimDataTable(ds.Tables["IECVarDeclArrayDim"]));
                }
                if ((ds.Tables["IECVarDeclGlbArg"] != null)) {
                    base.Tables.Add(new IECVarDeclGlbArgDataTable(ds.Tables["IECVarDeclGlbArg"]));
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
            this.tableIECRetainType = ((IECRetainTypeDataTable)(base.Tables["IECRetainType"]));
            if ((initTable == true)) {
                if ((this.tableIECRetainType != null)) {
                    this.tableIECRetainType.InitVars();
                }
            }
            this.tableIECEdgeType = ((IECEdgeTypeDataTable)(base.Tables["IECEdgeType"]));
            if ((initTable == true)) {
                if ((this.tableIECEdgeType != null)) {
                    this.tableIECEdgeType.InitVars();
                }
            }
            this.tableIECVarDeclFnctBlock = ((IECVarDeclFnctBlockDataTable)(base.Tables["IECVarDeclFnctBlock"]));
            if ((initTable == true)) {
                if ((this.tableIECVarDeclFnctBlock != null)) {
                    this.tableIECVarDeclFnctBlock.InitVars();
                }
            }
            this.tableIECVarDeclFnct = ((IECVarDeclFnctDataTable)(base.Tables["IECVarDeclFnct"]));
            if ((initTable == true)) {
                if ((this.tableIECVarDeclFnct != null)) {
                    this.tableIECVarDeclFnct.InitVars();
                }
            }
            this.tableIECVarDeclType = ((IECVarDeclTypeDataTable)(base.Tables["IECVarDeclType"]));
            if ((initTable == true)) {
                if ((this.tableIECVarDeclType != null)) {
                    this.tableIECVarDeclType.InitVars();
                }
            }
            this.tableIECElemVarTypeProp = ((IECElemVarTypePropDataTable)(base.Tables["IECElemVarTypeProp"]));
            if ((initTable == true)) {
                if ((this.tableIECElemVarTypeProp != null)) {
                    this.tableIECElemVarTypeProp.InitVars();
                }
            }
            this.tableIECVarDeclFnctArg = ((IECVarDeclFnctArgDataTable)(base.Tables["IECVarDeclFnctArg"]));
            if ((initTable == true)) {
                if ((this.tableIECVarDeclFnctArg != null)) {
                    this.tableIECVarDeclFnctArg.InitVars();
                }
            }
            this.tableIECVarDeclFnctBlockArg = ((IECVarDeclFnctBlockArgDataTable)(base.Tables["IECVarDeclFnctBlockArg"]));
            if ((initTable == true)) {
                if ((this.tableIECVarDeclFnctBlockArg != null)) {
                    this.tableIECVarDeclFnctBlockArg.InitVars();
                }
            }
            this.tableIECVarDecl = ((IECVarDeclDataTable)(base.Tables["IECVarDecl"]));
            if ((initTable == true)) {
                if ((this.tableIECVarDecl != null)) {
                    this.tableIECVarDecl.InitVars();
                }
            }
            this.tableIECVarDeclEnum = ((IECVarDeclEnumDataTable)(base.Tables["IECVarDeclEnum"]));
            if ((initTable == true)) {
                if ((this.tableIECVarDeclEnum != null)) {
                    this.tableIECVarDeclEnum.InitVars();
                }
            }
            this.tableIECVarDeclArray = ((IECVarDeclArrayDataTable)(base.Tables["IECVarDeclArray"]));
            if ((initTable == true)) {
                if ((this.tableIECVarDeclArray != null)) {
                    this.tableIECVarDeclArray.InitVars();
                }
            }
            this.tableIECVarDeclArrayDim = ((IECVarDeclArrayDimDataTable)(base.Tables["IECVarDeclArrayDim"]));
            if ((initTable == true)) {
                if ((this.tableIECVarDeclArrayDim != null)) {
                    this.tableIECVarDeclArrayDim.InitVars();
                }
            }
            this.tableIECVarDeclGlbArg = ((IECVarDeclGlbArgDataTable)(base.Tables["IECVarDeclGlbArg"]));
            if ((initTable == true)) {
                if ((this.tableIECVarDeclGlbArg != null)) {
                    this.tableIECVarDeclGlbArg.InitVars();
                }
            }
            this.relationVarDeclFnctBlockVarDeclId = this.Relations["VarDeclFnctBlockVarDeclId"];
            this.relationVarDeclFnctVarDeclId = this.Relations["VarDeclFnctVarDeclId"];
            this.relationVarDeclTypeVarDeclId = this.Relations["VarDeclTypeVarDeclId"];
            this.relationVarDeclTypeEdgeTypeId = this.Relations["VarDeclTypeEdgeTypeId"];
            this.relationVarDeclFnctArgVarDeclFnctId = this.Relations["VarDeclFnctArgVarDeclFnctId"];
            this.relationVarDeclFnctArgVarDeclIdVarDeclParentId = this.Relations["VarDeclFnctArgVarDeclIdVarDeclParentId"];
            this.relationVarDeclFnctArgVarDeclIdVarDeclLinkId = this.Relations["VarDeclFnctArgVarDeclIdVarDeclLinkId"];
            this.relationVarDeclFnctBlockArgVarDeclFnctBlockId = this.Relations["VarDeclFnctBlockArgVarDeclFnctBlockId"];
            this.relationVarDeclFnctBlockArgVarDeclIdVarDeclParentId = this.Relations["VarDeclFnctBlockArgVarDeclIdVarDeclParentId"];
            this.relationVarDeclFnctBlockArgVarDeclIdVarDeclLinkId = this.Relations["VarDeclFnctBlockArgVarDeclIdVarDeclLinkId"];
            this.relationVarDeclRetainTypeId = this.Relations["VarDeclRetainTypeId"];
            this.relationVarDeclEnumVarDeclId = this.Relations["VarDeclEnumVarDeclId"];
            this.relationVarDeclArrayVarDeclId = this.Relations["VarDeclArrayVarDeclId"];
            this.relationVarDeclArrayDimVarDeclArrayId = this.Relations["VarDeclArrayDimVarDeclArrayId"];
            this.relationVarDeclGlbArgVarDeclId = this.Relations["VarDeclGlbArgVarDeclId"];
        }

        public partial class IECRetainTypeDataTable {

            public event IECRetainTypeRowChangeEventHandler IECRetainTypeRowChanging {
                add {
                    this.rowChangingHandler += value;
                }
                remove {
                    this.rowChangingHandler -= value;
                }
            }

            public event IECRetainTypeRowChangeEventHandler IECRetainTypeRowChanged {
                add {
                    this.rowChangedHandler += value;
                }
                remove {
                    this.rowChangedHandler -= value;
                }
            }

            public event IECRetainTypeRowChangeEventHandler IECRetainTypeRowDeleting {
                add {
                    this.rowDeletingHandler += value;
                }
                remove {
                    this.rowDeletingHandler -= value;
                }
            }

            public event IECRetainTypeRowChangeEventHandler IECRetainTypeRowDeleted {
                add {
                    this.rowDeletedHandler += value;
                }
                remove {
                    this.rowDeletedHandler -= value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddIECRetainTypeRow(IECRetainTypeRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECRetainTypeRow FindByRetainTypeId(int RetainTypeId) {
                return ((IECRetainTypeRow)(this.Rows.Find(new object[] {
                            RetainTypeId})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                IECRetainTypeDataTable cln = ((IECRetainTypeDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new IECRetainTypeDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnRetainTypeId = base.Columns["RetainTypeId"];
                this.columnRetainTypeName = base.Columns["RetainTypeName"];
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
                this.columnRetainTypeId = new global::System.Data.DataColumn("RetainTypeId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRetainTypeId);
                this.columnRetainTypeName = new global::System.Data.DataColumn("RetainTypeName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRetainTypeName);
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
                this.Constraints.Add(new global::System.Data.UniqueConstraint("RetainTypePKey", new global::System.Data.DataColumn[] {
                                this.columnRetainTypeId}, true));
                this.columnRetainTypeId.AutoIncrement = true;
                this.columnRetainTypeId.AutoIncrementSeed = 1;
                this.columnRetainTypeId.AllowDBNull = false;
                this.columnRetainTypeId.ReadOnly = true;
                this.columnRetainTypeId.Unique = true;
                this.columnRowVer.ReadOnly = true;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECRetainTypeRow NewIECRetainTypeRow() {
                return ((IECRetainTypeRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new IECRetainTypeRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(IECRetainTypeRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.rowChangedHandler != null)) {
                    this.rowChangedHandler(this, new IECRetainTypeRowChangeEvent(((IECRetainTypeRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.rowChangingHandler != null)) {
                    this.rowChangingHandler(this, new IECRetainTypeRowChangeEvent(((IECRetainTypeRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.rowDeletedHandler != null)) {
                    this.rowDeletedHandler(this, new IECRetainTypeRowChangeEvent(((IECRetainTypeRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.rowDeletingHandler != null)) {
                    this.rowDeletingHandler(this, new IECRetainTypeRowChangeEvent(((IECRetainTypeRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveIECRetainTypeRow(IECRetainTypeRow row) {
                this.Rows.Remove(row);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class IECEdgeTypeDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnEdgeTypeId;

            private global::System.Data.DataColumn columnEdgeTypeName;

            private global::System.Data.DataColumn columnDescription;

            private global::System.Data.DataColumn columnDateCreated;

            private global::System.Data.DataColumn columnWsIdCreated;

            private global::System.Data.DataColumn columnDateModified;

            private global::System.Data.DataColumn columnWsIdModified;

            private global::System.Data.DataColumn columnDateLocked;

            private global::System.Data.DataColumn columnWsIdLocked;

            private global::System.Data.DataColumn columnRowVer;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECEdgeTypeDataTable() {
                this.TableName = "IECEdgeType";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal IECEdgeTypeDataTable(global::System.Data.DataTable table) {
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
            protected IECEdgeTypeDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EdgeTypeIdColumn {
                get {
                    return this.columnEdgeTypeId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EdgeTypeNameColumn {
                get {
                    return this.columnEdgeTypeName;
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
            public IECEdgeTypeRow this[int index] {
                get {
                    return ((IECEdgeTypeRow)(this.Rows[index]));
                }
            }

            public event IECEdgeTypeRowChangeEventHandler IECEdgeTypeRowChanging;

            public event IECEdgeTypeRowChangeEventHandler IECEdgeTypeRowChanged;

            public event IECEdgeTypeRowChangeEventHandler IECEdgeTypeRowDeleting;

            public event IECEdgeTypeRowChangeEventHandler IECEdgeTypeRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddIECEdgeTypeRow(IECEdgeTypeRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECEdgeTypeRow FindByEdgeTypeId(int EdgeTypeId) {
                return ((IECEdgeTypeRow)(this.Rows.Find(new object[] {
                            EdgeTypeId})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                IECEdgeTypeDataTable cln = ((IECEdgeTypeDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new IECEdgeTypeDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnEdgeTypeId = base.Columns["EdgeTypeId"];
                this.columnEdgeTypeName = base.Columns["EdgeTypeName"];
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
                this.columnEdgeTypeId = new global::System.Data.DataColumn("EdgeTypeId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEdgeTypeId);
                this.columnEdgeTypeName = new global::System.Data.DataColumn("EdgeTypeName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEdgeTypeName);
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
                this.Constraints.Add(new global::System.Data.UniqueConstraint("EdgeTypePKey", new global::System.Data.DataColumn[] {
                                this.columnEdgeTypeId}, true));
                this.columnEdgeTypeId.AutoIncrement = true;
                this.columnEdgeTypeId.AutoIncrementSeed = 1;
                this.columnEdgeTypeId.AllowDBNull = false;
                this.columnEdgeTypeId.ReadOnly = true;
                this.columnEdgeTypeId.Unique = true;
                this.columnEdgeTypeName.AllowDBNull = false;
                this.columnRowVer.ReadOnly = true;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECEdgeTypeRow NewIECEdgeTypeRow() {
                return ((IECEdgeTypeRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new IECEdgeTypeRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(IECEdgeTypeRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.IECEdgeTypeRowChanged != null)) {
                    this.IECEdgeTypeRowChanged(this, new IECEdgeTypeRowChangeEvent(((IECEdgeTypeRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.IECEdgeTypeRowChanging != null)) {
                    this.IECEdgeTypeRowChanging(this, new IECEdgeTypeRowChangeEvent(((IECEdgeTypeRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.IECEdgeTypeRowDeleted != null)) {
                    this.IECEdgeTypeRowDeleted(this, new IECEdgeTypeRowChangeEvent(((IECEdgeTypeRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.IECEdgeTypeRowDeleting != null)) {
                    this.IECEdgeTypeRowDeleting(this, new IECEdgeTypeRowChangeEvent(((IECEdgeTypeRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveIECEdgeTypeRow(IECEdgeTypeRow row) {
                this.Rows.Remove(row);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class IECVarDeclFnctBlockDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnVarDeclFnctBlockId;

            private global::System.Data.DataColumn columnVarDeclId;

            private global::System.Data.DataColumn columnFnctBlockDefId;

            private global::System.Data.DataColumn columnDateCreated;

            private global::System.Data.DataColumn columnWsIdCreated;

            private global::System.Data.DataColumn columnDateModified;

            private global::System.Data.DataColumn columnWsIdModified;

            private global::System.Data.DataColumn columnDateLocked;

            private global::System.Data.DataColumn columnWsIdLocked;

            private global::System.Data.DataColumn columnRowVer;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECVarDeclFnctBlockDataTable() {
                this.TableName = "IECVarDeclFnctBlock";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal IECVarDeclFnctBlockDataTable(global::System.Data.DataTable table) {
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
            protected IECVarDeclFnctBlockDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VarDeclFnctBlockIdColumn {
                get {
                    return this.columnVarDeclFnctBlockId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VarDeclIdColumn {
                get {
                    return this.columnVarDeclId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FnctBlockDefIdColumn {
                get {
                    return this.columnFnctBlockDefId;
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
            public IECVarDeclFnctBlockRow this[int index] {
                get {
                    return ((IECVarDeclFnctBlockRow)(this.Rows[index]));
                }
            }

            public event IECVarDeclFnctBlockRowChangeEventHandler IECVarDeclFnctBlockRowChanging;

            public event IECVarDeclFnctBlockRowChangeEventHandler IECVarDeclFnctBlockRowChanged;

            public event IECVarDeclFnctBlockRowChangeEventHandler IECVarDeclFnctBlockRowDeleting;

            public event IECVarDeclFnctBlockRowChangeEventHandler IECVarDeclFnctBlockRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddIECVarDeclFnctBlockRow(IECVarDeclFnctBlockRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECVarDeclFnctBlockRow FindByVarDeclFnctBlockId(int VarDeclFnctBlockId) {
                return ((IECVarDeclFnctBlockRow)(this.Rows.Find(new object[] {
                            VarDeclFnctBlockId})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                IECVarDeclFnctBlockDataTable cln = ((IECVarDeclFnctBlockDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new IECVarDeclFnctBlockDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnVarDeclFnctBlockId = base.Columns["VarDeclFnctBlockId"];
                this.columnVarDeclId = base.Columns["VarDeclId"];
                this.columnFnctBlockDefId = base.Columns["FnctBlockDefId"];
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
                this.columnVarDeclFnctBlockId = new global::System.Data.DataColumn("VarDeclFnctBlockId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVarDeclFnctBlockId);
                this.columnVarDeclId = new global::System.Data.DataColumn("VarDeclId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVarDeclId);
                this.columnFnctBlockDefId = new global::System.Data.DataColumn("FnctBlockDefId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFnctBlockDefId);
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
                this.Constraints.Add(new global::System.Data.UniqueConstraint("VarDeclFnctBlockPKey", new global::System.Data.DataColumn[] {
                                this.columnVarDeclFnctBlockId}, true));
                this.columnVarDeclFnctBlockId.AutoIncrement = true;
                this.columnVarDeclFnctBlockId.AutoIncrementSeed = 1;
                this.columnVarDeclFnctBlockId.AllowDBNull = false;
                this.columnVarDeclFnctBlockId.ReadOnly = true;
                this.columnVarDeclFnctBlockId.Unique = true;
                this.columnVarDeclId.AllowDBNull = false;
                this.columnFnctBlockDefId.AllowDBNull = false;
                this.columnRowVer.ReadOnly = true;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECVarDeclFnctBlockRow NewIECVarDeclFnctBlockRow() {
                return ((IECVarDeclFnctBlockRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new IECVarDeclFnctBlockRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(IECVarDeclFnctBlockRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.IECVarDeclFnctBlockRowChanged != null)) {
                    this.IECVarDeclFnctBlockRowChanged(this, new IECVarDeclFnctBlockRowChangeEvent(((IECVarDeclFnctBlockRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.IECVarDeclFnctBlockRowChanging != null)) {
                    this.IECVarDeclFnctBlockRowChanging(this, new IECVarDeclFnctBlockRowChangeEvent(((IECVarDeclFnctBlockRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.IECVarDeclFnctBlockRowDeleted != null)) {
                    this.IECVarDeclFnctBlockRowDeleted(this, new IECVarDeclFnctBlockRowChangeEvent(((IECVarDeclFnctBlockRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.IECVarDeclFnctBlockRowDeleting != null)) {
                    this.IECVarDeclFnctBlockRowDeleting(this, new IECVarDeclFnctBlockRowChangeEvent(((IECVarDeclFnctBlockRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveIECVarDeclFnctBlockRow(IECVarDeclFnctBlockRow row) {
                this.Rows.Remove(row);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class IECVarDeclFnctDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnVarDeclFnctId;

            private global::System.Data.DataColumn columnVarDeclId;

            private global::System.Data.DataColumn columnFnctDefId;

            private global::System.Data.DataColumn columnDateCreated;

            private global::System.Data.DataColumn columnWsIdCreated;

            private global::System.Data.DataColumn columnDateModified;

            private global::System.Data.DataColumn columnWsIdModified;

            private global::System.Data.DataColumn columnDateLocked;

            private global::System.Data.DataColumn columnWsIdLocked;

            private global::System.Data.DataColumn columnRowVer;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECVarDeclFnctDataTable() {
                this.TableName = "IECVarDeclFnct";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal IECVarDeclFnctDataTable(global::System.Data.DataTable table) {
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
            protected IECVarDeclFnctDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VarDeclFnctIdColumn {
                get {
                    return this.columnVarDeclFnctId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VarDeclIdColumn {
                get {
                    return this.columnVarDeclId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FnctDefIdColumn {
                get {
                    return this.columnFnctDefId;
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
            public IECVarDeclFnctRow this[int index] {
                get {
                    return ((IECVarDeclFnctRow)(this.Rows[index]));
                }
            }

            public event IECVarDeclFnctRowChangeEventHandler IECVarDeclFnctRowChanging;

            public event IECVarDeclFnctRowChangeEventHandler IECVarDeclFnctRowChanged;

            public event IECVarDeclFnctRowChangeEventHandler IECVarDeclFnctRowDeleting;

            public event IECVarDeclFnctRowChangeEventHandler IECVarDeclFnctRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddIECVarDeclFnctRow(IECVarDeclFnctRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECVarDeclFnctRow FindByVarDeclFnctId(int VarDeclFnctId) {
                return ((IECVarDeclFnctRow)(this.Rows.Find(new object[] {
                            VarDeclFnctId})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                IECVarDeclFnctDataTable cln = ((IECVarDeclFnctDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new IECVarDeclFnctDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnVarDeclFnctId = base.Columns["VarDeclFnctId"];
                this.columnVarDeclId = base.Columns["VarDeclId"];
                this.columnFnctDefId = base.Columns["FnctDefId"];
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
                this.columnVarDeclFnctId = new global::System.Data.DataColumn("VarDeclFnctId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVarDeclFnctId);
                this.columnVarDeclId = new global::System.Data.DataColumn("VarDeclId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVarDeclId);
                this.columnFnctDefId = new global::System.Data.DataColumn("FnctDefId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFnctDefId);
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
                this.Constraints.Add(new global::System.Data.UniqueConstraint("VarDeclFnctPKey", new global::System.Data.DataColumn[] {
                                this.columnVarDeclFnctId}, true));
                this.columnVarDeclFnctId.AutoIncrement = true;
                this.columnVarDeclFnctId.AutoIncrementSeed = 1;
                this.columnVarDeclFnctId.AllowDBNull = false;
                this.columnVarDeclFnctId.ReadOnly = true;
                this.columnVarDeclFnctId.Unique = true;
                this.columnVarDeclId.AllowDBNull = false;
                this.columnFnctDefId.AllowDBNull = false;
                this.columnRowVer.ReadOnly = true;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECVarDeclFnctRow NewIECVarDeclFnctRow() {
                return ((IECVarDeclFnctRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new IECVarDeclFnctRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(IECVarDeclFnctRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.IECVarDeclFnctRowChanged != null)) {
                    this.IECVarDeclFnctRowChanged(this, new IECVarDeclFnctRowChangeEvent(((IECVarDeclFnctRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.IECVarDeclFnctRowChanging != null)) {
                    this.IECVarDeclFnctRowChanging(this, new IECVarDeclFnctRowChangeEvent(((IECVarDeclFnctRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.IECVarDeclFnctRowDeleted != null)) {
                    this.IECVarDeclFnctRowDeleted(this, new IECVarDeclFnctRowChangeEvent(((IECVarDeclFnctRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.IECVarDeclFnctRowDeleting != null)) {
                    this.IECVarDeclFnctRowDeleting(this, new IECVarDeclFnctRowChangeEvent(((IECVarDeclFnctRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveIECVarDeclFnctRow(IECVarDeclFnctRow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class IECElemVarTypePropDataTable {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnElemVarTypePropId = new global::System.Data.DataColumn("ElemVarTypePropId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnElemVarTypePropId);
                this.columnElemId = new global::System.Data.DataColumn("ElemId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnElemId);
                this.columnVarTypeId = new global::System.Data.DataColumn("VarTypeId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVarTypeId);
                this.columnConstEnabled = new global::System.Data.DataColumn("ConstEnabled", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnConstEnabled);
                this.columnRetainEnabled = new global::System.Data.DataColumn("RetainEnabled", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRetainEnabled);
                this.columnEdgeEnabled = new global::System.Data.DataColumn("EdgeEnabled", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEdgeEnabled);
                this.columnFnctEnabled = new global::System.Data.DataColumn("FnctEnabled", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFnctEnabled);
                this.columnFnctBlockEnabled = new global::System.Data.DataColumn("FnctBlockEnabled", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFnctBlockEnabled);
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
                this.Constraints.Add(new global::System.Data.UniqueConstraint("ElemVarTypePropPKey", new global::System.Data.DataColumn[] {
                                this.columnElemVarTypePropId}, true));
                this.columnElemVarTypePropId.AutoIncrement = true;
                this.columnElemVarTypePropId.AutoIncrementSeed = 1;
                this.columnElemVarTypePropId.AllowDBNull = false;
                this.columnElemVarTypePropId.ReadOnly = true;
                this.columnElemVarTypePropId.Unique = true;
                this.columnElemId.AllowDBNull = false;
                this.columnVarTypeId.AllowDBNull = false;
                this.columnConstEnabled.AllowDBNull = false;
                this.columnRetainEnabled.AllowDBNull = false;
                this.columnEdgeEnabled.AllowDBNull = false;
                this.columnFnctEnabled.AllowDBNull = false;
                this.columnFnctBlockEnabled.AllowDBNull = false;
                this.columnRowVer.ReadOnly = true;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECElemVarTypePropRow NewIECElemVarTypePropRow() {
                return ((IECElemVarTypePropRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new IECElemVarTypePropRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(IECElemVarTypePropRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.IECElemVarTypePropRowChanged != null)) {
                    this.IECElemVarTypePropRowChanged(this, new IECElemVarTypePropRowChangeEvent(((IECElemVarTypePropRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.IECElemVarTypePropRowChanging != null)) {
                    this.IECElemVarTypePropRowChanging(this, new IECElemVarTypePropRowChangeEvent(((IECElemVarTypePropRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.IECElemVarTypePropRowDeleted != null)) {
                    this.IECElemVarTypePropRowDeleted(this, new IECElemVarTypePropRowChangeEvent(((IECElemVarTypePropRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.IECElemVarTypePropRowDeleting != null)) {
                    this.IECElemVarTypePropRowDeleting(this, new IECElemVarTypePropRowChangeEvent(((IECElemVarTypePropRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveIECElemVarTypePropRow(IECElemVarTypePropRow row) {
                this.Rows.Remove(row);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class IECVarDeclFnctArgDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnVarDeclFnctArgId;

            private global::System.Data.DataColumn columnVarDeclFnctId;

            private global::System.Data.DataColumn columnVarDeclParentId;

            private global::System.Data.DataColumn columnDataTypeParentElemId;

            private global::System.Data.DataColumn columnDataTypeParentId;

            private global::System.Data.DataColumn columnVarDeclLinkId;

            private global::System.Data.DataColumn columnLinkArgument;

            private global::System.Data.DataColumn columnDescription;

            private global::System.Data.DataColumn columnValDflt;

            private global::System.Data.DataColumn columnArgIndex;

            private global::System.Data.DataColumn columnDateCreated;

            private global::System.Data.DataColumn columnWsIdCreated;

            private global::System.Data.DataColumn columnDateModified;

            private global::System.Data.DataColumn columnWsIdModified;

            private global::System.Data.DataColumn columnDateLocked;

            private global::System.Data.DataColumn columnWsIdLocked;

            private global::System.Data.DataColumn columnRowVer;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECVarDeclFnctArgDataTable() {
                this.TableName = "IECVarDeclFnctArg";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal IECVarDeclFnctArgDataTable(global::System.Data.DataTable table) {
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
            protected IECVarDeclFnctArgDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VarDeclFnctArgIdColumn {
                get {
                    return this.columnVarDeclFnctArgId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VarDeclFnctIdColumn {
                get {
                    return this.columnVarDeclFnctId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VarDeclParentIdColumn {
                get {
                    return this.columnVarDeclParentId;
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
            public global::System.Data.DataColumn ArgIndexColumn {
                get {
                    return this.columnArgIndex;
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
            public IECVarDeclFnctArgRow this[int index] {
                get {
                    return ((IECVarDeclFnctArgRow)(this.Rows[index]));
                }
            }

            public event IECVarDeclFnctArgRowChangeEventHandler IECVarDeclFnctArgRowChanging;

            public event IECVarDeclFnctArgRowChangeEventHandler IECVarDeclFnctArgRowChanged;

            public event IECVarDeclFnctArgRowChangeEventHandler IECVarDeclFnctArgRowDeleting;

            public event IECVarDeclFnctArgRowChangeEventHandler IECVarDeclFnctArgRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddIECVarDeclFnctArgRow(IECVarDeclFnctArgRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECVarDeclFnctArgRow FindByVarDeclFnctArgId(int VarDeclFnctArgId) {
                return ((IECVarDeclFnctArgRow)(this.Rows.Find(new object[] {
                            VarDeclFnctArgId})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                IECVarDeclFnctArgDataTable cln = ((IECVarDeclFnctArgDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new IECVarDeclFnctArgDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnVarDeclFnctArgId = base.Columns["VarDeclFnctArgId"];
                this.columnVarDeclFnctId = base.Columns["VarDeclFnctId"];
                this.columnVarDeclParentId = base.Columns["VarDeclParentId"];
                this.columnDataTypeParentElemId = base.Columns["DataTypeParentElemId"];
                this.columnDataTypeParentId = base.Columns["DataTypeParentId"];
                this.columnVarDeclLinkId = base.Columns["VarDeclLinkId"];
                this.columnLinkArgument = base.Columns["LinkArgument"];
                this.columnDescription = base.Columns["Description"];
                this.columnValDflt = base.Columns["ValDflt"];
                this.columnArgIndex = base.Columns["ArgIndex"];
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
                this.columnVarDeclFnctArgId = new global::System.Data.DataColumn("VarDeclFnctArgId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVarDeclFnctArgId);
                this.columnVarDeclFnctId = new global::System.Data.DataColumn("VarDeclFnctId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVarDeclFnctId);
                this.columnVarDeclParentId = new global::System.Data.DataColumn("VarDeclParentId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVarDeclParentId);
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
                this.columnArgIndex = new global::System.Data.DataColumn("ArgIndex", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnArgIndex);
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
                this.Constraints.Add(new global::System.Data.UniqueConstraint("VarDeclFnctArgPKey", new global::System.Data.DataColumn[] {
                                this.columnVarDeclFnctArgId}, true));
                this.columnVarDeclFnctArgId.AutoIncrement = true;
                this.columnVarDeclFnctArgId.AutoIncrementSeed = 1;
                this.columnVarDeclFnctArgId.AllowDBNull = false;
                this.columnVarDeclFnctArgId.ReadOnly = true;
                this.columnVarDeclFnctArgId.Unique = true;
                this.columnVarDeclFnctId.AllowDBNull = false;
                this.columnVarDeclParentId.AllowDBNull = false;
                this.columnArgIndex.AllowDBNull = false;
                this.columnRowVer.ReadOnly = true;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECVarDeclFnctArgRow NewIECVarDeclFnctArgRow() {
                return ((IECVarDeclFnctArgRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new IECVarDeclFnctArgRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(IECVarDeclFnctArgRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.IECVarDeclFnctArgRowChanged != null)) {
                    this.IECVarDeclFnctArgRowChanged(this, new IECVarDeclFnctArgRowChangeEvent(((IECVarDeclFnctArgRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.IECVarDeclFnctArgRowChanging != null)) {
                    this.IECVarDeclFnctArgRowChanging(this, new IECVarDeclFnctArgRowChangeEvent(((IECVarDeclFnctArgRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.IECVarDeclFnctArgRowDeleted != null)) {
                    this.IECVarDeclFnctArgRowDeleted(this, new IECVarDeclFnctArgRowChangeEvent(((IECVarDeclFnctArgRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.IECVarDeclFnctArgRowDeleting != null)) {
                    this.IECVarDeclFnctArgRowDeleting(this, new IECVarDeclFnctArgRowChangeEvent(((IECVarDeclFnctArgRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveIECVarDeclFnctArgRow(IECVarDeclFnctArgRow row) {
                this.Rows.Remove(row);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class IECVarDeclFnctBlockArgDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnVarDeclFnctBlockArgId;

            private global::System.Data.DataColumn columnVarDeclFnctBlockId;

            private global::System.Data.DataColumn columnVarDeclParentId;

            private global::System.Data.DataColumn columnDataTypeParentElemId;

            private global::System.Data.DataColumn columnDataTypeParentId;

            private global::System.Data.DataColumn columnVarDeclLinkId;

            private global::System.Data.DataColumn columnLinkArgument;

            private global::System.Data.DataColumn columnDescription;

            private global::System.Data.DataColumn columnValDflt;

            private global::System.Data.DataColumn columnArgIndex;

            private global::System.Data.DataColumn columnDateCreated;

            private global::System.Data.DataColumn columnWsIdCreated;

            private global::System.Data.DataColumn columnDateModified;

            private global::System.Data.DataColumn columnWsIdLocked;

            private global::System.Data.DataColumn columnRowVer;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECVarDeclFnctBlockArgDataTable() {
                this.TableName = "IECVarDeclFnctBlockArg";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal IECVarDeclFnctBlockArgDataTable(global::System.Data.DataTable table) {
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
            protected IECVarDeclFnctBlockArgDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VarDeclFnctBlockArgIdColumn {
                get {
                    return this.columnVarDeclFnctBlockArgId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VarDeclFnctBlockIdColumn {
                get {
                    return this.columnVarDeclFnctBlockId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VarDeclParentIdColumn {
                get {
                    return this.columnVarDeclParentId;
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
            public global::System.Data.DataColumn ArgIndexColumn {
                get {
                    return this.columnArgIndex;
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
            public IECVarDeclFnctBlockArgRow this[int index] {
                get {
                    return ((IECVarDeclFnctBlockArgRow)(this.Rows[index]));
                }
            }

            public event IECVarDeclFnctBlockArgRowChangeEventHandler IECVarDeclFnctBlockArgRowChanging;

            public event IECVarDeclFnctBlockArgRowChangeEventHandler IECVarDeclFnctBlockArgRowChanged;

            public event IECVarDeclFnctBlockArgRowChangeEventHandler IECVarDeclFnctBlockArgRowDeleting;

            public event IECVarDeclFnctBlockArgRowChangeEventHandler IECVarDeclFnctBlockArgRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddIECVarDeclFnctBlockArgRow(IECVarDeclFnctBlockArgRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECVarDeclFnctBlockArgRow FindByVarDeclFnctBlockArgId(int VarDeclFnctBlockArgId) {
                return ((IECVarDeclFnctBlockArgRow)(this.Rows.Find(new object[] {
                            VarDeclFnctBlockArgId})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                IECVarDeclFnctBlockArgDataTable cln = ((IECVarDeclFnctBlockArgDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new IECVarDeclFnctBlockArgDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnVarDeclFnctBlockArgId = base.Columns["VarDeclFnctBlockArgId"];
                this.columnVarDeclFnctBlockId = base.Columns["VarDeclFnctBlockId"];
                this.columnVarDeclParentId = base.Columns["VarDeclParentId"];
                this.columnDataTypeParentElemId = base.Columns["DataTypeParentElemId"];
                this.columnDataTypeParentId = base.Columns["DataTypeParentId"];
                this.columnVarDeclLinkId = base.Columns["VarDeclLinkId"];
                this.columnLinkArgument = base.Columns["LinkArgument"];
                this.columnDescription = base.Columns["Description"];
                this.columnValDflt = base.Columns["ValDflt"];
                this.columnArgIndex = base.Columns["ArgIndex"];
                this.columnDateCreated = base.Columns["DateCreated"];
                this.columnWsIdCreated = base.Columns["WsIdCreated"];
                this.columnDateModified = base.Columns["DateModified"];
                this.columnWsIdLocked = base.Columns["WsIdLocked"];
                this.columnRowVer = base.Columns["RowVer"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnVarDeclFnctBlockArgId = new global::System.Data.DataColumn("VarDeclFnctBlockArgId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVarDeclFnctBlockArgId);
                this.columnVarDeclFnctBlockId = new global::System.Data.DataColumn("VarDeclFnctBlockId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVarDeclFnctBlockId);
                this.columnVarDeclParentId = new global::System.Data.DataColumn("VarDeclParentId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVarDeclParentId);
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
                this.columnArgIndex = new global::System.Data.DataColumn("ArgIndex", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnArgIndex);
                this.columnDateCreated = new global::System.Data.DataColumn("DateCreated", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateCreated);
                this.columnWsIdCreated = new global::System.Data.DataColumn("WsIdCreated", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWsIdCreated);
                this.columnDateModified = new global::System.Data.DataColumn("DateModified", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateModified);
                this.columnWsIdLocked = new global::System.Data.DataColumn("WsIdLocked", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWsIdLocked);
                this.columnRowVer = new global::System.Data.DataColumn("RowVer", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRowVer);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("VarDeclFnctBlockArgPKey", new global::System.Data.DataColumn[] {
                                this.columnVarDeclFnctBlockArgId}, true));
                this.columnVarDeclFnctBlockArgId.AutoIncrement = true;
                this.columnVarDeclFnctBlockArgId.AutoIncrementSeed = 1;
                this.columnVarDeclFnctBlockArgId.AllowDBNull = false;
                this.columnVarDeclFnctBlockArgId.ReadOnly = true;
                this.columnVarDeclFnctBlockArgId.Unique = true;
                this.columnVarDeclFnctBlockId.AllowDBNull = false;
                this.columnVarDeclParentId.AllowDBNull = false;
                this.columnArgIndex.AllowDBNull = false;
                this.columnRowVer.ReadOnly = true;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECVarDeclFnctBlockArgRow NewIECVarDeclFnctBlockArgRow() {
                return ((IECVarDeclFnctBlockArgRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new IECVarDeclFnctBlockArgRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(IECVarDeclFnctBlockArgRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.IECVarDeclFnctBlockArgRowChanged != null)) {
                    this.IECVarDeclFnctBlockArgRowChanged(this, new IECVarDeclFnctBlockArgRowChangeEvent(((IECVarDeclFnctBlockArgRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.IECVarDeclFnctBlockArgRowChanging != null)) {
                    this.IECVarDeclFnctBlockArgRowChanging(this, new IECVarDeclFnctBlockArgRowChangeEvent(((IECVarDeclFnctBlockArgRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.IECVarDeclFnctBlockArgRowDeleted != null)) {
                    this.IECVarDeclFnctBlockArgRowDeleted(this, new IECVarDeclFnctBlockArgRowChangeEvent(((IECVarDeclFnctBlockArgRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.IECVarDeclFnctBlockArgRowDeleting != null)) {
                    this.IECVarDeclFnctBlockArgRowDeleting(this, new IECVarDeclFnctBlockArgRowChangeEvent(((IECVarDeclFnctBlockArgRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveIECVarDeclFnctBlockArgRow(IECVarDeclFnctBlockArgRow row) {
                this.Rows.Remove(row);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class IECVarDeclDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnVarDeclId;

            private global::System.Data.DataColumn columnParentElemId;

            private global::System.Data.DataColumn columnParentId;

            private global::System.Data.DataColumn columnVarTypeId;

            private global::System.Data.DataColumn columnElemId;

            private global::System.Data.DataColumn columnRetainTypeId;

            private global::System.Data.DataColumn columnVarName;

            private global::System.Data.DataColumn columnDescription;

            private global::System.Data.DataColumn columnValDflt;

            private global::System.Data.DataColumn columnVarIndex;

            private global::System.Data.DataColumn columnDateCreated;

            private global::System.Data.DataColumn columnWsIdCreated;

            private global::System.Data.DataColumn columnDateModified;

            private global::System.Data.DataColumn columnWsIdModified;

            private global::System.Data.DataColumn columnDateLocked;

            private global::System.Data.DataColumn columnWsIdLocked;

            private global::System.Data.DataColumn columnRowVer;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECVarDeclDataTable() {
                this.TableName = "IECVarDecl";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal IECVarDeclDataTable(global::System.Data.DataTable table) {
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
            protected IECVarDeclDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VarDeclIdColumn {
                get {
                    return this.columnVarDeclId;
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
            public global::System.Data.DataColumn VarTypeIdColumn {
                get {
                    return this.columnVarTypeId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ElemIdColumn {
                get {
                    return this.columnElemId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RetainTypeIdColumn {
                get {
                    return this.columnRetainTypeId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VarNameColumn {
                get {
                    return this.columnVarName;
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
            public global::System.Data.DataColumn VarIndexColumn {
                get {
                    return this.columnVarIndex;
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
            public IECVarDeclRow this[int index] {
                get {
                    return ((IECVarDeclRow)(this.Rows[index]));
                }
            }

            public event IECVarDeclRowChangeEventHandler IECVarDeclRowChanging;

            public event IECVarDeclRowChangeEventHandler IECVarDeclRowChanged;

            public event IECVarDeclRowChangeEventHandler IECVarDeclRowDeleting;

            public event IECVarDeclRowChangeEventHandler IECVarDeclRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddIECVarDeclRow(IECVarDeclRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECVarDeclRow FindByVarDeclId(int VarDeclId) {
                return ((IECVarDeclRow)(this.Rows.Find(new object[] {
                            VarDeclId})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                IECVarDeclDataTable cln = ((IECVarDeclDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new IECVarDeclDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnVarDeclId = base.Columns["VarDeclId"];
                this.columnParentElemId = base.Columns["ParentElemId"];
                this.columnParentId = base.Columns["ParentId"];
                this.columnVarTypeId = base.Columns["VarTypeId"];
                this.columnElemId = base.Columns["ElemId"];
                this.columnRetainTypeId = base.Columns["RetainTypeId"];
                this.columnVarName = base.Columns["VarName"];
                this.columnDescription = base.Columns["Description"];
                this.columnValDflt = base.Columns["ValDflt"];
                this.columnVarIndex = base.Columns["VarIndex"];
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
                this.columnVarDeclId = new global::System.Data.DataColumn("VarDeclId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVarDeclId);
                this.columnParentElemId = new global::System.Data.DataColumn("ParentElemId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnParentElemId);
                this.columnParentId = new global::System.Data.DataColumn("ParentId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnParentId);
                this.columnVarTypeId = new global::System.Data.DataColumn("VarTypeId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVarTypeId);
                this.columnElemId = new global::System.Data.DataColumn("ElemId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnElemId);
                this.columnRetainTypeId = new global::System.Data.DataColumn("RetainTypeId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRetainTypeId);
                this.columnVarName = new global::System.Data.DataColumn("VarName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVarName);
                this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.columnValDflt = new global::System.Data.DataColumn("ValDflt", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnValDflt);
                this.columnVarIndex = new global::System.Data.DataColumn("VarIndex", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVarIndex);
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
                this.Constraints.Add(new global::System.Data.UniqueConstraint("VarDeclPKey", new global::System.Data.DataColumn[] {
                                this.columnVarDeclId}, true));
                this.columnVarDeclId.AutoIncrement = true;
                this.columnVarDeclId.AutoIncrementSeed = 1;
                this.columnVarDeclId.AllowDBNull = false;
                this.columnVarDeclId.ReadOnly = true;
                this.columnVarDeclId.Unique = true;
                this.columnParentElemId.AllowDBNull = false;
                this.columnParentId.AllowDBNull = false;
                this.columnVarTypeId.AllowDBNull = false;
                this.columnElemId.AllowDBNull = false;
                this.columnVarName.AllowDBNull = false;
                this.columnRowVer.ReadOnly = true;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECVarDeclRow NewIECVarDeclRow() {
                return ((IECVarDeclRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new IECVarDeclRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(IECVarDeclRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.IECVarDeclRowChanged != null)) {
                    this.IECVarDeclRowChanged(this, new IECVarDeclRowChangeEvent(((IECVarDeclRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.IECVarDeclRowChanging != null)) {
                    this.IECVarDeclRowChanging(this, new IECVarDeclRowChangeEvent(((IECVarDeclRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.IECVarDeclRowDeleted != null)) {
                    this.IECVarDeclRowDeleted(this, new IECVarDeclRowChangeEvent(((IECVarDeclRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.IECVarDeclRowDeleting != null)) {
                    this.IECVarDeclRowDeleting(this, new IECVarDeclRowChangeEvent(((IECVarDeclRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveIECVarDeclRow(IECVarDeclRow row) {
                this.Rows.Remove(row);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class IECVarDeclEnumDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnVarDeclEnumId;

            private global::System.Data.DataColumn columnVarDeclId;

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
            public IECVarDeclEnumDataTable() {
                this.TableName = "IECVarDeclEnum";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal IECVarDeclEnumDataTable(global::System.Data.DataTable table) {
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
            protected IECVarDeclEnumDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VarDeclEnumIdColumn {
                get {
                    return this.columnVarDeclEnumId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VarDeclIdColumn {
                get {
                    return this.columnVarDeclId;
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
            public IECVarDeclEnumRow this[int index] {
                get {
                    return ((IECVarDeclEnumRow)(this.Rows[index]));
                }
            }

            public event IECVarDeclEnumRowChangeEventHandler IECVarDeclEnumRowChanging;

            public event IECVarDeclEnumRowChangeEventHandler IECVarDeclEnumRowChanged;

            public event IECVarDeclEnumRowChangeEventHandler IECVarDeclEnumRowDeleting;

            public event IECVarDeclEnumRowChangeEventHandler IECVarDeclEnumRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddIECVarDeclEnumRow(IECVarDeclEnumRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECVarDeclEnumRow FindByVarDeclEnumId(int VarDeclEnumId) {
                return ((IECVarDeclEnumRow)(this.Rows.Find(new object[] {
                            VarDeclEnumId})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                IECVarDeclEnumDataTable cln = ((IECVarDeclEnumDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new IECVarDeclEnumDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnVarDeclEnumId = base.Columns["VarDeclEnumId"];
                this.columnVarDeclId = base.Columns["VarDeclId"];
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
                this.columnVarDeclEnumId = new global::System.Data.DataColumn("VarDeclEnumId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVarDeclEnumId);
                this.columnVarDeclId = new global::System.Data.DataColumn("VarDeclId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVarDeclId);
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
                this.Constraints.Add(new global::System.Data.UniqueConstraint("VarDeclEnumPKey", new global::System.Data.DataColumn[] {
                                this.columnVarDeclEnumId}, true));
                this.columnVarDeclEnumId.AutoIncrement = true;
                this.columnVarDeclEnumId.AutoIncrementSeed = 1;
                this.columnVarDeclEnumId.AllowDBNull = false;
                this.columnVarDeclEnumId.ReadOnly = true;
                this.columnVarDeclEnumId.Unique = true;
                this.columnVarDeclId.AllowDBNull = false;
                this.columnDataTypeId.AllowDBNull = false;
                this.columnEnumIndex.AllowDBNull = false;
                this.columnEnumName.AllowDBNull = false;
                this.columnRowVer.ReadOnly = true;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECVarDeclEnumRow NewIECVarDeclEnumRow() {
                return ((IECVarDeclEnumRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new IECVarDeclEnumRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(IECVarDeclEnumRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.IECVarDeclEnumRowChanged != null)) {
                    this.IECVarDeclEnumRowChanged(this, new IECVarDeclEnumRowChangeEvent(((IECVarDeclEnumRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.IECVarDeclEnumRowChanging != null)) {
                    this.IECVarDeclEnumRowChanging(this, new IECVarDeclEnumRowChangeEvent(((IECVarDeclEnumRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.IECVarDeclEnumRowDeleted != null)) {
                    this.IECVarDeclEnumRowDeleted(this, new IECVarDeclEnumRowChangeEvent(((IECVarDeclEnumRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.IECVarDeclEnumRowDeleting != null)) {
                    this.IECVarDeclEnumRowDeleting(this, new IECVarDeclEnumRowChangeEvent(((IECVarDeclEnumRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveIECVarDeclEnumRow(IECVarDeclEnumRow row) {
                this.Rows.Remove(row);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class IECVarDeclArrayDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnVarDeclArrayId;

            private global::System.Data.DataColumn columnVarDeclId;

            private global::System.Data.DataColumn columnDataTypeId;

            private global::System.Data.DataColumn columnLength;

            private global::System.Data.DataColumn columnDateCreated;

            private global::System.Data.DataColumn columnWsIdCreated;

            private global::System.Data.DataColumn columnDateModified;

            private global::System.Data.DataColumn columnWsIdModified;

            private global::System.Data.DataColumn columnDateLocked;

            private global::System.Data.DataColumn columnWsIdLocked;

            private global::System.Data.DataColumn columnRowVer;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECVarDeclArrayDataTable() {
                this.TableName = "IECVarDeclArray";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal IECVarDeclArrayDataTable(global::System.Data.DataTable table) {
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
            protected IECVarDeclArrayDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VarDeclArrayIdColumn {
                get {
                    return this.columnVarDeclArrayId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VarDeclIdColumn {
                get {
                    return this.columnVarDeclId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DataTypeIdColumn {
                get {
                    return this.columnDataTypeId;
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
            public IECVarDeclArrayRow this[int index] {
                get {
                    return ((IECVarDeclArrayRow)(this.Rows[index]));
                }
            }

            public event IECVarDeclArrayRowChangeEventHandler IECVarDeclArrayRowChanging;

            public event IECVarDeclArrayRowChangeEventHandler IECVarDeclArrayRowChanged;

            public event IECVarDeclArrayRowChangeEventHandler IECVarDeclArrayRowDeleting;

            public event IECVarDeclArrayRowChangeEventHandler IECVarDeclArrayRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddIECVarDeclArrayRow(IECVarDeclArrayRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECVarDeclArrayRow FindByVarDeclArrayId(int VarDeclArrayId) {
                return ((IECVarDeclArrayRow)(this.Rows.Find(new object[] {
                            VarDeclArrayId})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                IECVarDeclArrayDataTable cln = ((IECVarDeclArrayDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new IECVarDeclArrayDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnVarDeclArrayId = base.Columns["VarDeclArrayId"];
                this.columnVarDeclId = base.Columns["VarDeclId"];
                this.columnDataTypeId = base.Columns["DataTypeId"];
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
                this.columnVarDeclArrayId = new global::System.Data.DataColumn("VarDeclArrayId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVarDeclArrayId);
                this.columnVarDeclId = new global::System.Data.DataColumn("VarDeclId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVarDeclId);
                this.columnDataTypeId = new global::System.Data.DataColumn("DataTypeId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDataTypeId);
                this.columnLength = new global::System.Data.DataColumn("Length", typeof(int), null, global::System.Data.MappingType.Element);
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
                this.Constraints.Add(new global::System.Data.UniqueConstraint("VarDeclArrayPKey", new global::System.Data.DataColumn[] {
                                this.columnVarDeclArrayId}, true));
                this.columnVarDeclArrayId.AutoIncrement = true;
                this.columnVarDeclArrayId.AutoIncrementSeed = 1;
                this.columnVarDeclArrayId.AllowDBNull = false;
                this.columnVarDeclArrayId.ReadOnly = true;
                this.columnVarDeclArrayId.Unique = true;
                this.columnVarDeclId.AllowDBNull = false;
                this.columnDataTypeId.AllowDBNull = false;
                this.columnLength.AllowDBNull = false;
                this.columnRowVer.ReadOnly = true;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECVarDeclArrayRow NewIECVarDeclArrayRow() {
                return ((IECVarDeclArrayRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new IECVarDeclArrayRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(IECVarDeclArrayRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.IECVarDeclArrayRowChanged != null)) {
                    this.IECVarDeclArrayRowChanged(this, new IECVarDeclArrayRowChangeEvent(((IECVarDeclArrayRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.IECVarDeclArrayRowChanging != null)) {
                    this.IECVarDeclArrayRowChanging(this, new IECVarDeclArrayRowChangeEvent(((IECVarDeclArrayRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.IECVarDeclArrayRowDeleted != null)) {
                    this.IECVarDeclArrayRowDeleted(this, new IECVarDeclArrayRowChangeEvent(((IECVarDeclArrayRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.IECVarDeclArrayRowDeleting != null)) {
                    this.IECVarDeclArrayRowDeleting(this, new IECVarDeclArrayRowChangeEvent(((IECVarDeclArrayRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveIECVarDeclArrayRow(IECVarDeclArrayRow row) {
                this.Rows.Remove(row);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class IECVarDeclArrayDimDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnVarDeclArrayDimId;

            private global::System.Data.DataColumn columnVarDeclArrayId;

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
            public IECVarDeclArrayDimDataTable() {
                this.TableName = "IECVarDeclArrayDim";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal IECVarDeclArrayDimDataTable(global::System.Data.DataTable table) {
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
            protected IECVarDeclArrayDimDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VarDeclArrayDimIdColumn {
                get {
                    return this.columnVarDeclArrayDimId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VarDeclArrayIdColumn {
                get {
                    return this.columnVarDeclArrayId;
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
            public IECVarDeclArrayDimRow this[int index] {
                get {
                    return ((IECVarDeclArrayDimRow)(this.Rows[index]));
                }
            }

            public event IECVarDeclArrayDimRowChangeEventHandler IECVarDeclArrayDimRowChanging;

            public event IECVarDeclArrayDimRowChangeEventHandler IECVarDeclArrayDimRowChanged;

            public event IECVarDeclArrayDimRowChangeEventHandler IECVarDeclArrayDimRowDeleting;

            public event IECVarDeclArrayDimRowChangeEventHandler IECVarDeclArrayDimRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddIECVarDeclArrayDimRow(IECVarDeclArrayDimRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECVarDeclArrayDimRow FindByVarDeclArrayDimId(int VarDeclArrayDimId) {
                return ((IECVarDeclArrayDimRow)(this.Rows.Find(new object[] {
                            VarDeclArrayDimId})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                IECVarDeclArrayDimDataTable cln = ((IECVarDeclArrayDimDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new IECVarDeclArrayDimDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnVarDeclArrayDimId = base.Columns["VarDeclArrayDimId"];
                this.columnVarDeclArrayId = base.Columns["VarDeclArrayId"];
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
                this.columnVarDeclArrayDimId = new global::System.Data.DataColumn("VarDeclArrayDimId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVarDeclArrayDimId);
                this.columnVarDeclArrayId = new global::System.Data.DataColumn("VarDeclArrayId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVarDeclArrayId);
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
                this.Constraints.Add(new global::System.Data.UniqueConstraint("VarDeclArrayDimPKey", new global::System.Data.DataColumn[] {
                                this.columnVarDeclArrayDimId}, true));
                this.columnVarDeclArrayDimId.AutoIncrement = true;
                this.columnVarDeclArrayDimId.AutoIncrementSeed = 1;
                this.columnVarDeclArrayDimId.AllowDBNull = false;
                this.columnVarDeclArrayDimId.ReadOnly = true;
                this.columnVarDeclArrayDimId.Unique = true;
                this.columnVarDeclArrayId.AllowDBNull = false;
                this.columnDimIndex.AllowDBNull = false;
                this.columnLBound.AllowDBNull = false;
                this.columnUBound.AllowDBNull = false;
                this.columnRowVer.ReadOnly = true;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECVarDeclArrayDimRow NewIECVarDeclArrayDimRow() {
                return ((IECVarDeclArrayDimRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new IECVarDeclArrayDimRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(IECVarDeclArrayDimRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.IECVarDeclArrayDimRowChanged != null)) {
                    this.IECVarDeclArrayDimRowChanged(this, new IECVarDeclArrayDimRowChangeEvent(((IECVarDeclArrayDimRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.IECVarDeclArrayDimRowChanging != null)) {
                    this.IECVarDeclArrayDimRowChanging(this, new IECVarDeclArrayDimRowChangeEvent(((IECVarDeclArrayDimRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.IECVarDeclArrayDimRowDeleted != null)) {
                    this.IECVarDeclArrayDimRowDeleted(this, new IECVarDeclArrayDimRowChangeEvent(((IECVarDeclArrayDimRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.IECVarDeclArrayDimRowDeleting != null)) {
                    this.IECVarDeclArrayDimRowDeleting(this, new IECVarDeclArrayDimRowChangeEvent(((IECVarDeclArrayDimRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveIECVarDeclArrayDimRow(IECVarDeclArrayDimRow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class IECVarDeclGlbArgRow {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECVarDeclRow IECVarDeclRow {
                get {
                    return ((IECVarDeclRow)(this.GetParentRow(this.Table.ParentRelations["VarDeclGlbArgVarDeclId"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["VarDeclGlbArgVarDeclId"]);
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class IECRetainTypeRowChangeEvent : global::System.EventArgs {

            private IECRetainTypeRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECRetainTypeRowChangeEvent(IECRetainTypeRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECRetainTypeRow Row {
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

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class IECEdgeTypeRowChangeEvent : global::System.EventArgs {

            private IECEdgeTypeRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECEdgeTypeRowChangeEvent(IECEdgeTypeRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECEdgeTypeRow Row {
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

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class IECVarDeclFnctBlockRowChangeEvent : global::System.EventArgs {

            private IECVarDeclFnctBlockRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECVarDeclFnctBlockRowChangeEvent(IECVarDeclFnctBlockRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECVarDeclFnctBlockRow Row {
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

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class IECVarDeclFnctRowChangeEvent : global::System.EventArgs {

            private IECVarDeclFnctRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECVarDeclFnctRowChangeEvent(IECVarDeclFnctRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECVarDeclFnctRow Row {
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

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class IECVarDeclTypeRowChangeEvent : global::System.EventArgs {

            private IECVarDeclTypeRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECVarDeclTypeRowChangeEvent(IECVarDeclTypeRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECVarDeclTypeRow Row {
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

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class IECElemVarTypePropRowChangeEvent : global::System.EventArgs {

            private IECElemVarTypePropRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECElemVarTypePropRowChangeEvent(IECElemVarTypePropRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECElemVarTypePropRow Row {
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

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class IECVarDeclFnctArgRowChangeEvent : global::System.EventArgs {

            private IECVarDeclFnctArgRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECVarDeclFnctArgRowChangeEvent(IECVarDeclFnctArgRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECVarDeclFnctArgRow Row {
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

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class IECVarDeclFnctBlockArgRowChangeEvent : global::System.EventArgs {

            private IECVarDeclFnctBlockArgRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECVarDeclFnctBlockArgRowChangeEvent(IECVarDeclFnctBlockArgRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECVarDeclFnctBlockArgRow Row {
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

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class IECVarDeclRowChangeEvent : global::System.EventArgs {

            private IECVarDeclRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECVarDeclRowChangeEvent(IECVarDeclRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECVarDeclRow Row {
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

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class IECVarDeclEnumRowChangeEvent : global::System.EventArgs {

            private IECVarDeclEnumRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECVarDeclEnumRowChangeEvent(IECVarDeclEnumRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECVarDeclEnumRow Row {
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

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class IECVarDeclArrayRowChangeEvent : global::System.EventArgs {

            private IECVarDeclArrayRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECVarDeclArrayRowChangeEvent(IECVarDeclArrayRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECVarDeclArrayRow Row {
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

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class IECVarDeclArrayDimRowChangeEvent : global::System.EventArgs {

            private IECVarDeclArrayDimRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECVarDeclArrayDimRowChangeEvent(IECVarDeclArrayDimRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECVarDeclArrayDimRow Row {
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

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class IECVarDeclGlbArgRowChangeEvent : global::System.EventArgs {

            private IECVarDeclGlbArgRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECVarDeclGlbArgRowChangeEvent(IECVarDeclGlbArgRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECVarDeclGlbArgRow Row {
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

        public delegate void IECRetainTypeRowChangeEventHandler(object sender, IECRetainTypeRowChangeEvent e);

        public delegate void IECEdgeTypeRowChangeEventHandler(object sender, IECEdgeTypeRowChangeEvent e);

        public delegate void IECVarDeclFnctBlockRowChangeEventHandler(object sender, IECVarDeclFnctBlockRowChangeEvent e);

        public delegate void IECVarDeclFnctRowChangeEventHandler(object sender, IECVarDeclFnctRowChangeEvent e);

        public delegate void IECVarDeclTypeRowChangeEventHandler(object sender, IECVarDeclTypeRowChangeEvent e);

        public delegate void IECElemVarTypePropRowChangeEventHandler(object sender, IECElemVarTypePropRowChangeEvent e);

        public delegate void IECVarDeclFnctArgRowChangeEventHandler(object sender, IECVarDeclFnctArgRowChangeEvent e);

        public delegate void IECVarDeclFnctBlockArgRowChangeEventHandler(object sender, IECVarDeclFnctBlockArgRowChangeEvent e);

        public delegate void IECVarDeclRowChangeEventHandler(object sender, IECVarDeclRowChangeEvent e);

        public delegate void IECVarDeclEnumRowChangeEventHandler(object sender, IECVarDeclEnumRowChangeEvent e);

        public delegate void IECVarDeclArrayRowChangeEventHandler(object sender, IECVarDeclArrayRowChangeEvent e);

        public delegate void IECVarDeclArrayDimRowChangeEventHandler(object sender, IECVarDeclArrayDimRowChangeEvent e);

        public delegate void IECVarDeclGlbArgRowChangeEventHandler(object sender, IECVarDeclGlbArgRowChangeEvent e);
    }
}
