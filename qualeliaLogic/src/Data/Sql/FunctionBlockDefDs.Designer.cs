namespace qualelia.qualeliaLogic.Data.Sql {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data; its tables come with the data it is filled from.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlRootAttribute("FunctionBlockDefDs")]
    public partial class FunctionBlockDefDs : global::System.Data.DataSet {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public FunctionBlockDefDs() {
            this.DataSetName = "FunctionBlockDefDs";
            this.Namespace = "http://tempuri.org/FunctionBlockDefDs.xsd";
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected FunctionBlockDefDs(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                base(info, context) {
        }
    }
}
