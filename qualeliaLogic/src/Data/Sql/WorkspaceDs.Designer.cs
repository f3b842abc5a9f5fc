namespace qualelia.qualeliaLogic.Data.Sql {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data; its tables come with the data it is filled from.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlRootAttribute("WorkspaceDs")]
    public partial class WorkspaceDs : global::System.Data.DataSet {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public WorkspaceDs() {
            this.DataSetName = "WorkspaceDs";
            this.Namespace = "http://tempuri.org/WorkspaceDs.xsd";
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected WorkspaceDs(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                base(info, context) {
        }
    }
}
