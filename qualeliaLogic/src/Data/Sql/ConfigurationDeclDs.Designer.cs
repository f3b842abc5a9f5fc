namespace qualelia.qualeliaLogic.Data.Sql {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data; its tables come with the data it is filled from.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlRootAttribute("ConfigurationDeclDs")]
    public partial class ConfigurationDeclDs : global::System.Data.DataSet {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public ConfigurationDeclDs() {
            this.DataSetName = "ConfigurationDeclDs";
            this.Namespace = "http://tempuri.org/ConfigurationDeclDs.xsd";
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected ConfigurationDeclDs(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                base(info, context) {
        }
    }
}
