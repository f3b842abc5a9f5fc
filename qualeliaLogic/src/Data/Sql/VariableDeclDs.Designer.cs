#pragma warning disable 1591

namespace qualelia.qualeliaLogic.Data.Sql {
    
    
    public partial class VariableDeclDs : global::System.Data.DataSet {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "VariableDeclDs";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/VariableDeclDs.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableIECRetainType = new IECRetainTypeDataTable();
            base.Tables.Add(this.tableIECRetainType);
            this.tableIECEdgeType = new IECEdgeTypeDataTable();
            base.Tables.Add(this.tableIECEdgeType);
            this.tableIECVarDeclFnctBlock = new IECVarDeclFnctBlockDataTable();
            base.Tables.Add(this.tableIECVarDeclFnctBlock);
            this.tableIECVarDeclFnct = new IECVarDeclFnctDataTable();
            base.Tables.Add(this.tableIECVarDeclFnct);
            this.tableIECVarDeclType = new IECVarDeclTypeDataTable();
            base.Tables.Add(this.tableIECVarDeclType);
            this.tableIECElemVarTypeProp = new IECElemVarTypePropDataTable();
            base.Tables.Add(this.tableIECElemVarTypeProp);
            this.tableIECVarDeclFnctArg = new IECVarDeclFnctArgDataTable();
            base.Tables.Add(this.tableIECVarDeclFnctArg);
            this.tableIECVarDeclFnctBlockArg = new IECVarDeclFnctBlockArgDataTable();
            base.Tables.Add(this.tableIECVarDeclFnctBlockArg);
            this.tableIECVarDecl = new IECVarDeclDataTable();
            base.Tables.Add(this.tableIECVarDecl);
            this.tableIECVarDeclEnum = new IECVarDeclEnumDataTable();
            base.Tables.Add(this.tableIECVarDeclEnum);
            this.tableIECVarDeclArray = new IECVarDeclArrayDataTable();
            base.Tables.Add(this.tableIECVarDeclArray);
            this.tableIECVarDeclArrayDim = new IECVarDeclArrayDimDataTable();
            base.Tables.Add(this.tableIECVarDeclArrayDim);
            this.tableIECVarDeclGlbArg = new IECVarDeclGlbArgDataTable();
            base.Tables.Add(this.tableIECVarDeclGlbArg);
            System.Data.ForeignKeyConstraint fkc;
            fkc = new System.Data.ForeignKeyConstraint("VarDeclFnctBlockVarDeclId", new System.Data.DataColumn[] {
                        this.tableIECVarDecl.VarDeclIdColumn}, new System.Data.DataColumn[] {
                        this.tableIECVarDeclFnctBlock.VarDeclIdColumn});
            this.tableIECVarDeclFnctBlock.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("VarDeclFnctVarDeclId", new System.Data.DataColumn[] {
                        this.tableIECVarDecl.VarDeclIdColumn}, new System.Data.DataColumn[] {
                        this.tableIECVarDeclFnct.VarDeclIdColumn});
            this.tableIECVarDeclFnct.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("VarDeclTypeVarDeclId", new System.Data.DataColumn[] {
                        this.tableIECVarDecl.VarDeclIdColumn}, new System.Data.DataColumn[] {
                        this.tableIECVarDeclType.VarDeclIdColumn});
            this.tableIECVarDeclType.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("VarDeclTypeEdgeTypeId", new System.Data.DataColumn[] {
                        this.tableIECEdgeType.EdgeTypeIdColumn}, new System.Data.DataColumn[] {
                        this.tableIECVarDeclType.EdgeTypeIdColumn});
            this.tableIECVarDeclType.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("VarDeclFnctArgVarDeclFnctId", new System.Data.DataColumn[] {
                        this.tableIECVarDeclFnct.VarDeclFnctIdColumn}, new System.Data.DataColumn[] {
                        this.tableIECVarDeclFnctArg.VarDeclFnctIdColumn});
            this.tableIECVarDeclFnctArg.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("VarDeclFnctArgVarDeclIdVarDeclParentId", new System.Data.DataColumn[] {
                        this.tableIECVarDecl.VarDeclIdColumn}, new System.Data.DataColumn[] {
                        this.tableIECVarDeclFnctArg.VarDeclParentIdColumn});
            this.tableIECVarDeclFnctArg.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("VarDeclFnctArgVarDeclIdVarDeclLinkId", new System.Data.DataColumn[] {
                        this.tableIECVarDecl.VarDeclIdColumn}, new System.Data.DataColumn[] {
                        this.tableIECVarDeclFnctArg.VarDeclLinkIdColumn});
            this.tableIECVarDeclFnctArg.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("VarDeclFnctBlockArgVarDeclFnctBlockId", new System.Data.DataColumn[] {
                        this.tableIECVarDeclFnctBlock.VarDeclFnctBlockIdColumn}, new System.Data.DataColumn[] {
                        this.tableIECVarDeclFnctBlockArg.VarDeclFnctBlockIdColumn});
            this.tableIECVarDeclFnctBlockArg.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("VarDeclFnctBlockArgVarDeclIdVarDeclParentId", new System.Data.DataColumn[] {
                        this.tableIECVarDecl.VarDeclIdColumn}, new System.Data.DataColumn[] {
                        this.tableIECVarDeclFnctBlockArg.VarDeclParentIdColumn});
            this.tableIECVarDeclFnctBlockArg.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("VarDeclFnctBlockArgVarDeclIdVarDeclLinkId", new System.Data.DataColumn[] {
                        this.tableIECVarDecl.VarDeclIdColumn}, new System.Data.DataColumn[] {
                        this.tableIECVarDeclFnctBlockArg.VarDeclLinkIdColumn});
            this.tableIECVarDeclFnctBlockArg.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("VarDeclRetainTypeId", new System.Data.DataColumn[] {
                        this.tableIECRetainType.RetainTypeIdColumn}, new System.Data.DataColumn[] {
                        this.tableIECVarDecl.RetainTypeIdColumn});
            this.tableIECVarDecl.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("VarDeclEnumVarDeclId", new System.Data.DataColumn[] {
                        this.tableIECVarDecl.VarDeclIdColumn}, new System.Data.DataColumn[] {
                        this.tableIECVarDeclEnum.VarDeclIdColumn});
            this.tableIECVarDeclEnum.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("VarDeclArrayVarDeclId", new System.Data.DataColumn[] {
                        this.tableIECVarDecl.VarDeclIdColumn}, new System.Data.DataColumn[] {
                        this.tableIECVarDeclArray.VarDeclIdColumn});
            this.tableIECVarDeclArray.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("VarDeclArrayDimVarDeclArrayId", new System.Data.DataColumn[] {
                        this.tableIECVarDeclArray.VarDeclArrayIdColumn}, new System.Data.DataColumn[] {
                        this.tableIECVarDeclArrayDim.VarDeclArrayIdColumn});
            this.tableIECVarDeclArrayDim.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("VarDeclGlbArgVarDeclId", new System.Data.DataColumn[] {
                        this.tableIECVarDecl.VarDeclIdColumn}, new System.Data.DataColumn[] {
                        this.tableIECVarDeclGlbArg.VarDeclIdColumn});
            this.tableIECVarDeclGlbArg.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            this.relationVarDeclFnctBlockVarDeclId = new System.Data.DataRelation("VarDeclFnctBlockVarDeclId", new System.Data.DataColumn[] {
                        this.tableIECVarDecl.VarDeclIdColumn}, new System.Data.DataColumn[] {
                        this.tableIECVarDeclFnctBlock.VarDeclIdColumn}, false);
            this.Relations.Add(this.relationVarDeclFnctBlockVarDeclId);
            this.relationVarDeclFnctVarDeclId = new System.Data.DataRelation("VarDeclFnctVarDeclId", new System.Data.DataColumn[] {
                        this.tableIECVarDecl.VarDeclIdColumn}, new System.Data.DataColumn[] {
                        this.tableIECVarDeclFnct.VarDeclIdColumn}, false);
            this.Relations.Add(this.relationVarDeclFnctVarDeclId);
            this.relationVarDeclTypeVarDeclId = new System.Data.DataRelation("VarDeclTypeVarDeclId", new System.Data.DataColumn[] {
                        this.tableIECVarDecl.VarDeclIdColumn}, new System.Data.DataColumn[] {
                        this.tableIECVarDeclType.VarDeclIdColumn}, false);
            this.Relations.Add(this.relationVarDeclTypeVarDeclId);
            this.relationVarDeclTypeEdgeTypeId = new System.Data.DataRelation("VarDeclTypeEdgeTypeId", new System.Data.DataColumn[] {
                        this.tableIECEdgeType.EdgeTypeIdColumn}, new System.Data.DataColumn[] {
                        this.tableIECVarDeclType.EdgeTypeIdColumn}, false);
            this.Relations.Add(this.relationVarDeclTypeEdgeTypeId);
            this.relationVarDeclFnctArgVarDeclFnctId = new System.Data.DataRelation("VarDeclFnctArgVarDeclFnctId", new System.Data.DataColumn[] {
                        this.tableIECVarDeclFnct.VarDeclFnctIdColumn}, new System.Data.DataColumn[] {
                        this.tableIECVarDeclFnctArg.VarDeclFnctIdColumn}, false);
            this.Relations.Add(this.relationVarDeclFnctArgVarDeclFnctId);
            this.relationVarDeclFnctArgVarDeclIdVarDeclParentId = new System.Data.DataRelation("VarDeclFnctArgVarDeclIdVarDeclParentId", new System.Data.DataColumn[] {
                        this.tableIECVarDecl.VarDeclIdColumn}, new System.Data.DataColumn[] {
                        this.tableIECVarDeclFnctArg.VarDeclParentIdColumn}, false);
            this.Relations.Add(this.relationVarDeclFnctArgVarDeclIdVarDeclParentId);
            this.relationVarDeclFnctArgVarDeclIdVarDeclLinkId = new System.Data.DataRelation("VarDeclFnctArgVarDeclIdVarDeclLinkId", new System.Data.DataColumn[] {
                        this.tableIECVarDecl.VarDeclIdColumn}, new System.Data.DataColumn[] {
                        this.tableIECVarDeclFnctArg.VarDeclLinkIdColumn}, false);
            this.Relations.Add(this.relationVarDeclFnctArgVarDeclIdVarDeclLinkId);
            this.relationVarDeclFnctBlockArgVarDeclFnctBlockId = new System.Data.DataRelation("VarDeclFnctBlockArgVarDeclFnctBlockId", new System.Data.DataColumn[] {
                        this.tableIECVarDeclFnctBlock.VarDeclFnctBlockIdColumn}, new System.Data.DataColumn[] {
                        this.tableIECVarDeclFnctBlockArg.VarDeclFnctBlockIdColumn}, false);
            this.Relations.Add(this.relationVarDeclFnctBlockArgVarDeclFnctBlockId);
            this.relationVarDeclFnctBlockArgVarDeclIdVarDeclParentId = new System.Data.DataRelation("VarDeclFnctBlockArgVarDeclIdVarDeclParentId", new System.Data.DataColumn[] {
                        this.tableIECVarDecl.VarDeclIdColumn}, new System.Data.DataColumn[] {
                        this.tableIECVarDeclFnctBlockArg.VarDeclParentIdColumn}, false);
            this.Relations.Add(this.relationVarDeclFnctBlockArgVarDeclIdVarDeclParentId);
            this.relationVarDeclFnctBlockArgVarDeclIdVarDeclLinkId = new System.Data.DataRelation("VarDeclFnctBlockArgVarDeclIdVarDeclLinkId", new System.Data.DataColumn[] {
                        this.tableIECVarDecl.VarDeclIdColumn}, new System.Data.DataColumn[] {
                        this.tableIECVarDeclFnctBlockArg.VarDeclLinkIdColumn}, false);
            this.Relations.Add(this.relationVarDeclFnctBlockArgVarDeclIdVarDeclLinkId);
            this.relationVarDeclRetainTypeId = new System.Data.DataRelation("VarDeclRetainTypeId", new System.Data.DataColumn[] {
                        this.tableIECRetainType.RetainTypeIdColumn}, new System.Data.DataColumn[] {
                        this.tableIECVarDecl.RetainTypeIdColumn}, false);
            this.Relations.Add(this.relationVarDeclRetainTypeId);
            this.relationVarDeclEnumVarDeclId = new System.Data.DataRelation("VarDeclEnumVarDeclId", new System.Data.DataColumn[] {
                        this.tableIECVarDecl.VarDeclIdColumn}, new System.Data.DataColumn[] {
                        this.tableIECVarDeclEnum.VarDeclIdColumn}, false);
            this.Relations.Add(this.relationVarDeclEnumVarDeclId);
            this.relationVarDeclArrayVarDeclId = new System.Data.DataRelation("VarDeclArrayVarDeclId", new System.Data.DataColumn[] {
                        this.tableIECVarDecl.VarDeclIdColumn}, new System.Data.DataColumn[] {
                        this.tableIECVarDeclArray.VarDeclIdColumn}, false);
            this.Relations.Add(this.relationVarDeclArrayVarDeclId);
            this.relationVarDeclArrayDimVarDeclArrayId = new System.Data.DataRelation("VarDeclArrayDimVarDeclArrayId", new System.Data.DataColumn[] {
                        this.tableIECVarDeclArray.VarDeclArrayIdColumn}, new System.Data.DataColumn[] {
                        this.tableIECVarDeclArrayDim.VarDeclArrayIdColumn}, false);
            this.Relations.Add(this.relationVarDeclArrayDimVarDeclArrayId);
            this.relationVarDeclGlbArgVarDeclId = new System.Data.DataRelation("VarDeclGlbArgVarDeclId", new System.Data.DataColumn[] {
                        this.tableIECVarDecl.VarDeclIdColumn}, new System.Data.DataColumn[] {
                        this.tableIECVarDeclGlbArg.VarDeclIdColumn}, false);
            this.Relations.Add(this.relationVarDeclGlbArgVarDeclId);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeIECRetainType() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeIECEdgeType() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeIECVarDeclFnctBlock() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeIECVarDeclFnct() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeIECVarDeclType() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeIECElemVarTypeProp() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeIECVarDeclFnctArg() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeIECVarDeclFnctBlockArg() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeIECVarDecl() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeIECVarDeclEnum() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeIECVarDeclArray() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeIECVarDeclArrayDim() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeIECVarDeclGlbArg() {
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
            VariableDeclDs ds = new VariableDeclDs();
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
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class IECRetainTypeDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnRetainTypeId;
            
            private global::System.Data.DataColumn columnRetainTypeName;
            
            private global::System.Data.DataColumn columnDescription;
            
            private global::System.Data.DataColumn columnDateCreated;
            
            private global::System.Data.DataColumn columnWsIdCreated;
            
            private global::System.Data.DataColumn columnDateModified;
            
            private global::System.Data.DataColumn columnWsIdModified;
            
            private global::System.Data.DataColumn columnDateLocked;
            
            private global::System.Data.DataColumn columnWsIdLocked;
            
            private global::System.Data.DataColumn columnRowVer;
            
            private IECRetainTypeRowChangeEventHandler rowChangingHandler;
            
            private IECRetainTypeRowChangeEventHandler rowChangedHandler;
            
            private IECRetainTypeRowChangeEventHandler rowDeletingHandler;
            
            private IECRetainTypeRowChangeEventHandler rowDeletedHandler;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECRetainTypeDataTable() {
                this.TableName = "IECRetainType";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal IECRetainTypeDataTable(global::System.Data.DataTable table) {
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
            protected IECRetainTypeDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RetainTypeIdColumn {
                get {
                    return this.columnRetainTypeId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RetainTypeNameColumn {
                get {
                    return this.columnRetainTypeName;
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
            public IECRetainTypeRow this[int index] {
                get {
                    return ((IECRetainTypeRow)(this.Rows[index]));
                }
            }
        }
    }
}

#pragma warning restore 1591
