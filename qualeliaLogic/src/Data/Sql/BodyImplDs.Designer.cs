namespace qualelia.qualeliaLogic.Data.Sql {
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class BodyImplDs : global::System.Data.DataSet {
        #region generated code
        ///<summary>
        ///Initializes the DataSet.
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "BodyImplDs";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/BodyImplDs.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableIECBodyImplType = new IECBodyImplTypeDataTable();
            base.Tables.Add(this.tableIECBodyImplType);
            this.tableIECBodyImpl = new IECBodyImplDataTable();
            base.Tables.Add(this.tableIECBodyImpl);
            this.tableIECElemBodyImplTypeProp = new IECElemBodyImplTypePropDataTable();
            base.Tables.Add(this.tableIECElemBodyImplTypeProp);
            this.tableIECBodyImplStatList = new IECBodyImplStatListDataTable();
            base.Tables.Add(this.tableIECBodyImplStatList);
            this.tableIECBodyImplFnctChart = new IECBodyImplFnctChartDataTable();
            base.Tables.Add(this.tableIECBodyImplFnctChart);
            this.tableIECActQlfr = new IECActQlfrDataTable();
            base.Tables.Add(this.tableIECActQlfr);
            this.tableIECStepDef = new IECStepDefDataTable();
            base.Tables.Add(this.tableIECStepDef);
            this.tableIECActDef = new IECActDefDataTable();
            base.Tables.Add(this.tableIECActDef);
            this.tableIECTrnsDef = new IECTrnsDefDataTable();
            base.Tables.Add(this.tableIECTrnsDef);
            this.tableIECTrnsStepType = new IECTrnsStepTypeDataTable();
            base.Tables.Add(this.tableIECTrnsStepType);
            this.tableIECActDecl = new IECActDeclDataTable();
            base.Tables.Add(this.tableIECActDecl);
            this.tableIECTrnsStep = new IECTrnsStepDataTable();
            base.Tables.Add(this.tableIECTrnsStep);
            this.tableIECBodyImplInstList = new IECBodyImplInstListDataTable();
            base.Tables.Add(this.tableIECBodyImplInstList);
            global::System.Data.ForeignKeyConstraint fkc;
            fkc = new global::System.Data.ForeignKeyConstraint("BodyImplBodyImplTypeId", new global::System.Data.DataColumn[] {
                        this.tableIECBodyImplType.BodyImplTypeIdColumn}, new global::System.Data.DataColumn[] {
                        this.tableIECBodyImpl.BodyImplTypeIdColumn});
            this.tableIECBodyImpl.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("ElemBodyImplTypePropBodyImplTypeId", new global::System.Data.DataColumn[] {
                        this.tableIECBodyImplType.BodyImplTypeIdColumn}, new global::System.Data.DataColumn[] {
                        this.tableIECElemBodyImplTypeProp.BodyImplTypeIdColumn});
            this.tableIECElemBodyImplTypeProp.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("BodyImplStatListBodyImplId", new global::System.Data.DataColumn[] {
                        this.tableIECBodyImpl.BodyImplIdColumn}, new global::System.Data.DataColumn[] {
                        this.tableIECBodyImplStatList.BodyImplIdColumn});
            this.tableIECBodyImplStatList.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("BodyImplFnctChartBodyImplId", new global::System.Data.DataColumn[] {
                        this.tableIECBodyImpl.BodyImplIdColumn}, new global::System.Data.DataColumn[] {
                        this.tableIECBodyImplFnctChart.BodyImplIdColumn});
            this.tableIECBodyImplFnctChart.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("BodyImplFnctChartInitStepDefIdStepDefId", new global::System.Data.DataColumn[] {
                        this.tableIECStepDef.StepDefIdColumn}, new global::System.Data.DataColumn[] {
                        this.tableIECBodyImplFnctChart.InitStepDefIdColumn});
            this.tableIECBodyImplFnctChart.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("StepDefBodyImplFnctChartId", new global::System.Data.DataColumn[] {
                        this.tableIECBodyImplFnctChart.BodyImplFnctChartIdColumn}, new global::System.Data.DataColumn[] {
                        this.tableIECStepDef.BodyImplFnctChartIdColumn});
            this.tableIECStepDef.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("ActDefBodyImplFnctChartId", new global::System.Data.DataColumn[] {
                        this.tableIECBodyImplFnctChart.BodyImplFnctChartIdColumn}, new global::System.Data.DataColumn[] {
                        this.tableIECActDef.BodyImplFnctChartIdColumn});
            this.tableIECActDef.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("TrnsDefBodyImplFnctChartId", new global::System.Data.DataColumn[] {
                        this.tableIECBodyImplFnctChart.BodyImplFnctChartIdColumn}, new global::System.Data.DataColumn[] {
                        this.tableIECTrnsDef.BodyImplFnctChartIdColumn});
            this.tableIECTrnsDef.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("ActDeclActQlfrId", new global::System.Data.DataColumn[] {
                        this.tableIECActQlfr.ActQlfrIdColumn}, new global::System.Data.DataColumn[] {
                        this.tableIECActDecl.ActQlfrIdColumn});
            this.tableIECActDecl.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("ActDeclStepDefId", new global::System.Data.DataColumn[] {
                        this.tableIECStepDef.StepDefIdColumn}, new global::System.Data.DataColumn[] {
                        this.tableIECActDecl.StepDefIdColumn});
            this.tableIECActDecl.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("ActDeclActDefId", new global::System.Data.DataColumn[] {
                        this.tableIECActDef.ActDefIdColumn}, new global::System.Data.DataColumn[] {
                        this.tableIECActDecl.ActDefIdColumn});
            this.tableIECActDecl.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("TrnsStepStepDefId", new global::System.Data.DataColumn[] {
                        this.tableIECStepDef.StepDefIdColumn}, new global::System.Data.DataColumn[] {
                        this.tableIECTrnsStep.StepDefIdColumn});
            this.tableIECTrnsStep.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("TrnsStepTrnsDefId", new global::System.Data.DataColumn[] {
                        this.tableIECTrnsDef.TrnsDefIdColumn}, new global::System.Data.DataColumn[] {
                        this.tableIECTrnsStep.TrnsDefIdColumn});
            this.tableIECTrnsStep.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("TrnsStepTrnsStepTypeId", new global::System.Data.DataColumn[] {
                        this.tableIECTrnsStepType.TrnsStepTypeIdColumn}, new global::System.Data.DataColumn[] {
                        this.tableIECTrnsStep.TrnsStepTypeIdColumn});
            this.tableIECTrnsStep.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("BodyImplInstListBodyImplId", new global::System.Data.DataColumn[] {
                        this.tableIECBodyImpl.BodyImplIdColumn}, new global::System.Data.DataColumn[] {
                        this.tableIECBodyImplInstList.BodyImplIdColumn});
            this.tableIECBodyImplInstList.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            this.relationBodyImplBodyImplTypeId = new global::System.Data.DataRelation("BodyImplBodyImplTypeId", new global::System.Data.DataColumn[] {
                        this.tableIECBodyImplType.BodyImplTypeIdColumn}, new global::System.Data.DataColumn[] {
                        this.tableIECBodyImpl.BodyImplTypeIdColumn}, false);
            this.Relations.Add(this.relationBodyImplBodyImplTypeId);
            this.relationElemBodyImplTypePropBodyImplTypeId = new global::System.Data.DataRelation("ElemBodyImplTypePropBodyImplTypeId", new global::System.Data.DataColumn[] {
                        this.tableIECBodyImplType.BodyImplTypeIdColumn}, new global::System.Data.DataColumn[] {
                        this.tableIECElemBodyImplTypeProp.BodyImplTypeIdColumn}, false);
            this.Relations.Add(this.relationElemBodyImplTypePropBodyImplTypeId);
            this.relationBodyImplStatListBodyImplId = new global::System.Data.DataRelation("BodyImplStatListBodyImplId", new global::System.Data.DataColumn[] {
                        this.tableIECBodyImpl.BodyImplIdColumn}, new global::System.Data.DataColumn[] {
                        this.tableIECBodyImplStatList.BodyImplIdColumn}, false);
            this.Relations.Add(this.relationBodyImplStatListBodyImplId);
            this.relationBodyImplFnctChartBodyImplId = new global::System.Data.DataRelation("BodyImplFnctChartBodyImplId", new global::System.Data.DataColumn[] {
                        this.tableIECBodyImpl.BodyImplIdColumn}, new global::System.Data.DataColumn[] {
                        this.tableIECBodyImplFnctChart.BodyImplIdColumn}, false);
            this.Relations.Add(this.relationBodyImplFnctChartBodyImplId);
            this.relationBodyImplFnctChartInitStepDefIdStepDefId = new global::System.Data.DataRelation("BodyImplFnctChartInitStepDefIdStepDefId", new global::System.Data.DataColumn[] {
                        this.tableIECStepDef.StepDefIdColumn}, new global::System.Data.DataColumn[] {
                        this.tableIECBodyImplFnctChart.InitStepDefIdColumn}, false);
            this.Relations.Add(this.relationBodyImplFnctChartInitStepDefIdStepDefId);
            this.relationStepDefBodyImplFnctChartId = new global::System.Data.DataRelation("StepDefBodyImplFnctChartId", new global::System.Data.DataColumn[] {
                        this.tableIECBodyImplFnctChart.BodyImplFnctChartIdColumn}, new global::System.Data.DataColumn[] {
                        this.tableIECStepDef.BodyImplFnctChartIdColumn}, false);
            this.Relations.Add(this.relationStepDefBodyImplFnctChartId);
            this.relationActDefBodyImplFnctChartId = new global::System.Data.DataRelation("ActDefBodyImplFnctChartId", new global::System.Data.DataColumn[] {
                        this.tableIECBodyImplFnctChart.BodyImplFnctChartIdColumn}, new global::System.Data.DataColumn[] {
                        this.tableIECActDef.BodyImplFnctChartIdColumn}, false);
            this.Relations.Add(this.relationActDefBodyImplFnctChartId);
            this.relationTrnsDefBodyImplFnctChartId = new global::System.Data.DataRelation("TrnsDefBodyImplFnctChartId", new global::System.Data.DataColumn[] {
                        this.tableIECBodyImplFnctChart.BodyImplFnctChartIdColumn}, new global::System.Data.DataColumn[] {
                        this.tableIECTrnsDef.BodyImplFnctChartIdColumn}, false);
            this.Relations.Add(this.relationTrnsDefBodyImplFnctChartId);
            this.relationActDeclActQlfrId = new global::System.Data.DataRelation("ActDeclActQlfrId", new global::System.Data.DataColumn[] {
                        this.tableIECActQlfr.ActQlfrIdColumn}, new global::System.Data.DataColumn[] {
                        this.tableIECActDecl.ActQlfrIdColumn}, false);
            this.Relations.Add(this.relationActDeclActQlfrId);
            this.relationActDeclStepDefId = new global::System.Data.DataRelation("ActDeclStepDefId", new global::System.Data.DataColumn[] {
                        this.tableIECStepDef.StepDefIdColumn}, new global::System.Data.DataColumn[] {
                        this.tableIECActDecl.StepDefIdColumn}, false);
            this.Relations.Add(this.relationActDeclStepDefId);
            this.relationActDeclActDefId = new global::System.Data.DataRelation("ActDeclActDefId", new global::System.Data.DataColumn[] {
                        this.tableIECActDef.ActDefIdColumn}, new global::System.Data.DataColumn[] {
                        this.tableIECActDecl.ActDefIdColumn}, false);
            this.Relations.Add(this.relationActDeclActDefId);
            this.relationTrnsStepStepDefId = new global::System.Data.DataRelation("TrnsStepStepDefId", new global::System.Data.DataColumn[] {
                        this.tableIECStepDef.StepDefIdColumn}, new global::System.Data.DataColumn[] {
                        this.tableIECTrnsStep.StepDefIdColumn}, false);
            this.Relations.Add(this.relationTrnsStepStepDefId);
            this.relationTrnsStepTrnsDefId = new global::System.Data.DataRelation("TrnsStepTrnsDefId", new global::System.Data.DataColumn[] {
                        this.tableIECTrnsDef.TrnsDefIdColumn}, new global::System.Data.DataColumn[] {
                        this.tableIECTrnsStep.TrnsDefIdColumn}, false);
            this.Relations.Add(this.relationTrnsStepTrnsDefId);
            this.relationTrnsStepTrnsStepTypeId = new global::System.Data.DataRelation("TrnsStepTrnsStepTypeId", new global::System.Data.DataColumn[] {
                        this.tableIECTrnsStepType.TrnsStepTypeIdColumn}, new global::System.Data.DataColumn[] {
                        this.tableIECTrnsStep.TrnsStepTypeIdColumn}, false);
            this.Relations.Add(this.relationTrnsStepTrnsStepTypeId);
            this.relationBodyImplInstListBodyImplId = new global::System.Data.DataRelation("BodyImplInstListBodyImplId", new global::System.Data.DataColumn[] {
                        this.tableIECBodyImpl.BodyImplIdColumn}, new global::System.Data.DataColumn[] {
                        this.tableIECBodyImplInstList.BodyImplIdColumn}, false);
            this.Relations.Add(this.relationBodyImplInstListBodyImplId);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeIECBodyImplType() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeIECBodyImpl() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeIECElemBodyImplTypeProp() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeIECBodyImplStatList() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeIECBodyImplFnctChart() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeIECActQlfr() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeIECStepDef() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeIECActDef() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeIECTrnsDef() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeIECTrnsStepType() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeIECActDecl() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeIECTrnsStep() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeIECBodyImplInstList() {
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
            BodyImplDs ds = new BodyImplDs();
            global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
            global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
            xs.Add(ds.GetSchemaSerializable());
            global::System.Xml.Schema.XmlSchemaAny any = new global::System.Xml.Schema.XmlSchemaAny();
            any.Namespace = ds.Namespace;
            sequence.Items.Add(any);
            type.Particle = sequence;
            return type;
        }
        #endregion
        
        #region typed tables
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class IECBodyImplTypeDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnBodyImplTypeId;
            
            private global::System.Data.DataColumn columnTypeName;
            
            private global::System.Data.DataColumn columnDescription;
            
            private global::System.Data.DataColumn columnImplemented;
            
            private global::System.Data.DataColumn columnDateCreated;
            
            private global::System.Data.DataColumn columnWsIdCreated;
            
            private global::System.Data.DataColumn columnDateModified;
            
            private global::System.Data.DataColumn columnWsIdModified;
            
            private global::System.Data.DataColumn columnDateLocked;
            
            private global::System.Data.DataColumn columnWsIdLocked;
            
            private global::System.Data.DataColumn columnRowVer;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECBodyImplTypeDataTable() {
                this.TableName = "IECBodyImplType";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal IECBodyImplTypeDataTable(global::System.Data.DataTable table) {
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
            protected IECBodyImplTypeDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BodyImplTypeIdColumn {
                get {
                    return this.columnBodyImplTypeId;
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
            public global::System.Data.DataColumn ImplementedColumn {
                get {
                    return this.columnImplemented;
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
            public IECBodyImplTypeRow this[int index] {
                get {
                    return ((IECBodyImplTypeRow)(this.Rows[index]));
                }
            }
            
            public event IECBodyImplTypeRowChangeEventHandler IECBodyImplTypeRowChanging;

            public event IECBodyImplTypeRowChangeEventHandler IECBodyImplTypeRowChanged;
        }
        #endregion
    }
}
