/*
 * Keeps diagram links and nodes in memory as two typed tables, GUILink and GUINode, inside one
 * DataSet subclass, with typed rows, typed row events and XML schema hooks. Construction runs
 * InitClass, which adds both tables; each table's own InitClass builds its columns, primary key
 * and null rules. The data set and each table cache references in fields, and InitVars rebinds
 * those fields by name whenever the underlying tables or columns may have been swapped: after
 * cloning, XML reads, runtime deserialization, or removal of a table or relation. Rows created by
 * NewRow come from each table's NewRowFromBuilder, so they are the typed row classes, and each
 * caches its typed table to reach column fields. Every typed row event is raised after the base
 * DataTable event for the same change.
 */
using System;
using System.Data;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;


namespace qualelia.qualeliaLogic.Data.Sql {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("DiagramDs")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public class DiagramDs : DataSet {
        
        /// <summary>
        /// Cached GUILink table, set by InitClass and rebound by InitVars; it becomes null when no
        /// table of that name is in Tables, for example after the table is removed or after an XML
        /// read whose content lacked it.
        /// </summary>
        private GUILinkDataTable tableGUILink;
        
        /// <summary>
        /// Cached GUINode table, kept under the same rules as the GUILink field above.
        /// </summary>
        private GUINodeDataTable tableGUINode;

        /// <summary>
        /// Backing store for the SchemaSerializationMode override; it starts at IncludeSchema,
        /// InitClass assigns the same value again, and Clone copies the current value to the clone.
        /// </summary>
        private SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
        
        /// <summary>
        /// Builds an empty data set whose two typed tables are ready to take rows.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public DiagramDs() {
            // BeginInit and EndInit bracket InitClass so the table additions form one
            // initialization step.
            this.BeginInit();
            this.InitClass();
            // One handler serves both collections. It is attached after InitClass, so the two
            // initial table adds never reach SchemaChanged, which in any case only reacts to
            // removals.
            System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler1;
            base.Relations.CollectionChanged += schemaChangedHandler1;
            this.EndInit();
        }
        
        /// <summary>
        /// Rebuilds the data set during runtime deserialization. Passing false as the base's third
        /// argument leaves schema building to this body, which takes one of three routes: a binary
        /// payload, an XML schema rebuilt into typed tables, or an XML schema read straight into
        /// this instance.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected DiagramDs(SerializationInfo info, StreamingContext context) : 
                base(info, context, false) {
            // For a binary payload the base constructor has already restored the tables, so
            // InitVars(false) only rebinds the two table fields and leaves column fields to the
            // tables themselves, then the handler is wired and the constructor returns early.
            if ((this.IsBinarySerialized(info, context) == true)) {
                this.InitVars(false);
                System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
                this.Tables.CollectionChanged += schemaChangedHandler1;
                this.Relations.CollectionChanged += schemaChangedHandler1;
                return;
            }
            // The schema arrives as an XSD string stored under the XmlSchema key of the
            // serialization info.
            string strSchema = ((string)(info.GetValue("XmlSchema", typeof(string))));
            // IncludeSchema route: the schema is parsed into a scratch DataSet first so that
            // GUILink and GUINode can be re-created as typed tables before any columns exist;
            // creating them here is what makes rows loaded later typed.
            if ((this.DetermineSchemaSerializationMode(info, context) == System.Data.SchemaSerializationMode.IncludeSchema)) {
                DataSet ds = new DataSet();
                // The string reader wraps the XSD text so ReadXmlSchema can parse it without
                // touching any file.
                ds.ReadXmlSchema(new XmlTextReader(new System.IO.StringReader(strSchema)));
                if ((ds.Tables["GUILink"] != null)) {
                    // The copy constructor brings over table-level settings only, so this typed
                    // table starts with no columns; if the parsed schema has no table of this
                    // name, the add is skipped and the field stays null.
                    base.Tables.Add(new GUILinkDataTable(ds.Tables["GUILink"]));
                }
                if ((ds.Tables["GUINode"] != null)) {
                    base.Tables.Add(new GUINodeDataTable(ds.Tables["GUINode"]));
                }
                // The data-set-level settings are taken from the parsed schema so this instance
                // matches it before the merge.
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                // Copying EnforceConstraints here means the merge below runs under the parsed
                // schema's setting rather than InitClass's.
                this.EnforceConstraints = ds.EnforceConstraints;
                // Merge with MissingSchemaAction.Add fills the empty typed tables with the scratch
                // set's columns and constraints and adds any other tables it holds;
                // preserveChanges is false. InitVars then binds the column fields, which stay null
                // until it runs.
                this.Merge(ds, false, System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                // Otherwise the schema is read directly into this instance, with no scratch set
                // and no InitVars call.
                this.ReadXmlSchema(new XmlTextReader(new System.IO.StringReader(strSchema)));
            }
            // Loads the serialized row data; it needs the schema set up above to be in place
            // first.
            this.GetSerializationData(info, context);
            // Handlers are attached only now, so tables added while rebuilding never reach
            // SchemaChanged.
            System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
        }
        
        /// <summary>
        /// Typed access to the link table. It returns the cached field rather than looking up by
        /// name, so it reflects the last InitVars and can be null.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public GUILinkDataTable GUILink {
            get {
                return this.tableGUILink;
            }
        }
        
