namespace qualelia.qualeliaLogic.Data.Sql {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data; its tables come with the data it is filled from.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlRootAttribute("OrgUnitGroupDs")]
    public partial class OrgUnitGroupDs : global::System.Data.DataSet {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public OrgUnitGroupDs() {
            this.DataSetName = "OrgUnitGroupDs";
            this.Namespace = "http://tempuri.org/OrgUnitGroupDs.xsd";
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected OrgUnitGroupDs(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                base(info, context) {
        }
    }
}
