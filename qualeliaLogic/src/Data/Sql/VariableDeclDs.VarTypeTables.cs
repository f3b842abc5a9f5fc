/*
 * Defines two strongly typed DataTable classes nested in the VariableDeclDs dataset, for rows of
 * the IECVarDeclType and IECElemVarTypeProp tables. Each table keeps one private DataColumn field
 * per column and exposes it through a read-only property. The public constructor builds the schema
 * through InitClass between BeginInit and EndInit. The serialization constructor and Clone instead
 * rebind those fields by column name through InitVars, because the columns already exist there. In
 * IECVarDeclTypeDataTable, rows are created as typed row objects by NewRowFromBuilder, and each
 * row change or delete raises the base DataTable event before a matching typed event.
 */
namespace qualelia.qualeliaLogic.Data.Sql {
    using System;
    using System.Data;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.ComponentModel;
    using System.ComponentModel.Design;

    public partial class VariableDeclDs : DataSet {
/// <summary>
/// Typed table for IECVarDeclType rows, keyed by an auto-incremented VarDeclTypeId.
/// GetTypedTableSchema, named in the attribute, supplies its XML schema type when the table is
/// serialized on its own.
/// </summary>
[Serializable()]
        [XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public class IECVarDeclTypeDataTable : DataTable, System.Collections.IEnumerable {

            /// <summary>
            /// Each column field is assigned in InitClass when the table is built, and reassigned
            /// by name in InitVars after deserialization or cloning; the property accessors below
            /// just return these fields.
            /// </summary>
            private DataColumn columnVarDeclTypeId;

            private DataColumn columnVarDeclId;

            private DataColumn columnDataTypeId;

            private DataColumn columnEdgeTypeId;

            private DataColumn columnConstant;

            private DataColumn columnValMin;

            private DataColumn columnValMax;

            private DataColumn columnValSize;

            private DataColumn columnDateCreated;

            private DataColumn columnWsIdCreated;

            private DataColumn columnDateModified;

            private DataColumn columnWsIdModified;

            private DataColumn columnDateLocked;

            private DataColumn columnWsIdLocked;

            private DataColumn columnRowVer;

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECVarDeclTypeDataTable() {
                this.TableName = "IECVarDeclType";
                // InitClass runs inside one BeginInit/EndInit pair, so the columns and the
                // primary-key constraint are set up in a single initialization phase that EndInit
                // closes.
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal IECVarDeclTypeDataTable(DataTable table) {
                // Copies naming and sizing settings from an existing table. Both table and
                // table.DataSet are dereferenced, so the source table must belong to a DataSet.
                this.TableName = table.TableName;
                // CaseSensitive, Locale and Namespace are copied only when the source table
                // overrides its DataSet's value; otherwise this table keeps the values it
                // inherits.
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                // Cultures are compared by name, so for example a table locale of en-US under a
                // de-DE dataset differs and is copied, while two equal names leave Locale
                // untouched.
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected IECVarDeclTypeDataTable(SerializationInfo info, StreamingContext context) :
                    base(info, context) {
                // The base constructor restores the columns from the serialized data, so InitVars
                // only has to look them up by name; a name that is absent leaves its field null,
                // because DataColumnCollection's string indexer returns null for unknown names.
                this.InitVars();
            }

            /// <summary>
            /// Each accessor returns the column object held in its field, for use in expressions,
            /// DataView filters or Select calls without repeating column names as strings.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn VarDeclTypeIdColumn {
                get {
                    return this.columnVarDeclTypeId;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn VarDeclIdColumn {
                get {
                    return this.columnVarDeclId;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn DataTypeIdColumn {
                get {
                    return this.columnDataTypeId;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn EdgeTypeIdColumn {
                get {
                    return this.columnEdgeTypeId;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn ConstantColumn {
                get {
                    return this.columnConstant;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn ValMinColumn {
                get {
                    return this.columnValMin;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn ValMaxColumn {
                get {
                    return this.columnValMax;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn ValSizeColumn {
                get {
                    return this.columnValSize;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn DateCreatedColumn {
                get {
                    return this.columnDateCreated;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn WsIdCreatedColumn {
                get {
                    return this.columnWsIdCreated;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn DateModifiedColumn {
                get {
                    return this.columnDateModified;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn WsIdModifiedColumn {
                get {
                    return this.columnWsIdModified;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn DateLockedColumn {
                get {
                    return this.columnDateLocked;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn WsIdLockedColumn {
                get {
                    return this.columnWsIdLocked;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn RowVerColumn {
                get {
                    return this.columnRowVer;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// Casts the row at the given position to the typed row class; an index outside 0 to
            /// Count minus 1 makes the underlying DataRowCollection throw.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECVarDeclTypeRow this[int index] {
                get {
                    return ((IECVarDeclTypeRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Typed counterparts of the DataTable row events, raised by the On... overrides below
            /// after the base events, with the row already cast to IECVarDeclTypeRow.
            /// </summary>
            public event IECVarDeclTypeRowChangeEventHandler IECVarDeclTypeRowChanging;

            public event IECVarDeclTypeRowChangeEventHandler IECVarDeclTypeRowChanged;

            public event IECVarDeclTypeRowChangeEventHandler IECVarDeclTypeRowDeleting;

            public event IECVarDeclTypeRowChangeEventHandler IECVarDeclTypeRowDeleted;

            /// <summary>
            /// Adds a row that was created by NewIECVarDeclTypeRow or NewRow and filled by the
            /// caller; constraint checks apply at this point.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddIECVarDeclTypeRow(IECVarDeclTypeRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Builds and adds a row in one call. The foreign-key values are taken from the first
            /// column of each parent row, so neither parent row may be null.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECVarDeclTypeRow AddIECVarDeclTypeRow(IECVarDeclRow parentIECVarDeclRowByVarDeclTypeVarDeclId, int DataTypeId, IECEdgeTypeRow parentIECEdgeTypeRowByVarDeclTypeEdgeTypeId, bool Constant, string ValMin, string ValMax, int ValSize, System.DateTime DateCreated, string WsIdCreated, System.DateTime DateModified, string WsIdModified, System.DateTime DateLocked, string WsIdLocked, byte[] RowVer) {
                IECVarDeclTypeRow rowIECVarDeclTypeRow = ((IECVarDeclTypeRow)(this.NewRow()));
                // The values must follow the column order set up in InitClass. The leading null
                // leaves VarDeclTypeId unset, so AutoIncrement assigns it; with seed 1 and the
                // default step of 1, the first three rows added get 1, 2 and 3.
                rowIECVarDeclTypeRow.ItemArray = new object[] {
                        null,
                        parentIECVarDeclRowByVarDeclTypeVarDeclId[0],
                        DataTypeId,
                        parentIECEdgeTypeRowByVarDeclTypeEdgeTypeId[0],
                        Constant,
                        ValMin,
                        ValMax,
                        ValSize,
                        DateCreated,
                        WsIdCreated,
                        DateModified,
                        WsIdModified,
                        DateLocked,
                        WsIdLocked,
                        RowVer};
                // Adding the row runs the unique and non-null checks; a duplicate key or a null in
                // VarDeclId, DataTypeId or Constant throws here and the row stays detached.
                this.Rows.Add(rowIECVarDeclTypeRow);
                return rowIECVarDeclTypeRow;
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECVarDeclTypeRow FindByVarDeclTypeId(int VarDeclTypeId) {
                return ((IECVarDeclTypeRow)(this.Rows.Find(new object[] {
                            VarDeclTypeId})));
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override DataTable Clone() {
                // The base Clone copies the schema into a fresh instance from CreateInstance;
                // InitVars then points the copy's column fields at the copy's own columns, found
                // by name.
                IECVarDeclTypeDataTable cln = ((IECVarDeclTypeDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataTable CreateInstance() {
                // Lets DataTable methods that build a new table, such as Clone, create this typed
                // class rather than a plain DataTable.
                return new IECVarDeclTypeDataTable();
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnVarDeclTypeId = base.Columns["VarDeclTypeId"];
                this.columnVarDeclId = base.Columns["VarDeclId"];
                this.columnDataTypeId = base.Columns["DataTypeId"];
                this.columnEdgeTypeId = base.Columns["EdgeTypeId"];
                this.columnConstant = base.Columns["Constant"];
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

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnVarDeclTypeId = new DataColumn("VarDeclTypeId", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnVarDeclTypeId);
                this.columnVarDeclId = new DataColumn("VarDeclId", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnVarDeclId);
                this.columnDataTypeId = new DataColumn("DataTypeId", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnDataTypeId);
                this.columnEdgeTypeId = new DataColumn("EdgeTypeId", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnEdgeTypeId);
                this.columnConstant = new DataColumn("Constant", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnConstant);
                this.columnValMin = new DataColumn("ValMin", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnValMin);
                this.columnValMax = new DataColumn("ValMax", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnValMax);
                this.columnValSize = new DataColumn("ValSize", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnValSize);
                this.columnDateCreated = new DataColumn("DateCreated", typeof(System.DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnDateCreated);
                this.columnWsIdCreated = new DataColumn("WsIdCreated", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnWsIdCreated);
                this.columnDateModified = new DataColumn("DateModified", typeof(System.DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnDateModified);
                this.columnWsIdModified = new DataColumn("WsIdModified", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnWsIdModified);
                this.columnDateLocked = new DataColumn("DateLocked", typeof(System.DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnDateLocked);
                this.columnWsIdLocked = new DataColumn("WsIdLocked", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnWsIdLocked);
                this.columnRowVer = new DataColumn("RowVer", typeof(byte[]), null, MappingType.Element);
                base.Columns.Add(this.columnRowVer);
                // The true argument makes this constraint the table's primary key, which
                // FindByVarDeclTypeId relies on.
                this.Constraints.Add(new UniqueConstraint("VarDeclTypePKey", new DataColumn[] {
                                this.columnVarDeclTypeId}, true));
                // VarDeclTypeId is filled from an increasing counter starting at 1. It is
                // read-only, so once a row is added to the table, code cannot change the id.
                this.columnVarDeclTypeId.AutoIncrement = true;
                this.columnVarDeclTypeId.AutoIncrementSeed = 1;
                this.columnVarDeclTypeId.AllowDBNull = false;
                this.columnVarDeclTypeId.ReadOnly = true;
                this.columnVarDeclTypeId.Unique = true;
                // Only VarDeclId, DataTypeId and Constant must be non-null besides the key; the
                // limits, size, audit, lock and version columns may stay DBNull.
                this.columnVarDeclId.AllowDBNull = false;
                this.columnDataTypeId.AllowDBNull = false;
                this.columnConstant.AllowDBNull = false;
                // RowVer is read-only, so its value cannot be changed through the row once the row
                // is in the table.
                this.columnRowVer.ReadOnly = true;
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECVarDeclTypeRow NewIECVarDeclTypeRow() {
                return ((IECVarDeclTypeRow)(this.NewRow()));
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new IECVarDeclTypeRow(builder);
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override System.Type GetRowType() {
                return typeof(IECVarDeclTypeRow);
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                // The base event fires first, then the typed event, and only when at least one
                // handler is attached.
                base.OnRowChanged(e);
                if ((this.IECVarDeclTypeRowChanged != null)) {
                    this.IECVarDeclTypeRowChanged(this, new IECVarDeclTypeRowChangeEvent(((IECVarDeclTypeRow)(e.Row)), e.Action));
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                // Same order as OnRowChanged: base RowChanging handlers run before the typed
                // IECVarDeclTypeRowChanging handlers.
                base.OnRowChanging(e);
                if ((this.IECVarDeclTypeRowChanging != null)) {
                    this.IECVarDeclTypeRowChanging(this, new IECVarDeclTypeRowChangeEvent(((IECVarDeclTypeRow)(e.Row)), e.Action));
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                // Raised after a row has been marked Deleted; the typed handlers get the same row
                // and action as the base event.
                base.OnRowDeleted(e);
                if ((this.IECVarDeclTypeRowDeleted != null)) {
                    this.IECVarDeclTypeRowDeleted(this, new IECVarDeclTypeRowChangeEvent(((IECVarDeclTypeRow)(e.Row)), e.Action));
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                // Raised before a row is marked Deleted, first to base handlers and then to typed
                // handlers.
                base.OnRowDeleting(e);
                if ((this.IECVarDeclTypeRowDeleting != null)) {
                    this.IECVarDeclTypeRowDeleting(this, new IECVarDeclTypeRowChangeEvent(((IECVarDeclTypeRow)(e.Row)), e.Action));
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveIECVarDeclTypeRow(IECVarDeclTypeRow row) {
                this.Rows.Remove(row);
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static XmlSchemaComplexType GetTypedTableSchema(XmlSchemaSet xs) {
                XmlSchemaComplexType type = new XmlSchemaComplexType();
                XmlSchemaSequence sequence = new XmlSchemaSequence();
                // A new VariableDeclDs is created on each call only to add the dataset's full
                // schema to xs and to read its Namespace.
                VariableDeclDs ds = new VariableDeclDs();
                xs.Add(ds.GetSchemaSerializable());
                // Zero or more elements from the XML Schema namespace, with lax validation, which
                // carry the inline schema.
                XmlSchemaAny any1 = new XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                // Exactly one element is required from the diffgram namespace, which carries the
                // row data; MaxOccurs keeps its default of 1.
                XmlSchemaAny any2 = new XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                // Fixed attributes let a reader check that the XML belongs to this dataset
                // namespace and to the IECVarDeclTypeDataTable class.
                XmlSchemaAttribute attribute1 = new XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                XmlSchemaAttribute attribute2 = new XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "IECVarDeclTypeDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                return type;
            }
        }
[XmlSchemaProviderAttribute("GetTypedTableSchema")]
        [Serializable()]
        public partial class IECElemVarTypePropDataTable : DataTable, System.Collections.IEnumerable {

            /// <summary>
            /// Typed table for IECElemVarTypeProp rows. Each field holds one column, keyed by
            /// ElemVarTypePropId, with five flag columns between ElemId/VarTypeId and the audit
            /// columns; InitVars rebinds all of them by name.
            /// </summary>
            private DataColumn columnElemVarTypePropId;

            private DataColumn columnElemId;

            private DataColumn columnVarTypeId;

            private DataColumn columnConstEnabled;

            private DataColumn columnRetainEnabled;

            private DataColumn columnEdgeEnabled;

            private DataColumn columnFnctEnabled;

            private DataColumn columnFnctBlockEnabled;

            private DataColumn columnDateCreated;

            private DataColumn columnWsIdCreated;

            private DataColumn columnDateModified;

            private DataColumn columnWsIdModified;

            private DataColumn columnDateLocked;

            private DataColumn columnWsIdLocked;

            private DataColumn columnRowVer;

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECElemVarTypePropDataTable() {
                this.TableName = "IECElemVarTypeProp";
                // As in the other table, the schema is built between BeginInit and EndInit so that
                // the columns and constraints belong to one initialization phase.
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal IECElemVarTypePropDataTable(DataTable table) {
                // Copies naming and sizing settings from an existing table that must belong to a
                // DataSet, since table.DataSet is dereferenced.
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                // Culture names are compared, and Locale, like CaseSensitive and Namespace, is
                // copied only when it differs from the DataSet's value.
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected IECElemVarTypePropDataTable(SerializationInfo info, StreamingContext context) :
                    base(info, context) {
                // The base constructor restores the columns; InitVars then finds them by name so
                // the accessors return the restored columns.
                this.InitVars();
            }

            /// <summary>
            /// Each accessor returns the column held in its field.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn ElemVarTypePropIdColumn {
                get {
                    return this.columnElemVarTypePropId;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn ElemIdColumn {
                get {
                    return this.columnElemId;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn VarTypeIdColumn {
                get {
                    return this.columnVarTypeId;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn ConstEnabledColumn {
                get {
                    return this.columnConstEnabled;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn RetainEnabledColumn {
                get {
                    return this.columnRetainEnabled;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn EdgeEnabledColumn {
                get {
                    return this.columnEdgeEnabled;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn FnctEnabledColumn {
                get {
                    return this.columnFnctEnabled;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn FnctBlockEnabledColumn {
                get {
                    return this.columnFnctBlockEnabled;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn DateCreatedColumn {
                get {
                    return this.columnDateCreated;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn WsIdCreatedColumn {
                get {
                    return this.columnWsIdCreated;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn DateModifiedColumn {
                get {
                    return this.columnDateModified;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn WsIdModifiedColumn {
                get {
                    return this.columnWsIdModified;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn DateLockedColumn {
                get {
                    return this.columnDateLocked;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn WsIdLockedColumn {
                get {
                    return this.columnWsIdLocked;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn RowVerColumn {
                get {
                    return this.columnRowVer;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [Browsable(false)]
            public int Count {
                // Hidden from property browsers; this is the count of Rows, including rows marked
                // Deleted but not yet accepted.
                get {
                    return this.Rows.Count;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECElemVarTypePropRow this[int index] {
                // Casts the row at the given position; an index outside the row range makes the
                // underlying collection throw.
                get {
                    return ((IECElemVarTypePropRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Typed row events for this table, carrying the row as IECElemVarTypePropRow.
            /// </summary>
            public event IECElemVarTypePropRowChangeEventHandler IECElemVarTypePropRowChanging;

            public event IECElemVarTypePropRowChangeEventHandler IECElemVarTypePropRowChanged;

            public event IECElemVarTypePropRowChangeEventHandler IECElemVarTypePropRowDeleting;

            public event IECElemVarTypePropRowChangeEventHandler IECElemVarTypePropRowDeleted;

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddIECElemVarTypePropRow(IECElemVarTypePropRow row) {
                this.Rows.Add(row);
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECElemVarTypePropRow AddIECElemVarTypePropRow(int ElemId, int VarTypeId, bool ConstEnabled, bool RetainEnabled, bool EdgeEnabled, bool FnctEnabled, bool FnctBlockEnabled, System.DateTime DateCreated, string WsIdCreated, System.DateTime DateModified, string WsIdModified, System.DateTime DateLocked, string WsIdLocked, byte[] RowVer) {
                IECElemVarTypePropRow rowIECElemVarTypePropRow = ((IECElemVarTypePropRow)(this.NewRow()));
                // Values must match the column order. The leading null leaves ElemVarTypePropId
                // unset, so the table fills it with its own default.
                rowIECElemVarTypePropRow.ItemArray = new object[] {
                        null,
                        ElemId,
                        VarTypeId,
                        ConstEnabled,
                        RetainEnabled,
                        EdgeEnabled,
                        FnctEnabled,
                        FnctBlockEnabled,
                        DateCreated,
                        WsIdCreated,
                        DateModified,
                        WsIdModified,
                        DateLocked,
                        WsIdLocked,
                        RowVer};
                // Adding the row runs the table's constraint checks; if one fails, this throws and
                // the row stays detached.
                this.Rows.Add(rowIECElemVarTypePropRow);
                return rowIECElemVarTypePropRow;
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECElemVarTypePropRow FindByElemVarTypePropId(int ElemVarTypePropId) {
                return ((IECElemVarTypePropRow)(this.Rows.Find(new object[] {
                            ElemVarTypePropId})));
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override DataTable Clone() {
                // After the base Clone copies the schema, InitVars binds the copy's column fields
                // to its own columns by name.
                IECElemVarTypePropDataTable cln = ((IECElemVarTypePropDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataTable CreateInstance() {
                return new IECElemVarTypePropDataTable();
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnElemVarTypePropId = base.Columns["ElemVarTypePropId"];
                this.columnElemId = base.Columns["ElemId"];
                this.columnVarTypeId = base.Columns["VarTypeId"];
                this.columnConstEnabled = base.Columns["ConstEnabled"];
                this.columnRetainEnabled = base.Columns["RetainEnabled"];
                this.columnEdgeEnabled = base.Columns["EdgeEnabled"];
                this.columnFnctEnabled = base.Columns["FnctEnabled"];
                this.columnFnctBlockEnabled = base.Columns["FnctBlockEnabled"];
                this.columnDateCreated = base.Columns["DateCreated"];
                this.columnWsIdCreated = base.Columns["WsIdCreated"];
                this.columnDateModified = base.Columns["DateModified"];
                this.columnWsIdModified = base.Columns["WsIdModified"];
                this.columnDateLocked = base.Columns["DateLocked"];
                this.columnWsIdLocked = base.Columns["WsIdLocked"];
                this.columnRowVer = base.Columns["RowVer"];
            }
        }
    }
}
#pragma warning restore 1591