        /// <summary>
        /// Typed access to the node table, with the same cached-field behaviour as GUILink.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public GUINodeDataTable GUINode {
            get {
                return this.tableGUINode;
            }
        }
        
        /// <summary>
        /// Reads and writes the backing field, so a value set here is what Clone carries over to a
        /// clone.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(true)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public override SchemaSerializationMode SchemaSerializationMode {
            get {
                return this._schemaSerializationMode;
            }
            set {
                this._schemaSerializationMode = value;
            }
        }
        
        /// <summary>
        /// Hides the base property only to change designer visibility; it returns the same
        /// collection, so removing a table through it still triggers SchemaChanged.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new DataTableCollection Tables {
            get {
                return base.Tables;
            }
        }
        
        /// <summary>
        /// Same collection as base Relations; removing a relation here also runs SchemaChanged and
        /// so rebinds the table fields.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new DataRelationCollection Relations {
            get {
                return base.Relations;
            }
        }
        
        /// <summary>
        /// Base-class hook that builds the typed schema; it repeats the BeginInit, InitClass,
        /// EndInit sequence of the public constructor but attaches no schema handler.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitializeDerivedDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override DataSet Clone() {
            // The base clone is cast back to this type; its table fields must then be rebound to
            // the tables it now holds.
            DiagramDs cln = ((DiagramDs)(base.Clone()));
            // InitVars with table binding rebinds the table fields and each table's column fields
            // by name inside the clone.
            cln.InitVars();
            // Copied explicitly so the clone keeps this instance's setting instead of the
            // IncludeSchema value set during construction.
            cln.SchemaSerializationMode = this.SchemaSerializationMode;
            return cln;
        }
        
        /// <summary>
        /// Returning false keeps designer serialization from writing the Tables collection, and the
        /// override below does the same for Relations.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeTables() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeRelations() {
            return false;
        }
        
        /// <summary>
        /// Reads this data set from XML on the XML-serialization path; the mode is taken from the
        /// XML itself, not from the SchemaSerializationMode property.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void ReadXmlSerializable(XmlReader reader) {
            if ((this.DetermineSchemaSerializationMode(reader) == System.Data.SchemaSerializationMode.IncludeSchema)) {
                // Reset clears all tables, relations and data, so the typed tables are rebuilt
                // from the XML instead of filling those InitClass made; a table name absent from
                // the XML leaves its field null after InitVars.
                this.Reset();
                DataSet ds = new DataSet();
                // The whole document, schema and data, goes into a scratch DataSet, then the same
                // copy-then-merge sequence as the deserialization constructor turns it into typed
                // tables.
                ds.ReadXml(reader);
                if ((ds.Tables["GUILink"] != null)) {
                    base.Tables.Add(new GUILinkDataTable(ds.Tables["GUILink"]));
                }
                if ((ds.Tables["GUINode"] != null)) {
                    base.Tables.Add(new GUINodeDataTable(ds.Tables["GUINode"]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                // This merge moves both the columns and the rows read from the XML into the typed
                // tables.
                this.Merge(ds, false, System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                // Without an embedded schema the XML is read into the existing tables and the
                // cached fields are rebound afterwards.
                this.ReadXml(reader);
                this.InitVars();
            }
        }

        /// <summary>
        /// Produces this data set's XSD as an XmlSchema object by writing it to memory and parsing
        /// it back.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override XmlSchema GetSchemaSerializable() {
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            // A null encoding is passed to the writer, leaving encoding choice to XmlTextWriter.
            this.WriteXmlSchema(new XmlTextWriter(stream, null));
            // Rewinds to the start; without it the reader would begin at the end of the written
            // schema and find nothing to read.
            stream.Position = 0;
            return XmlSchema.Read(new XmlTextReader(stream), null);
        }
        
        /// <summary>
        /// Rebinds the table fields and each table's column fields.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            this.InitVars(true);
        }
        
        /// <summary>
        /// Looks up each table by name and casts it to its typed class. A missing table gives null
        /// and skips its column binding; with initTable false only the two table fields are set.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars(bool initTable) {
            this.tableGUILink = ((GUILinkDataTable)(base.Tables["GUILink"]));
            if ((initTable == true)) {
                if ((this.tableGUILink != null)) {
                    this.tableGUILink.InitVars();
                }
            }
            this.tableGUINode = ((GUINodeDataTable)(base.Tables["GUINode"]));
            if ((initTable == true)) {
                if ((this.tableGUINode != null)) {
                    this.tableGUINode.InitVars();
                }
            }
        }
        
        /// <summary>
        /// Defines the schema from scratch: data set name, prefix, namespace, constraint
        /// enforcement and serialization mode, then creates and adds both typed tables, whose
        /// constructors build their columns.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "DiagramDs";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/DiagramDs.xsd";
            // With EnforceConstraints true the unique keys on LinkId and NodeId are checked as
            // rows change rather than deferred.
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // Tables are added in this order, GUILink before GUINode, which is also their order in
            // Tables.
            this.tableGUILink = new GUILinkDataTable();
            base.Tables.Add(this.tableGUILink);
            this.tableGUINode = new GUINodeDataTable();
            base.Tables.Add(this.tableGUINode);
        }
        
        /// <summary>
        /// Returning false keeps designer serialization from persisting the GUILink property; the
        /// method below does the same for GUINode.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeGUILink() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeGUINode() {
            return false;
        }
        
        /// <summary>
        /// Only removals matter: after a table or relation is removed the cached fields may point
        /// at a table no longer in the set, so InitVars rebinds them, giving null for a removed
        /// table. Additions are ignored, so a table added later under either name is not picked up
        /// until some other path calls InitVars.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void SchemaChanged(object sender, System.ComponentModel.CollectionChangeEventArgs e) {
            if ((e.Action == System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }
        
        /// <summary>
        /// Schema provider named in the XmlSchemaProvider attribute on the class. It builds a
        /// throwaway DiagramDs, adds that instance's full XSD to the given set, and returns a type
        /// whose sequence holds one wildcard element in the data set's namespace.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static XmlSchemaComplexType GetTypedDataSetSchema(XmlSchemaSet xs) {
            DiagramDs ds = new DiagramDs();
            XmlSchemaComplexType type = new XmlSchemaComplexType();
            XmlSchemaSequence sequence = new XmlSchemaSequence();
            // Adding the full schema lets the wildcard below resolve to the real GUILink and
            // GUINode element definitions.
            xs.Add(ds.GetSchemaSerializable());
            XmlSchemaAny any = new XmlSchemaAny();
            any.Namespace = ds.Namespace;
            sequence.Items.Add(any);
            type.Particle = sequence;
            return type;
        }
        
        /// <summary>
        /// Handler signature for the four typed GUILink row events; the argument carries the typed
        /// row and its DataRowAction.
        /// </summary>
        public delegate void GUILinkRowChangeEventHandler(object sender, GUILinkRowChangeEvent e);
        
        /// <summary>
        /// Handler signature for the four typed GUINode row events.
        /// </summary>
        public delegate void GUINodeRowChangeEventHandler(object sender, GUINodeRowChangeEvent e);

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [XmlSchemaProvider("GetTypedTableSchema")]
        [global::System.Serializable()]
        public class GUILinkDataTable : DataTable, System.Collections.IEnumerable {
            
            /// <summary>
            /// Column fields, one per column in InitClass order. GUILinkRow properties reach their
            /// cells through these, and InitVars rebinds them by name whenever columns may have
            /// been replaced.
            /// </summary>
            private DataColumn columnLinkId;
            
            private DataColumn columnProjId;
            
            private DataColumn columnParentId;
            
            private DataColumn columnParentElemId;
            
            private DataColumn columnContent;
            
            private DataColumn columnDateCreated;
            
            private DataColumn columnWsIdCreated;
            
            private DataColumn columnDateModified;
            
            private DataColumn columnWsIdModified;
            
            private DataColumn columnDateLocked;
            
            private DataColumn columnWsIdLocked;

            private DataColumn columnRowVer;

            /// <summary>
            /// Creates the table with all twelve columns, its primary key and its null rules
            /// already in place.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public GUILinkDataTable() {
                // The name is set first; the data set later finds this table under it through
                // Tables["GUILink"].
                this.TableName = "GUILink";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Copy constructor used when rebuilding from a parsed schema. It copies table-level
            /// settings only and adds no columns; those arrive later through Merge.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal GUILinkDataTable(DataTable table) {
                this.TableName = table.TableName;
                // Case sensitivity, locale and namespace are copied only when they differ from the
                // source data set's, so a value equal to the data set's stays inherited from
                // whichever data set owns this table.
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                // Locales are compared by their string names rather than as culture objects.
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            /// <summary>
            /// Serialization constructor: the base restores columns and rows, then InitVars binds
            /// the column fields to them.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected GUILinkDataTable(SerializationInfo info, StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            /// <summary>
            /// Column accessors return the cached fields; each is null until InitClass or InitVars
            /// has run on a table that holds that column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn LinkIdColumn {
                get {
                    return this.columnLinkId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn ProjIdColumn {
                get {
                    return this.columnProjId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn ParentIdColumn {
                get {
                    return this.columnParentId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn ParentElemIdColumn {
                get {
                    return this.columnParentElemId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn ContentColumn {
                get {
                    return this.columnContent;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn DateCreatedColumn {
                get {
                    return this.columnDateCreated;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn WsIdCreatedColumn {
                get {
                    return this.columnWsIdCreated;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn DateModifiedColumn {
                get {
                    return this.columnDateModified;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn WsIdModifiedColumn {
                get {
                    return this.columnWsIdModified;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn DateLockedColumn {
                get {
                    return this.columnDateLocked;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn WsIdLockedColumn {
                get {
                    return this.columnWsIdLocked;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn RowVerColumn {
                get {
                    return this.columnRowVer;
                }
            }
            
            /// <summary>
            /// Row count, equal to Rows.Count and hidden from property grids.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Typed indexer over Rows by position; an out-of-range index throws from the Rows
            /// collection, and the cast holds for rows built by NewRowFromBuilder.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public GUILinkRow this[int index] {
                get {
                    return ((GUILinkRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// Typed counterparts of RowChanging, RowChanged, RowDeleting and RowDeleted, raised by
            /// the On... overrides below.
            /// </summary>
            public event GUILinkRowChangeEventHandler GUILinkRowChanging;
            
            public event GUILinkRowChangeEventHandler GUILinkRowChanged;
            
            public event GUILinkRowChangeEventHandler GUILinkRowDeleting;
            
            public event GUILinkRowChangeEventHandler GUILinkRowDeleted;
            
            /// <summary>
            /// Adds a row made by NewGUILinkRow; the row must belong to this table and not already
            /// be in it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddGUILinkRow(GUILinkRow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// Builds, fills and adds a row in one call. Values go through ItemArray in InitClass
            /// column order, so the array must keep that order; the leading null leaves LinkId to
            /// auto-increment. On a fresh table the first call gives LinkId 1 and the next 2, from
            /// seed 1 and the default step of 1.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public GUILinkRow AddGUILinkRow(int ProjId, int ParentId, int ParentElemId, byte[] Content, System.DateTime DateCreated, string WsIdCreated, System.DateTime DateModified, string WsIdModified, System.DateTime DateLocked, string WsIdLocked, byte[] RowVer) {
                GUILinkRow rowGUILinkRow = ((GUILinkRow)(this.NewRow()));
                rowGUILinkRow.ItemArray = new object[] {
                        null,
                        ProjId,
                        ParentId,
                        ParentElemId,
                        Content,
                        DateCreated,
                        WsIdCreated,
                        DateModified,
                        WsIdModified,
                        DateLocked,
                        WsIdLocked,
                        RowVer};
                // Adding checks the LinkId key and the required ProjId, ParentId and ParentElemId
                // columns; a violation throws and the row is not added.
                this.Rows.Add(rowGUILinkRow);
                return rowGUILinkRow;
            }
            
            /// <summary>
            /// Looks up a row by the primary key defined in InitClass; returns null when no row has
            /// that LinkId.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public GUILinkRow FindByLinkId(int LinkId) {
                return ((GUILinkRow)(this.Rows.Find(new object[] {
                            LinkId})));
            }
            
            /// <summary>
            /// Yields DataRow items from Rows, so foreach items need a cast to GUILinkRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// Copies the structure without rows and rebinds the clone's column fields to its own
            /// columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override DataTable Clone() {
                GUILinkDataTable cln = ((GUILinkDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// Factory the base DataTable calls when it needs a new instance of this table type, so
            /// copies stay typed.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataTable CreateInstance() {
                return new GUILinkDataTable();
            }
            
            /// <summary>
            /// Rebinds every column field by column name; a name not present leaves that field
            /// null. Runs after deserialization, cloning and schema merges, where column objects
            /// differ from those InitClass created.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnLinkId = base.Columns["LinkId"];
                this.columnProjId = base.Columns["ProjId"];
                this.columnParentId = base.Columns["ParentId"];
                this.columnParentElemId = base.Columns["ParentElemId"];
                this.columnContent = base.Columns["Content"];
                this.columnDateCreated = base.Columns["DateCreated"];
                this.columnWsIdCreated = base.Columns["WsIdCreated"];
                this.columnDateModified = base.Columns["DateModified"];
                this.columnWsIdModified = base.Columns["WsIdModified"];
                this.columnDateLocked = base.Columns["DateLocked"];
                this.columnWsIdLocked = base.Columns["WsIdLocked"];
                this.columnRowVer = base.Columns["RowVer"];
            }
            
            /// <summary>
            /// Defines the columns in the order AddGUILinkRow relies on, then the key and the
            /// column rules.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnLinkId = new DataColumn("LinkId", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnLinkId);
                this.columnProjId = new DataColumn("ProjId", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnProjId);
                this.columnParentId = new DataColumn("ParentId", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnParentId);
                this.columnParentElemId = new DataColumn("ParentElemId", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnParentElemId);
                this.columnContent = new DataColumn("Content", typeof(byte[]), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnContent);
                this.columnDateCreated = new DataColumn("DateCreated", typeof(global::System.DateTime), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateCreated);
                this.columnWsIdCreated = new DataColumn("WsIdCreated", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnWsIdCreated);
                this.columnDateModified = new DataColumn("DateModified", typeof(global::System.DateTime), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateModified);
                this.columnWsIdModified = new DataColumn("WsIdModified", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnWsIdModified);
                this.columnDateLocked = new DataColumn("DateLocked", typeof(global::System.DateTime), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateLocked);
                this.columnWsIdLocked = new DataColumn("WsIdLocked", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnWsIdLocked);
                this.columnRowVer = new DataColumn("RowVer", typeof(byte[]), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnRowVer);
                // The third argument makes this unique constraint the primary key on LinkId, which
                // the Rows.Find call in FindByLinkId depends on.
                this.Constraints.Add(new UniqueConstraint("DiagramDsKey1", new DataColumn[] {
                                this.columnLinkId}, true));
                // LinkId is generated: it counts up from 1, rejects null and is read-only, so
                // callers leave it unset.
                this.columnLinkId.AutoIncrement = true;
                this.columnLinkId.AutoIncrementSeed = 1;
                this.columnLinkId.AllowDBNull = false;
                this.columnLinkId.ReadOnly = true;
                this.columnLinkId.Unique = true;
                // These three are required; Content, the date columns and the WsId columns stay
                // nullable, which is why GUILinkRow has Is...Null and Set...Null methods for them.
                this.columnProjId.AllowDBNull = false;
                this.columnParentId.AllowDBNull = false;
                this.columnParentElemId.AllowDBNull = false;
                // RowVer is marked read-only but, unlike LinkId, is neither generated nor
                // required.
                this.columnRowVer.ReadOnly = true;
            }
            
            /// <summary>
            /// Creates a detached typed row with default values; it joins the table only through
            /// AddGUILinkRow or Rows.Add.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public GUILinkRow NewGUILinkRow() {
                return ((GUILinkRow)(this.NewRow()));
            }
            
            /// <summary>
            /// Called by the base NewRow; returning GUILinkRow here is what makes rows created by
            /// NewRow typed.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new GUILinkRow(builder);
            }
            
            /// <summary>
            /// Tells the base which element type to use for the row arrays it creates.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override System.Type GetRowType() {
                return typeof(GUILinkRow);
            }
            
            /// <summary>
            /// Calls the base first, so untyped RowChanged handlers run before GUILinkRowChanged;
            /// the typed event is raised only if it has subscribers. The three overrides below keep
            /// the same order.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.GUILinkRowChanged != null)) {
                    this.GUILinkRowChanged(this, new GUILinkRowChangeEvent(((GUILinkRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.GUILinkRowChanging != null)) {
                    this.GUILinkRowChanging(this, new GUILinkRowChangeEvent(((GUILinkRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.GUILinkRowDeleted != null)) {
                    this.GUILinkRowDeleted(this, new GUILinkRowChangeEvent(((GUILinkRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.GUILinkRowDeleting != null)) {
                    this.GUILinkRowDeleting(this, new GUILinkRowChangeEvent(((GUILinkRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Removes the row from the collection outright instead of marking it deleted as
            /// DataRow.Delete does, so no pending deletion is left for a later update.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveGUILinkRow(GUILinkRow row) {
                this.Rows.Remove(row);
            }
            
            /// <summary>
            /// Schema provider named in this table's XmlSchemaProvider attribute. It adds the full
            /// DiagramDs schema to the set and describes the table's XML as optional inline schema
            /// elements followed by a diffgram element, marked with fixed namespace and table-type
            /// attributes.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static XmlSchemaComplexType GetTypedTableSchema(XmlSchemaSet xs) {
                XmlSchemaComplexType type = new XmlSchemaComplexType();
                XmlSchemaSequence sequence = new XmlSchemaSequence();
                DiagramDs ds = new DiagramDs();
                xs.Add(ds.GetSchemaSerializable());
                // First wildcard: any number of elements from the XML Schema namespace, including
                // none, validated laxly.
                XmlSchemaAny any1 = new XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                // Second wildcard: one diffgram element; MinOccurs is 1 and MaxOccurs stays at its
                // default of 1.
                XmlSchemaAny any2 = new XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                // The fixed attributes tie the XML to this data set's namespace and to the
                // GUILinkDataTable type name.
                XmlSchemaAttribute attribute1 = new XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                XmlSchemaAttribute attribute2 = new XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "GUILinkDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                return type;
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [XmlSchemaProvider("GetTypedTableSchema")]
        [global::System.Serializable()]
        public class GUINodeDataTable : DataTable, System.Collections.IEnumerable {
            
            /// <summary>
            /// Column fields as in GUILinkDataTable, with NodeId as the key and an extra VarDeclId
            /// column between ParentElemId and Content.
            /// </summary>
            private DataColumn columnNodeId;
            
            private DataColumn columnProjId;
            
            private DataColumn columnParentId;
            
            private DataColumn columnParentElemId;
            
            private DataColumn columnVarDeclId;
            
            private DataColumn columnContent;
            
            private DataColumn columnDateCreated;
            
            private DataColumn columnWsIdCreated;
            
            private DataColumn columnDateModified;
            
            private DataColumn columnWsIdModified;
            
            private DataColumn columnDateLocked;
            
            private DataColumn columnWsIdLocked;

            private DataColumn columnRowVer;
            
            /// <summary>
            /// Creates the GUINode table with all thirteen columns, its key and its null rules.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public GUINodeDataTable() {
                this.TableName = "GUINode";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Copies only table-level settings from a parsed table; the columns come later from
            /// Merge, and settings equal to the data set's stay inherited.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal GUINodeDataTable(DataTable table) {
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
            
            /// <summary>
            /// Lets the base restore columns and rows, then binds the column fields.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected GUINodeDataTable(SerializationInfo info, StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            /// <summary>
            /// Column accessors return the cached fields and follow the same null-until-bound rule.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn NodeIdColumn {
                get {
                    return this.columnNodeId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn ProjIdColumn {
                get {
                    return this.columnProjId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn ParentIdColumn {
                get {
                    return this.columnParentId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn ParentElemIdColumn {
                get {
                    return this.columnParentElemId;
                }
            }
            
            /// <summary>
            /// VarDeclId exists only in this table and is required.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn VarDeclIdColumn {
                get {
                    return this.columnVarDeclId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn ContentColumn {
                get {
                    return this.columnContent;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn DateCreatedColumn {
                get {
                    return this.columnDateCreated;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn WsIdCreatedColumn {
                get {
                    return this.columnWsIdCreated;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn DateModifiedColumn {
                get {
                    return this.columnDateModified;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn WsIdModifiedColumn {
                get {
                    return this.columnWsIdModified;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn DateLockedColumn {
                get {
                    return this.columnDateLocked;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn WsIdLockedColumn {
                get {
                    return this.columnWsIdLocked;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn RowVerColumn {
                get {
                    return this.columnRowVer;
                }
            }
            
            /// <summary>
            /// Same value as Rows.Count.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Typed view of Rows by position, cast to GUINodeRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public GUINodeRow this[int index] {
                get {
                    return ((GUINodeRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// Typed events raised after the matching base DataTable events, only when they have
            /// subscribers.
            /// </summary>
            public event GUINodeRowChangeEventHandler GUINodeRowChanging;
            
            public event GUINodeRowChangeEventHandler GUINodeRowChanged;
            
            public event GUINodeRowChangeEventHandler GUINodeRowDeleting;
            
            public event GUINodeRowChangeEventHandler GUINodeRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddGUINodeRow(GUINodeRow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// One-call add: ItemArray follows InitClass order, with VarDeclId fifth and a leading
            /// null so NodeId auto-increments from 1. Content is required in this table, so a null
            /// Content is rejected when the row is added.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public GUINodeRow AddGUINodeRow(int ProjId, int ParentId, int ParentElemId, int VarDeclId, byte[] Content, System.DateTime DateCreated, string WsIdCreated, System.DateTime DateModified, string WsIdModified, System.DateTime DateLocked, string WsIdLocked, byte[] RowVer) {
                GUINodeRow rowGUINodeRow = ((GUINodeRow)(this.NewRow()));
                rowGUINodeRow.ItemArray = new object[] {
                        null,
                        ProjId,
                        ParentId,
                        ParentElemId,
                        VarDeclId,
                        Content,
                        DateCreated,
                        WsIdCreated,
                        DateModified,
                        WsIdModified,
                        DateLocked,
                        WsIdLocked,
                        RowVer};
                // Adding checks the NodeId key and the five required columns.
                this.Rows.Add(rowGUINodeRow);
                return rowGUINodeRow;
            }
            
            /// <summary>
            /// Primary-key lookup; returns null when no row has that NodeId.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public GUINodeRow FindByNodeId(int NodeId) {
                return ((GUINodeRow)(this.Rows.Find(new object[] {
                            NodeId})));
            }
            
            /// <summary>
            /// Yields untyped DataRow items from Rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// Structure-only copy with column fields rebound to the clone.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override DataTable Clone() {
                GUINodeDataTable cln = ((GUINodeDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// Lets base copy operations create GUINodeDataTable instances.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataTable CreateInstance() {
                return new GUINodeDataTable();
            }
            
            /// <summary>
            /// Name-based rebinding of all thirteen column fields; an absent name leaves null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnNodeId = base.Columns["NodeId"];
                this.columnProjId = base.Columns["ProjId"];
                this.columnParentId = base.Columns["ParentId"];
                this.columnParentElemId = base.Columns["ParentElemId"];
                this.columnVarDeclId = base.Columns["VarDeclId"];
                this.columnContent = base.Columns["Content"];
                this.columnDateCreated = base.Columns["DateCreated"];
                this.columnWsIdCreated = base.Columns["WsIdCreated"];
                this.columnDateModified = base.Columns["DateModified"];
                this.columnWsIdModified = base.Columns["WsIdModified"];
                this.columnDateLocked = base.Columns["DateLocked"];
                this.columnWsIdLocked = base.Columns["WsIdLocked"];
                this.columnRowVer = base.Columns["RowVer"];
            }
            
            /// <summary>
            /// Same construction pattern as the link table, adding VarDeclId and making Content
            /// required.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnNodeId = new DataColumn("NodeId", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnNodeId);
                this.columnProjId = new DataColumn("ProjId", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnProjId);
                this.columnParentId = new DataColumn("ParentId", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnParentId);
                this.columnParentElemId = new DataColumn("ParentElemId", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnParentElemId);
                this.columnVarDeclId = new DataColumn("VarDeclId", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnVarDeclId);
                this.columnContent = new DataColumn("Content", typeof(byte[]), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnContent);
                this.columnDateCreated = new DataColumn("DateCreated", typeof(global::System.DateTime), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateCreated);
                this.columnWsIdCreated = new DataColumn("WsIdCreated", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnWsIdCreated);
                this.columnDateModified = new DataColumn("DateModified", typeof(global::System.DateTime), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateModified);
                this.columnWsIdModified = new DataColumn("WsIdModified", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnWsIdModified);
                this.columnDateLocked = new DataColumn("DateLocked", typeof(global::System.DateTime), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateLocked);
                this.columnWsIdLocked = new DataColumn("WsIdLocked", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnWsIdLocked);
                this.columnRowVer = new DataColumn("RowVer", typeof(byte[]), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnRowVer);
                // Primary-key unique constraint on NodeId, which FindByNodeId relies on.
                this.Constraints.Add(new UniqueConstraint("DiagramDsKey2", new DataColumn[] {
                                this.columnNodeId}, true));
                // NodeId follows the same generation rules as LinkId: seed 1, non-null, read-only.
                this.columnNodeId.AutoIncrement = true;
                this.columnNodeId.AutoIncrementSeed = 1;
                this.columnNodeId.AllowDBNull = false;
                this.columnNodeId.ReadOnly = true;
                this.columnNodeId.Unique = true;
                // Unlike GUILink, VarDeclId and Content are required here, so GUINodeRow.Content
                // has no DBNull handling and no null helpers.
                this.columnProjId.AllowDBNull = false;
                this.columnParentId.AllowDBNull = false;
                this.columnParentElemId.AllowDBNull = false;
                this.columnVarDeclId.AllowDBNull = false;
                this.columnContent.AllowDBNull = false;
                this.columnRowVer.ReadOnly = true;
            }
            
            /// <summary>
            /// Detached typed row; it joins the table through AddGUINodeRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public GUINodeRow NewGUINodeRow() {
                return ((GUINodeRow)(this.NewRow()));
            }
            
            /// <summary>
            /// Base NewRow callback that produces GUINodeRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new GUINodeRow(builder);
            }
            
            /// <summary>
            /// Row element type for the arrays the base creates.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override System.Type GetRowType() {
                return typeof(GUINodeRow);
            }
            
            /// <summary>
            /// Base event first, typed GUINodeRowChanged second; the other three overrides keep
            /// this order.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.GUINodeRowChanged != null)) {
                    this.GUINodeRowChanged(this, new GUINodeRowChangeEvent(((GUINodeRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.GUINodeRowChanging != null)) {
                    this.GUINodeRowChanging(this, new GUINodeRowChangeEvent(((GUINodeRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.GUINodeRowDeleted != null)) {
                    this.GUINodeRowDeleted(this, new GUINodeRowChangeEvent(((GUINodeRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.GUINodeRowDeleting != null)) {
                    this.GUINodeRowDeleting(this, new GUINodeRowChangeEvent(((GUINodeRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Removes the row outright rather than marking it deleted.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveGUINodeRow(GUINodeRow row) {
                this.Rows.Remove(row);
            }
            
            /// <summary>
            /// Same schema description as the link table's provider, differing only in the fixed
            /// tableTypeName value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static XmlSchemaComplexType GetTypedTableSchema(XmlSchemaSet xs) {
                XmlSchemaComplexType type = new XmlSchemaComplexType();
                XmlSchemaSequence sequence = new XmlSchemaSequence();
                DiagramDs ds = new DiagramDs();
                xs.Add(ds.GetSchemaSerializable());
                XmlSchemaAny any1 = new XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                XmlSchemaAny any2 = new XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                XmlSchemaAttribute attribute1 = new XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                XmlSchemaAttribute attribute2 = new XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "GUINodeDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                return type;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class GUILinkRow : DataRow {
            
            /// <summary>
            /// Owning table, cached in the constructor so each property reaches its column field
            /// without a cast.
            /// </summary>
            private GUILinkDataTable tableGUILink;
            
            /// <summary>
            /// Built through the table's NewRowFromBuilder, where the builder belongs to a
            /// GUILinkDataTable, so the cast below succeeds.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal GUILinkRow(DataRowBuilder rb) : 
                    base(rb) {
                this.tableGUILink = ((GUILinkDataTable)(this.Table));
            }
            
            /// <summary>
            /// LinkId, ProjId, ParentId and ParentElemId are required ints, so their getters cast
            /// directly; setters go through the DataRow indexer and so meet the column rules,
            /// including LinkId's read-only flag.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LinkId {
                get {
                    return ((int)(this[this.tableGUILink.LinkIdColumn]));
                }
                set {
                    this[this.tableGUILink.LinkIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ProjId {
                get {
                    return ((int)(this[this.tableGUILink.ProjIdColumn]));
                }
                set {
                    this[this.tableGUILink.ProjIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ParentId {
                get {
                    return ((int)(this[this.tableGUILink.ParentIdColumn]));
                }
                set {
                    this[this.tableGUILink.ParentIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ParentElemId {
                get {
                    return ((int)(this[this.tableGUILink.ParentElemIdColumn]));
                }
                set {
                    this[this.tableGUILink.ParentElemIdColumn] = value;
                }
            }
            
            /// <summary>
            /// Casting DBNull to byte[] throws InvalidCastException, which is rewrapped as
            /// StrongTypingException naming the column; check IsContentNull first. The other
            /// nullable getters below follow this pattern.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte[] Content {
                get {
                    try {
                        return ((byte[])(this[this.tableGUILink.ContentColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Content\' in table \'GUILink\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGUILink.ContentColumn] = value;
                }
            }
            
            /// <summary>
            /// DBNull cannot unbox to DateTime, hence the same rewrap; since DateTime has no null,
            /// IsDateCreatedNull is the only way to tell an unset date.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateCreated {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableGUILink.DateCreatedColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'DateCreated\' in table \'GUILink\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGUILink.DateCreatedColumn] = value;
                }
            }
            
            /// <summary>
            /// For a string column the cast of DBNull also fails, so an unset WsIdCreated throws
            /// instead of returning null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WsIdCreated {
                get {
                    try {
                        return ((string)(this[this.tableGUILink.WsIdCreatedColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'WsIdCreated\' in table \'GUILink\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGUILink.WsIdCreatedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateModified {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableGUILink.DateModifiedColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'DateModified\' in table \'GUILink\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGUILink.DateModifiedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WsIdModified {
                get {
                    try {
                        return ((string)(this[this.tableGUILink.WsIdModifiedColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'WsIdModified\' in table \'GUILink\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGUILink.WsIdModifiedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateLocked {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableGUILink.DateLockedColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'DateLocked\' in table \'GUILink\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGUILink.DateLockedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WsIdLocked {
                get {
                    try {
                        return ((string)(this[this.tableGUILink.WsIdLockedColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'WsIdLocked\' in table \'GUILink\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGUILink.WsIdLockedColumn] = value;
                }
            }
            
            /// <summary>
            /// RowVer reads like the other nullable columns; writes go through the indexer and so
            /// meet the column's read-only flag.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte[] RowVer {
                get {
                    try {
                        return ((byte[])(this[this.tableGUILink.RowVerColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'RowVer\' in table \'GUILink\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGUILink.RowVerColumn] = value;
                }
            }
            
            /// <summary>
            /// IsNull tests the current value for DBNull; pair each Is...Null check with the
            /// matching typed getter to avoid the StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsContentNull() {
                return this.IsNull(this.tableGUILink.ContentColumn);
            }
            
            /// <summary>
            /// Writes DBNull through the indexer, so clearing a value raises the row events like
            /// any other write.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetContentNull() {
                this[this.tableGUILink.ContentColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateCreatedNull() {
                return this.IsNull(this.tableGUILink.DateCreatedColumn);
            }
            
            /// <summary>
            /// A DateTime setter cannot express no value, so this method is how DateCreated is
            /// cleared; SetDateModifiedNull and SetDateLockedNull serve the same role.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateCreatedNull() {
                this[this.tableGUILink.DateCreatedColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWsIdCreatedNull() {
                return this.IsNull(this.tableGUILink.WsIdCreatedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWsIdCreatedNull() {
                this[this.tableGUILink.WsIdCreatedColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateModifiedNull() {
                return this.IsNull(this.tableGUILink.DateModifiedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateModifiedNull() {
                this[this.tableGUILink.DateModifiedColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWsIdModifiedNull() {
                return this.IsNull(this.tableGUILink.WsIdModifiedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWsIdModifiedNull() {
                this[this.tableGUILink.WsIdModifiedColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateLockedNull() {
                return this.IsNull(this.tableGUILink.DateLockedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateLockedNull() {
                this[this.tableGUILink.DateLockedColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWsIdLockedNull() {
                return this.IsNull(this.tableGUILink.WsIdLockedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWsIdLockedNull() {
                this[this.tableGUILink.WsIdLockedColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRowVerNull() {
                return this.IsNull(this.tableGUILink.RowVerColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRowVerNull() {
                this[this.tableGUILink.RowVerColumn] = System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class GUINodeRow : DataRow {
            
            /// <summary>
            /// Owning typed table, cached for column lookups.
            /// </summary>
            private GUINodeDataTable tableGUINode;
            
            /// <summary>
            /// The cast succeeds because rows are built through GUINodeDataTable's
            /// NewRowFromBuilder.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal GUINodeRow(DataRowBuilder rb) : 
                    base(rb) {
                this.tableGUINode = ((GUINodeDataTable)(this.Table));
            }
            
            /// <summary>
            /// Required int columns, read by direct cast.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int NodeId {
                get {
                    return ((int)(this[this.tableGUINode.NodeIdColumn]));
                }
                set {
                    this[this.tableGUINode.NodeIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ProjId {
                get {
                    return ((int)(this[this.tableGUINode.ProjIdColumn]));
                }
                set {
                    this[this.tableGUINode.ProjIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ParentId {
                get {
                    return ((int)(this[this.tableGUINode.ParentIdColumn]));
                }
                set {
                    this[this.tableGUINode.ParentIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ParentElemId {
                get {
                    return ((int)(this[this.tableGUINode.ParentElemIdColumn]));
                }
                set {
                    this[this.tableGUINode.ParentElemIdColumn] = value;
                }
            }
            
            /// <summary>
            /// VarDeclId is required, so it has no null helpers.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VarDeclId {
                get {
                    return ((int)(this[this.tableGUINode.VarDeclIdColumn]));
                }
                set {
                    this[this.tableGUINode.VarDeclIdColumn] = value;
                }
            }
            
            /// <summary>
            /// Content is required in this table, so the getter casts without the
            /// StrongTypingException wrapper used for the nullable columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte[] Content {
                get {
                    return ((byte[])(this[this.tableGUINode.ContentColumn]));
                }
                set {
                    this[this.tableGUINode.ContentColumn] = value;
                }
            }
            
            /// <summary>
            /// Nullable from here on: an unset value throws StrongTypingException naming GUINode
            /// and the column; check the matching Is...Null method first.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateCreated {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableGUINode.DateCreatedColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'DateCreated\' in table \'GUINode\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGUINode.DateCreatedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WsIdCreated {
                get {
                    try {
                        return ((string)(this[this.tableGUINode.WsIdCreatedColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'WsIdCreated\' in table \'GUINode\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGUINode.WsIdCreatedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateModified {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableGUINode.DateModifiedColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'DateModified\' in table \'GUINode\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGUINode.DateModifiedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WsIdModified {
                get {
                    try {
                        return ((string)(this[this.tableGUINode.WsIdModifiedColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'WsIdModified\' in table \'GUINode\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGUINode.WsIdModifiedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateLocked {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableGUINode.DateLockedColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'DateLocked\' in table \'GUINode\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGUINode.DateLockedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WsIdLocked {
                get {
                    try {
                        return ((string)(this[this.tableGUINode.WsIdLockedColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'WsIdLocked\' in table \'GUINode\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGUINode.WsIdLockedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte[] RowVer {
                get {
                    try {
                        return ((byte[])(this[this.tableGUINode.RowVerColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'RowVer\' in table \'GUINode\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGUINode.RowVerColumn] = value;
                }
            }
            
            /// <summary>
            /// DBNull checks and setters exist for the seven nullable columns, DateCreated through
            /// RowVer.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateCreatedNull() {
                return this.IsNull(this.tableGUINode.DateCreatedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateCreatedNull() {
                this[this.tableGUINode.DateCreatedColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWsIdCreatedNull() {
                return this.IsNull(this.tableGUINode.WsIdCreatedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWsIdCreatedNull() {
                this[this.tableGUINode.WsIdCreatedColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateModifiedNull() {
                return this.IsNull(this.tableGUINode.DateModifiedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateModifiedNull() {
                this[this.tableGUINode.DateModifiedColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWsIdModifiedNull() {
                return this.IsNull(this.tableGUINode.WsIdModifiedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWsIdModifiedNull() {
                this[this.tableGUINode.WsIdModifiedColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateLockedNull() {
                return this.IsNull(this.tableGUINode.DateLockedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateLockedNull() {
                this[this.tableGUINode.DateLockedColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWsIdLockedNull() {
                return this.IsNull(this.tableGUINode.WsIdLockedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWsIdLockedNull() {
                this[this.tableGUINode.WsIdLockedColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRowVerNull() {
                return this.IsNull(this.tableGUINode.RowVerColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRowVerNull() {
                this[this.tableGUINode.RowVerColumn] = System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class GUILinkRowChangeEvent : EventArgs {
            
            /// <summary>
            /// Row and action captured when the table raises a typed event; both are exposed only
            /// through getters.
            /// </summary>
            private GUILinkRow eventRow;

            private DataRowAction eventAction;
            
            /// <summary>
            /// Built by the table's On... overrides from the base event's row, cast to GUILinkRow,
            /// and its action.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public GUILinkRowChangeEvent(GUILinkRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public GUILinkRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            /// The DataRowAction the base event reported, such as Add, Change or Delete.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class GUINodeRowChangeEvent : EventArgs {
            
            /// <summary>
            /// Same shape as GUILinkRowChangeEvent, carrying a GUINodeRow.
            /// </summary>
            private GUINodeRow eventRow;

            private DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public GUINodeRowChangeEvent(GUINodeRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public GUINodeRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            /// The DataRowAction reported by the base event.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
    }
}

#pragma warning restore 1591
