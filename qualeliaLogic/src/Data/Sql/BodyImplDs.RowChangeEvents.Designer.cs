namespace qualelia.qualeliaLogic.Data.Sql {
    using System;
    public partial class BodyImplDs {

        public partial class IECBodyImplRowChangeEvent : System.EventArgs {

            [System.Diagnostics.DebuggerNonUserCode()]
            public IECBodyImplRowChangeEvent(IECBodyImplRow row, System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public IECBodyImplRow Row {
                get {
                    return this.eventRow;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class IECElemBodyImplTypePropRowChangeEvent : System.EventArgs {
            private IECElemBodyImplTypePropRow eventRow;
            private System.Data.DataRowAction eventAction;

            [System.Diagnostics.DebuggerNonUserCode()]
            public IECElemBodyImplTypePropRowChangeEvent(IECElemBodyImplTypePropRow row, System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public IECElemBodyImplTypePropRow Row {
                get {
                    return this.eventRow;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class IECBodyImplStatListRowChangeEvent : System.EventArgs {
            private IECBodyImplStatListRow eventRow;
            private System.Data.DataRowAction eventAction;

            [System.Diagnostics.DebuggerNonUserCode()]
            public IECBodyImplStatListRowChangeEvent(IECBodyImplStatListRow row, System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public IECBodyImplStatListRow Row {
                get {
                    return this.eventRow;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class IECBodyImplFnctChartRowChangeEvent : System.EventArgs {
            private IECBodyImplFnctChartRow eventRow;
            private System.Data.DataRowAction eventAction;

            [System.Diagnostics.DebuggerNonUserCode()]
            public IECBodyImplFnctChartRowChangeEvent(IECBodyImplFnctChartRow row, System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public IECBodyImplFnctChartRow Row {
                get {
                    return this.eventRow;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class IECActQlfrRowChangeEvent : System.EventArgs {
            private IECActQlfrRow eventRow;
            private System.Data.DataRowAction eventAction;

            [System.Diagnostics.DebuggerNonUserCode()]
            public IECActQlfrRowChangeEvent(IECActQlfrRow row, System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public IECActQlfrRow Row {
                get {
                    return this.eventRow;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class IECStepDefRowChangeEvent : System.EventArgs {
            private IECStepDefRow eventRow;
            private System.Data.DataRowAction eventAction;

            [System.Diagnostics.DebuggerNonUserCode()]
            public IECStepDefRowChangeEvent(IECStepDefRow row, System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public IECStepDefRow Row {
                get {
                    return this.eventRow;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class IECActDefRowChangeEvent : System.EventArgs {
            private IECActDefRow eventRow;
            private System.Data.DataRowAction eventAction;

            [System.Diagnostics.DebuggerNonUserCode()]
            public IECActDefRowChangeEvent(IECActDefRow row, System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public IECActDefRow Row {
                get {
                    return this.eventRow;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class IECTrnsDefRowChangeEvent : System.EventArgs {
            private IECTrnsDefRow eventRow;
            private System.Data.DataRowAction eventAction;

            [System.Diagnostics.DebuggerNonUserCode()]
            public IECTrnsDefRowChangeEvent(IECTrnsDefRow row, System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public IECTrnsDefRow Row {
                get {
                    return this.eventRow;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class IECTrnsStepTypeRowChangeEvent : System.EventArgs {
            private IECTrnsStepTypeRow eventRow;
            private System.Data.DataRowAction eventAction;

            [System.Diagnostics.DebuggerNonUserCode()]
            public IECTrnsStepTypeRowChangeEvent(IECTrnsStepTypeRow row, System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public IECTrnsStepTypeRow Row {
                get {
                    return this.eventRow;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class IECActDeclRowChangeEvent : System.EventArgs {
            private IECActDeclRow eventRow;
            private System.Data.DataRowAction eventAction;

            [System.Diagnostics.DebuggerNonUserCode()]
            public IECActDeclRowChangeEvent(IECActDeclRow row, System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public IECActDeclRow Row {
                get {
                    return this.eventRow;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class IECTrnsStepRowChangeEvent : System.EventArgs {
            private IECTrnsStepRow eventRow;
            private System.Data.DataRowAction eventAction;

            [System.Diagnostics.DebuggerNonUserCode()]
            public IECTrnsStepRowChangeEvent(IECTrnsStepRow row, System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public IECTrnsStepRow Row {
                get {
                    return this.eventRow;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class IECBodyImplInstListRowChangeEvent : System.EventArgs {
            private IECBodyImplInstListRow eventRow;
            private System.Data.DataRowAction eventAction;

            [System.Diagnostics.DebuggerNonUserCode()]
            public IECBodyImplInstListRowChangeEvent(IECBodyImplInstListRow row, System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public IECBodyImplInstListRow Row {
                get {
                    return this.eventRow;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        public delegate void IECActDeclRowChangeEventHandler(object sender, IECActDeclRowChangeEvent e);

        public delegate void IECActDefRowChangeEventHandler(object sender, IECActDefRowChangeEvent e);

        public delegate void IECActQlfrRowChangeEventHandler(object sender, IECActQlfrRowChangeEvent e);

        public delegate void IECBodyImplFnctChartRowChangeEventHandler(object sender, IECBodyImplFnctChartRowChangeEvent e);

        public delegate void IECBodyImplInstListRowChangeEventHandler(object sender, IECBodyImplInstListRowChangeEvent e);

        public delegate void IECBodyImplRowChangeEventHandler(object sender, IECBodyImplRowChangeEvent e);

        public delegate void IECBodyImplStatListRowChangeEventHandler(object sender, IECBodyImplStatListRowChangeEvent e);

        public delegate void IECBodyImplTypeRowChangeEventHandler(object sender, IECBodyImplTypeRowChangeEvent e);

        public delegate void IECElemBodyImplTypePropRowChangeEventHandler(object sender, IECElemBodyImplTypePropRowChangeEvent e);

        public delegate void IECStepDefRowChangeEventHandler(object sender, IECStepDefRowChangeEvent e);

        public delegate void IECTrnsDefRowChangeEventHandler(object sender, IECTrnsDefRowChangeEvent e);

        public delegate void IECTrnsStepRowChangeEventHandler(object sender, IECTrnsStepRowChangeEvent e);

        public delegate void IECTrnsStepTypeRowChangeEventHandler(object sender, IECTrnsStepTypeRowChangeEvent e);
    }
}
