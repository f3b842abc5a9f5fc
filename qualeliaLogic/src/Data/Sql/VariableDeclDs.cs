/*
 * Wraps rows of several tables in typed access, so callers get int, bool, string, DateTime and
 * byte[] values instead of raw objects. Each row class keeps its owning typed table in a field,
 * set in the internal constructor. Every property reads or writes the DataRow indexer through one
 * of that table's column objects and casts the result. For columns that may hold DBNull, the
 * getter turns the InvalidCastException into a StrongTypingException, and an IsXNull/SetXNull pair
 * lets callers test for DBNull before reading or store it. IECVarDeclFnctArgRow also reaches its
 * parent rows through named relations in the table's ParentRelations.
 */
namespace qualelia.qualeliaLogic.Data.Sql {
    using System;
    
    
    public partial class VariableDeclDs : global::System.Data.DataSet {
        public partial class IECVarDeclTypeRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Returns true when the ValMin cell of this row holds DBNull. Callers make this check
            /// before reading ValMin through a typed accessor, because casting DBNull to a value
            /// type or to string throws. The column object comes from the row's cached table field,
            /// so the row must belong to an IECVarDeclType table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsValMinNull() {
                // DataRow.IsNull reads the row's default version. On a deleted row that version
                // cannot be read, so this throws DeletedRowInaccessibleException instead of
                // returning true or false.
                return this.IsNull(this.tableIECVarDeclType.ValMinColumn);
            }
            
            /// <summary>
            /// Stores DBNull in ValMin, after which IsValMinNull returns true. The write goes
            /// through the DataRow indexer, so column checks apply. If the column's AllowDBNull is
            /// false, the assignment throws. On an attached row it raises
            /// ColumnChanging/ColumnChanged and leaves the row Modified until AcceptChanges.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetValMinNull() {
                // Inside a BeginEdit/EndEdit pair the DBNull sits in the proposed version and
                // becomes current only at EndEdit. Outside an edit it takes effect at once.
                this[this.tableIECVarDeclType.ValMinColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Same test for ValMax. ValMin and ValMax are separate cells, so either one can be
            /// DBNull while the other holds a value. For example, IsValMinNull false with
            /// IsValMaxNull true means only ValMin has been set.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsValMaxNull() {
                return this.IsNull(this.tableIECVarDeclType.ValMaxColumn);
            }
            
            /// <summary>
            /// Clears ValMax to DBNull. ValMin and ValSize are left as they are, so clearing one
            /// cell never resets the others.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetValMaxNull() {
                this[this.tableIECVarDeclType.ValMaxColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Reports whether ValSize holds DBNull. It has the same deleted-row behaviour as the
            /// other IsNull checks.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsValSizeNull() {
                return this.IsNull(this.tableIECVarDeclType.ValSizeColumn);
            }
            
            /// <summary>
            /// Stores DBNull in ValSize through the indexer. The same AllowDBNull rule and change
            /// events apply as for the other Set...Null methods.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetValSizeNull() {
                this[this.tableIECVarDeclType.ValSizeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Tests DateCreated for DBNull. The same test-then-read pattern covers DateCreated,
            /// WsIdCreated, DateModified, WsIdModified, DateLocked, WsIdLocked and RowVer.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateCreatedNull() {
                return this.IsNull(this.tableIECVarDeclType.DateCreatedColumn);
            }
            
            /// <summary>
            /// Puts DBNull into DateCreated. A typed DateTime read of this cell throws afterwards,
            /// so readers must check IsDateCreatedNull first.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateCreatedNull() {
                this[this.tableIECVarDeclType.DateCreatedColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// True when WsIdCreated holds DBNull. A string read of a DBNull cell throws rather
            /// than returning null, so this check is the only non-throwing way to detect an empty
            /// cell.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWsIdCreatedNull() {
                return this.IsNull(this.tableIECVarDeclType.WsIdCreatedColumn);
            }
            
            /// <summary>
            /// Stores DBNull in WsIdCreated through the DataRow indexer.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWsIdCreatedNull() {
                this[this.tableIECVarDeclType.WsIdCreatedColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Tests DateModified for DBNull. Each cell is tested on its own, so DateCreated can
            /// hold a value while DateModified is DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateModifiedNull() {
                return this.IsNull(this.tableIECVarDeclType.DateModifiedColumn);
            }
            
