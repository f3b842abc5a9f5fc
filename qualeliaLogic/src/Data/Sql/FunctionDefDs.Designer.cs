namespace qualelia.qualeliaLogic.Data.Sql {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data; its tables come with the data it is filled from.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlRootAttribute("FunctionDefDs")]
    public partial class FunctionDefDs : global::System.Data.DataSet {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public FunctionDefDs() {
            this.DataSetName = "FunctionDefDs";
            this.Namespace = "http://tempuri.org/FunctionDefDs.xsd";
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected FunctionDefDs(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                base(info, context) {
        }
    }
}