            /// <summary>
            /// Clears DateModified to DBNull. On an attached row this marks the row Modified like
            /// any other cell change.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateModifiedNull() {
                this[this.tableIECVarDeclType.DateModifiedColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// True when WsIdModified holds DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWsIdModifiedNull() {
                return this.IsNull(this.tableIECVarDeclType.WsIdModifiedColumn);
            }
            
            /// <summary>
            /// Stores DBNull in WsIdModified.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWsIdModifiedNull() {
                this[this.tableIECVarDeclType.WsIdModifiedColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// True when DateLocked holds DBNull. This check and IsWsIdLockedNull are separate, so
            /// each cell has to be tested on its own.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateLockedNull() {
                return this.IsNull(this.tableIECVarDeclType.DateLockedColumn);
            }
            
            /// <summary>
            /// Clears DateLocked to DBNull. WsIdLocked is not touched, so clearing both takes two
            /// calls.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateLockedNull() {
                this[this.tableIECVarDeclType.DateLockedColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// True when WsIdLocked holds DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWsIdLockedNull() {
                return this.IsNull(this.tableIECVarDeclType.WsIdLockedColumn);
            }
            
            /// <summary>
            /// Stores DBNull in WsIdLocked.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWsIdLockedNull() {
                this[this.tableIECVarDeclType.WsIdLockedColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Tests the RowVer cell for DBNull. The row classes below that expose RowVer as byte[]
            /// throw StrongTypingException when it holds DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRowVerNull() {
                return this.IsNull(this.tableIECVarDeclType.RowVerColumn);
            }
            
            /// <summary>
            /// Stores DBNull in RowVer through the indexer. Column checks run as for any other
            /// assignment.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRowVerNull() {
                this[this.tableIECVarDeclType.RowVerColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class IECElemVarTypePropRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Typed table that owns this row, cached once in the constructor. Every accessor
            /// reaches its DataColumn through this field, so no column is looked up by name at run
            /// time.
            /// </summary>
            private IECElemVarTypePropDataTable tableIECElemVarTypeProp;
            
            /// <summary>
            /// The constructor is internal and takes a DataRowBuilder, which only a DataTable can
            /// supply. Rows of this type are therefore obtained from their table, for example
            /// through NewRow, not created directly with new.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal IECElemVarTypePropRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // The cast requires the row's Table to be an IECElemVarTypePropDataTable. If the
                // builder came from a table of another type, an InvalidCastException is thrown
                // here and no row is produced.
                this.tableIECElemVarTypeProp = ((IECElemVarTypePropDataTable)(this.Table));
            }
            
            /// <summary>
            /// Non-nullable accessor: it has no try/catch and no IsNull/SetNull pair. If the cell
            /// holds DBNull, unboxing to int throws a plain InvalidCastException, not a
            /// StrongTypingException. The setter boxes the int into the cell.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ElemVarTypePropId {
                get {
                    return ((int)(this[this.tableIECElemVarTypeProp.ElemVarTypePropIdColumn]));
                }
                set {
                    this[this.tableIECElemVarTypeProp.ElemVarTypePropIdColumn] = value;
                }
            }
            
            /// <summary>
            /// Same plain int pattern as ElemVarTypePropId. It reads and writes only the ElemId
            /// cell of this row and does no lookup in any other table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ElemId {
                get {
                    return ((int)(this[this.tableIECElemVarTypeProp.ElemIdColumn]));
                }
                set {
                    this[this.tableIECElemVarTypeProp.ElemIdColumn] = value;
                }
            }
            
            /// <summary>
            /// Plain int accessor for VarTypeId. It has no DBNull guard, so the cell must hold an
            /// int before it is read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VarTypeId {
                get {
                    return ((int)(this[this.tableIECElemVarTypeProp.VarTypeIdColumn]));
                }
                set {
                    this[this.tableIECElemVarTypeProp.VarTypeIdColumn] = value;
                }
            }
            
            /// <summary>
            /// Bool flag read by unboxing. It has no DBNull guard or IsConstEnabledNull companion,
            /// so a DBNull cell makes the getter throw InvalidCastException. Rows added in memory
            /// need a value here before anything reads it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ConstEnabled {
                get {
                    return ((bool)(this[this.tableIECElemVarTypeProp.ConstEnabledColumn]));
                }
                set {
                    this[this.tableIECElemVarTypeProp.ConstEnabledColumn] = value;
                }
            }
            
            /// <summary>
            /// Same unguarded bool pattern as ConstEnabled. Reading RetainEnabled from a DBNull
            /// cell throws InvalidCastException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool RetainEnabled {
                get {
                    return ((bool)(this[this.tableIECElemVarTypeProp.RetainEnabledColumn]));
                }
                set {
                    this[this.tableIECElemVarTypeProp.RetainEnabledColumn] = value;
                }
            }
            
            /// <summary>
            /// Unguarded bool flag. Setting it on an attached row raises the column change events
            /// and marks the row Modified.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool EdgeEnabled {
                get {
                    return ((bool)(this[this.tableIECElemVarTypeProp.EdgeEnabledColumn]));
                }
                set {
                    this[this.tableIECElemVarTypeProp.EdgeEnabledColumn] = value;
                }
            }
            
            /// <summary>
            /// Unguarded bool flag for FnctEnabled, stored separately from FnctBlockEnabled.
            /// Setting one leaves the other unchanged.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool FnctEnabled {
                get {
                    return ((bool)(this[this.tableIECElemVarTypeProp.FnctEnabledColumn]));
                }
                set {
                    this[this.tableIECElemVarTypeProp.FnctEnabledColumn] = value;
                }
            }
            
            /// <summary>
            /// Unguarded bool flag for FnctBlockEnabled. It follows the same unboxing rules as the
            /// other flags.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool FnctBlockEnabled {
                get {
                    return ((bool)(this[this.tableIECElemVarTypeProp.FnctBlockEnabledColumn]));
                }
                set {
                    this[this.tableIECElemVarTypeProp.FnctBlockEnabledColumn] = value;
                }
            }
            
            /// <summary>
            /// Nullable DateTime accessor. The cast is attempted first; when the cell holds DBNull
            /// the unboxing fails and the catch rethrows a StrongTypingException. For example,
            /// after SetDateCreatedNull this getter throws; after DateCreated is set to some
            /// DateTime, IsDateCreatedNull returns false and the getter returns that value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateCreated {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableIECElemVarTypeProp.DateCreatedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // The message names both the column and the table, and the original
                        // InvalidCastException is kept as the inner exception. Handlers can catch
                        // StrongTypingException for every nullable column of these rows.
                        throw new global::System.Data.StrongTypingException("The value for column \'DateCreated\' in table \'IECElemVarTypeProp\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECElemVarTypeProp.DateCreatedColumn] = value;
                }
            }
            
            /// <summary>
            /// A cast to string throws for DBNull because DBNull is not a string. So a DBNull cell
            /// never reads back as null; it surfaces as StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WsIdCreated {
                get {
                    try {
                        return ((string)(this[this.tableIECElemVarTypeProp.WsIdCreatedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WsIdCreated\' in table \'IECElemVarTypeProp\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECElemVarTypeProp.WsIdCreatedColumn] = value;
                }
            }
            
            /// <summary>
            /// Nullable DateTime, guarded the same way as DateCreated. Checking IsDateModifiedNull
            /// first avoids the exception.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateModified {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableIECElemVarTypeProp.DateModifiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateModified\' in table \'IECElemVarTypeProp\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECElemVarTypeProp.DateModifiedColumn] = value;
                }
            }
            
            /// <summary>
            /// Nullable string. When WsIdModified holds DBNull the getter throws
            /// StrongTypingException, so IsWsIdModifiedNull should be checked before reading.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WsIdModified {
                get {
                    try {
                        return ((string)(this[this.tableIECElemVarTypeProp.WsIdModifiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WsIdModified\' in table \'IECElemVarTypeProp\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECElemVarTypeProp.WsIdModifiedColumn] = value;
                }
            }
            
            /// <summary>
            /// Nullable DateTime for DateLocked. This row class has no rule that ties it to
            /// WsIdLocked, so either cell can be DBNull while the other holds a value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateLocked {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableIECElemVarTypeProp.DateLockedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateLocked\' in table \'IECElemVarTypeProp\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECElemVarTypeProp.DateLockedColumn] = value;
                }
            }
            
            /// <summary>
            /// Nullable string for WsIdLocked. A DBNull cell surfaces as StrongTypingException with
            /// the column and table named in the message.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WsIdLocked {
                get {
                    try {
                        return ((string)(this[this.tableIECElemVarTypeProp.WsIdLockedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WsIdLocked\' in table \'IECElemVarTypeProp\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECElemVarTypeProp.WsIdLockedColumn] = value;
                }
            }
            
            /// <summary>
            /// Reads RowVer as byte[]. When the cell holds DBNull, the cast fails and
            /// StrongTypingException is thrown. The setter stores whatever array reference it is
            /// given.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte[] RowVer {
                get {
                    try {
                        return ((byte[])(this[this.tableIECElemVarTypeProp.RowVerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RowVer\' in table \'IECElemVarTypeProp\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECElemVarTypeProp.RowVerColumn] = value;
                }
            }
            
            /// <summary>
            /// Tests DateCreated of this row for DBNull, through this class's own cached table
            /// field.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateCreatedNull() {
                return this.IsNull(this.tableIECElemVarTypeProp.DateCreatedColumn);
            }
            
            /// <summary>
            /// Stores DBNull in DateCreated. After this call the DateCreated getter throws
            /// StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateCreatedNull() {
                this[this.tableIECElemVarTypeProp.DateCreatedColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// True when WsIdCreated holds DBNull, the case in which the WsIdCreated getter would
            /// throw.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWsIdCreatedNull() {
                return this.IsNull(this.tableIECElemVarTypeProp.WsIdCreatedColumn);
            }
            
            /// <summary>
            /// Stores DBNull in WsIdCreated through the indexer.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWsIdCreatedNull() {
                this[this.tableIECElemVarTypeProp.WsIdCreatedColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Tests DateModified for DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateModifiedNull() {
                return this.IsNull(this.tableIECElemVarTypeProp.DateModifiedColumn);
            }
            
            /// <summary>
            /// Stores DBNull in DateModified.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateModifiedNull() {
                this[this.tableIECElemVarTypeProp.DateModifiedColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// True when WsIdModified holds DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWsIdModifiedNull() {
                return this.IsNull(this.tableIECElemVarTypeProp.WsIdModifiedColumn);
            }
            
            /// <summary>
            /// Stores DBNull in WsIdModified.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWsIdModifiedNull() {
                this[this.tableIECElemVarTypeProp.WsIdModifiedColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Tests DateLocked for DBNull. DateLocked and WsIdLocked are tested separately.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateLockedNull() {
                return this.IsNull(this.tableIECElemVarTypeProp.DateLockedColumn);
            }
            
            /// <summary>
            /// Clears DateLocked only. WsIdLocked keeps its value unless SetWsIdLockedNull is also
            /// called.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateLockedNull() {
                this[this.tableIECElemVarTypeProp.DateLockedColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// True when WsIdLocked holds DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWsIdLockedNull() {
                return this.IsNull(this.tableIECElemVarTypeProp.WsIdLockedColumn);
            }
            
            /// <summary>
            /// Stores DBNull in WsIdLocked.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWsIdLockedNull() {
                this[this.tableIECElemVarTypeProp.WsIdLockedColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Tests RowVer for DBNull, the case in which the RowVer getter throws.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRowVerNull() {
                return this.IsNull(this.tableIECElemVarTypeProp.RowVerColumn);
            }
            
            /// <summary>
            /// Stores DBNull in RowVer through the indexer. It is subject to the column's
            /// AllowDBNull setting.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRowVerNull() {
                this[this.tableIECElemVarTypeProp.RowVerColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class IECVarDeclFnctArgRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Typed owning table for argument rows, cached in the constructor. All column
            /// accessors and the Is/Set null helpers below go through it.
            /// </summary>
            private IECVarDeclFnctArgDataTable tableIECVarDeclFnctArg;
            
            /// <summary>
            /// Internal constructor taking a DataRowBuilder. Rows are created through their table,
            /// and the cast below fixes which table type a row must belong to.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal IECVarDeclFnctArgRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // Throws InvalidCastException if this row's Table is not an
                // IECVarDeclFnctArgDataTable.
                this.tableIECVarDeclFnctArg = ((IECVarDeclFnctArgDataTable)(this.Table));
            }
            
            /// <summary>
            /// Plain int key accessor with no DBNull guard. A DBNull cell throws
            /// InvalidCastException on read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VarDeclFnctArgId {
                get {
                    return ((int)(this[this.tableIECVarDeclFnctArg.VarDeclFnctArgIdColumn]));
                }
                set {
                    this[this.tableIECVarDeclFnctArg.VarDeclFnctArgIdColumn] = value;
                }
            }
            
            /// <summary>
            /// Plain int, unguarded. This row's parent lookup through IECVarDeclFnctRow uses the
            /// relation named VarDeclFnctArgVarDeclFnctId, not this property.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VarDeclFnctId {
                get {
                    return ((int)(this[this.tableIECVarDeclFnctArg.VarDeclFnctIdColumn]));
                }
                set {
                    this[this.tableIECVarDeclFnctArg.VarDeclFnctIdColumn] = value;
                }
            }
            
            /// <summary>
            /// Plain int, unguarded, so it must hold a value before it is read. Its name matches
            /// part of the relation name used by
            /// IECVarDeclRowByVarDeclFnctArgVarDeclIdVarDeclParentId.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VarDeclParentId {
                get {
                    return ((int)(this[this.tableIECVarDeclFnctArg.VarDeclParentIdColumn]));
                }
                set {
                    this[this.tableIECVarDeclFnctArg.VarDeclParentIdColumn] = value;
                }
            }
            
            /// <summary>
            /// Nullable int. Reading a DBNull cell throws StrongTypingException, so check
            /// IsDataTypeParentElemIdNull first. For example, with the cell DBNull the check
            /// returns true; after DataTypeParentElemId = 7 the check returns false and the getter
            /// returns 7.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DataTypeParentElemId {
                get {
                    try {
                        return ((int)(this[this.tableIECVarDeclFnctArg.DataTypeParentElemIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DataTypeParentElemId\' in table \'IECVarDeclFnctArg\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDeclFnctArg.DataTypeParentElemIdColumn] = value;
                }
            }
            
            /// <summary>
            /// Nullable int, guarded like DataTypeParentElemId, with its own
            /// IsDataTypeParentIdNull/SetDataTypeParentIdNull pair.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DataTypeParentId {
                get {
                    try {
                        return ((int)(this[this.tableIECVarDeclFnctArg.DataTypeParentIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DataTypeParentId\' in table \'IECVarDeclFnctArg\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDeclFnctArg.DataTypeParentIdColumn] = value;
                }
            }
            
            /// <summary>
            /// Nullable int for VarDeclLinkId. Unlike VarDeclParentId, it can be cleared with
            /// SetVarDeclLinkIdNull and tested with IsVarDeclLinkIdNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VarDeclLinkId {
                get {
                    try {
                        return ((int)(this[this.tableIECVarDeclFnctArg.VarDeclLinkIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'VarDeclLinkId\' in table \'IECVarDeclFnctArg\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDeclFnctArg.VarDeclLinkIdColumn] = value;
                }
            }
            
            /// <summary>
            /// Nullable string for LinkArgument. A DBNull cell surfaces as StrongTypingException,
            /// never as a null string.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LinkArgument {
                get {
                    try {
                        return ((string)(this[this.tableIECVarDeclFnctArg.LinkArgumentColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LinkArgument\' in table \'IECVarDeclFnctArg\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDeclFnctArg.LinkArgumentColumn] = value;
                }
            }
            
            /// <summary>
            /// Nullable string for Description. It has the same throw-on-DBNull rule, with the
            /// IsDescriptionNull check to call first.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Description {
                get {
                    try {
                        return ((string)(this[this.tableIECVarDeclFnctArg.DescriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Description\' in table \'IECVarDeclFnctArg\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDeclFnctArg.DescriptionColumn] = value;
                }
            }
            
            /// <summary>
            /// Nullable string for ValDflt. Test it with IsValDfltNull before reading.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ValDflt {
                get {
                    try {
                        return ((string)(this[this.tableIECVarDeclFnctArg.ValDfltColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ValDflt\' in table \'IECVarDeclFnctArg\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDeclFnctArg.ValDfltColumn] = value;
                }
            }
            
            /// <summary>
            /// Plain int with no DBNull guard, unlike the neighbouring nullable columns. A DBNull
            /// ArgIndex throws InvalidCastException on read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ArgIndex {
                get {
                    return ((int)(this[this.tableIECVarDeclFnctArg.ArgIndexColumn]));
                }
                set {
                    this[this.tableIECVarDeclFnctArg.ArgIndexColumn] = value;
                }
            }
            
            /// <summary>
            /// Nullable DateTime guarded with try/catch. Check IsDateCreatedNull first.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateCreated {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableIECVarDeclFnctArg.DateCreatedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateCreated\' in table \'IECVarDeclFnctArg\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDeclFnctArg.DateCreatedColumn] = value;
                }
            }
            
            /// <summary>
            /// Nullable string. When WsIdCreated holds DBNull the getter throws
            /// StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WsIdCreated {
                get {
                    try {
                        return ((string)(this[this.tableIECVarDeclFnctArg.WsIdCreatedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WsIdCreated\' in table \'IECVarDeclFnctArg\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDeclFnctArg.WsIdCreatedColumn] = value;
                }
            }
            
            /// <summary>
            /// Nullable DateTime for DateModified, using the same try/catch conversion to
            /// StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateModified {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableIECVarDeclFnctArg.DateModifiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateModified\' in table \'IECVarDeclFnctArg\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDeclFnctArg.DateModifiedColumn] = value;
                }
            }
            
            /// <summary>
            /// Nullable string for WsIdModified.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WsIdModified {
                get {
                    try {
                        return ((string)(this[this.tableIECVarDeclFnctArg.WsIdModifiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WsIdModified\' in table \'IECVarDeclFnctArg\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDeclFnctArg.WsIdModifiedColumn] = value;
                }
            }
            
            /// <summary>
            /// Nullable DateTime for DateLocked, independent of WsIdLocked.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateLocked {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableIECVarDeclFnctArg.DateLockedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateLocked\' in table \'IECVarDeclFnctArg\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDeclFnctArg.DateLockedColumn] = value;
                }
            }
            
            /// <summary>
            /// Nullable string for WsIdLocked.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WsIdLocked {
                get {
                    try {
                        return ((string)(this[this.tableIECVarDeclFnctArg.WsIdLockedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WsIdLocked\' in table \'IECVarDeclFnctArg\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDeclFnctArg.WsIdLockedColumn] = value;
                }
            }
            
            /// <summary>
            /// byte[] RowVer. A DBNull cell throws StrongTypingException; the setter stores the
            /// given array reference.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte[] RowVer {
                get {
                    try {
                        return ((byte[])(this[this.tableIECVarDeclFnctArg.RowVerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RowVer\' in table \'IECVarDeclFnctArg\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDeclFnctArg.RowVerColumn] = value;
                }
            }
            
            /// <summary>
            /// Navigates to the owning IECVarDeclFnctRow. GetParentRow follows the relation named
            /// VarDeclFnctArgVarDeclFnctId and returns the parent whose key matches this row's key
            /// columns, or null when no parent matches. The setter calls SetParentRow, which copies
            /// the parent's key into this row; passing null sets those key columns to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECVarDeclFnctRow IECVarDeclFnctRow {
                get {
                    // The relation is found by its name string at each access. The compiler does
                    // not check that name, so it must match a relation in this table's
                    // ParentRelations.
                    return ((IECVarDeclFnctRow)(this.GetParentRow(this.Table.ParentRelations["VarDeclFnctArgVarDeclFnctId"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["VarDeclFnctArgVarDeclFnctId"]);
                }
            }
            
            /// <summary>
            /// One of two relations from this table to the IECVarDeclRow table, picked by the name
            /// VarDeclFnctArgVarDeclIdVarDeclParentId. Because there are two such relations, one
            /// argument row can have a different IECVarDeclRow parent through each property.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECVarDeclRow IECVarDeclRowByVarDeclFnctArgVarDeclIdVarDeclParentId {
                get {
                    return ((IECVarDeclRow)(this.GetParentRow(this.Table.ParentRelations["VarDeclFnctArgVarDeclIdVarDeclParentId"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["VarDeclFnctArgVarDeclIdVarDeclParentId"]);
                }
            }
            
            /// <summary>
            /// Second relation to IECVarDeclRow, named VarDeclFnctArgVarDeclIdVarDeclLinkId.
            /// Setting it through SetParentRow changes only the key columns of that relation; the
            /// parent reached through the other property is unaffected.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECVarDeclRow IECVarDeclRowByVarDeclFnctArgVarDeclIdVarDeclLinkId {
                get {
                    return ((IECVarDeclRow)(this.GetParentRow(this.Table.ParentRelations["VarDeclFnctArgVarDeclIdVarDeclLinkId"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["VarDeclFnctArgVarDeclIdVarDeclLinkId"]);
                }
            }
            
            /// <summary>
            /// True when DataTypeParentElemId holds DBNull, the case in which its getter throws.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDataTypeParentElemIdNull() {
                return this.IsNull(this.tableIECVarDeclFnctArg.DataTypeParentElemIdColumn);
            }
            
            /// <summary>
            /// Stores DBNull in DataTypeParentElemId. After this call the typed getter throws
            /// StrongTypingException until a new int is assigned.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDataTypeParentElemIdNull() {
                this[this.tableIECVarDeclFnctArg.DataTypeParentElemIdColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Tests DataTypeParentId for DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDataTypeParentIdNull() {
                return this.IsNull(this.tableIECVarDeclFnctArg.DataTypeParentIdColumn);
            }
            
            /// <summary>
            /// Stores DBNull in DataTypeParentId.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDataTypeParentIdNull() {
                this[this.tableIECVarDeclFnctArg.DataTypeParentIdColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// True when VarDeclLinkId holds DBNull. Call it before reading VarDeclLinkId to avoid
            /// StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVarDeclLinkIdNull() {
                return this.IsNull(this.tableIECVarDeclFnctArg.VarDeclLinkIdColumn);
            }
            
            /// <summary>
            /// Clears VarDeclLinkId to DBNull. LinkArgument is a separate cell and keeps its value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVarDeclLinkIdNull() {
                this[this.tableIECVarDeclFnctArg.VarDeclLinkIdColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// True when LinkArgument holds DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLinkArgumentNull() {
                return this.IsNull(this.tableIECVarDeclFnctArg.LinkArgumentColumn);
            }
            
            /// <summary>
            /// Stores DBNull in LinkArgument.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLinkArgumentNull() {
                this[this.tableIECVarDeclFnctArg.LinkArgumentColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// True when Description holds DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDescriptionNull() {
                return this.IsNull(this.tableIECVarDeclFnctArg.DescriptionColumn);
            }
            
            /// <summary>
            /// Stores DBNull in Description.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDescriptionNull() {
                this[this.tableIECVarDeclFnctArg.DescriptionColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// True when ValDflt holds DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsValDfltNull() {
                return this.IsNull(this.tableIECVarDeclFnctArg.ValDfltColumn);
            }
            
            /// <summary>
            /// Stores DBNull in ValDflt.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetValDfltNull() {
                this[this.tableIECVarDeclFnctArg.ValDfltColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Tests DateCreated for DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateCreatedNull() {
                return this.IsNull(this.tableIECVarDeclFnctArg.DateCreatedColumn);
            }
            
            /// <summary>
            /// Stores DBNull in DateCreated.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateCreatedNull() {
                this[this.tableIECVarDeclFnctArg.DateCreatedColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// True when WsIdCreated holds DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWsIdCreatedNull() {
                return this.IsNull(this.tableIECVarDeclFnctArg.WsIdCreatedColumn);
            }
            
            /// <summary>
            /// Stores DBNull in WsIdCreated.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWsIdCreatedNull() {
                this[this.tableIECVarDeclFnctArg.WsIdCreatedColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Tests DateModified for DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateModifiedNull() {
                return this.IsNull(this.tableIECVarDeclFnctArg.DateModifiedColumn);
            }
            
            /// <summary>
            /// Stores DBNull in DateModified.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateModifiedNull() {
                this[this.tableIECVarDeclFnctArg.DateModifiedColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// True when WsIdModified holds DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWsIdModifiedNull() {
                return this.IsNull(this.tableIECVarDeclFnctArg.WsIdModifiedColumn);
            }
            
            /// <summary>
            /// Stores DBNull in WsIdModified.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWsIdModifiedNull() {
                this[this.tableIECVarDeclFnctArg.WsIdModifiedColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Tests DateLocked for DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateLockedNull() {
                return this.IsNull(this.tableIECVarDeclFnctArg.DateLockedColumn);
            }
            
            /// <summary>
            /// Stores DBNull in DateLocked.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateLockedNull() {
                this[this.tableIECVarDeclFnctArg.DateLockedColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// True when WsIdLocked holds DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWsIdLockedNull() {
                return this.IsNull(this.tableIECVarDeclFnctArg.WsIdLockedColumn);
            }
            
            /// <summary>
            /// Stores DBNull in WsIdLocked.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWsIdLockedNull() {
                this[this.tableIECVarDeclFnctArg.WsIdLockedColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Tests RowVer for DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRowVerNull() {
                return this.IsNull(this.tableIECVarDeclFnctArg.RowVerColumn);
            }
            
            /// <summary>
            /// Stores DBNull in RowVer. Later reads of the RowVer getter then throw
            /// StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRowVerNull() {
                this[this.tableIECVarDeclFnctArg.RowVerColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class IECVarDeclFnctBlockArgRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Typed owning table for function-block argument rows, cached in the constructor so
            /// accessors reach their columns without a lookup by name.
            /// </summary>
            private IECVarDeclFnctBlockArgDataTable tableIECVarDeclFnctBlockArg;
            
            /// <summary>
            /// Internal constructor fed by a DataRowBuilder, so rows of this class are obtained
            /// from their table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal IECVarDeclFnctBlockArgRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // Throws InvalidCastException if this row's Table is not an
                // IECVarDeclFnctBlockArgDataTable.
                this.tableIECVarDeclFnctBlockArg = ((IECVarDeclFnctBlockArgDataTable)(this.Table));
            }
            
            /// <summary>
            /// Plain int key with no DBNull guard. A DBNull cell throws InvalidCastException on
            /// read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VarDeclFnctBlockArgId {
                get {
                    return ((int)(this[this.tableIECVarDeclFnctBlockArg.VarDeclFnctBlockArgIdColumn]));
                }
                set {
                    this[this.tableIECVarDeclFnctBlockArg.VarDeclFnctBlockArgIdColumn] = value;
                }
            }
            
            /// <summary>
            /// Plain int, unguarded. It is the function-block counterpart of VarDeclFnctId on
            /// IECVarDeclFnctArgRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VarDeclFnctBlockId {
                get {
                    return ((int)(this[this.tableIECVarDeclFnctBlockArg.VarDeclFnctBlockIdColumn]));
                }
                set {
                    this[this.tableIECVarDeclFnctBlockArg.VarDeclFnctBlockIdColumn] = value;
                }
            }
            
            /// <summary>
            /// Plain int, unguarded, like VarDeclParentId on IECVarDeclFnctArgRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VarDeclParentId {
                get {
                    return ((int)(this[this.tableIECVarDeclFnctBlockArg.VarDeclParentIdColumn]));
                }
                set {
                    this[this.tableIECVarDeclFnctBlockArg.VarDeclParentIdColumn] = value;
                }
            }
            
            /// <summary>
            /// Nullable int. A DBNull cell turns the InvalidCastException into
            /// StrongTypingException. The message is split across two string literals joined with
            /// +, which yields one message.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DataTypeParentElemId {
                get {
                    try {
                        return ((int)(this[this.tableIECVarDeclFnctBlockArg.DataTypeParentElemIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DataTypeParentElemId\' in table \'IECVarDeclFnctBlockArg\' is " +
                                "DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECVarDeclFnctBlockArg.DataTypeParentElemIdColumn] = value;
                }
            }
        }
    }
}
