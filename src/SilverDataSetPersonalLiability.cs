namespace ObreNo {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://obreno.com/SilverDataSet.xsd")]
    public class SilverDataSetPersonalLiability {
        
        private string idField;
        
        private string scenarioRefIdField;
        
        private string sortOrderField;
        
        private string nameField;
        
        private string amountField;
        
        private string ownerTypeCodeField;

        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public string scenarioRefId {
            get {
                return this.scenarioRefIdField;
            }
            set {
                this.scenarioRefIdField = value;
            }
        }
        
        public string SortOrder {
            get {
                return this.sortOrderField;
            }
            set {
                this.sortOrderField = value;
            }
        }
        
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public string Amount {
            get {
                return this.amountField;
            }
            set {
                this.amountField = value;
            }
        }
        
        public string OwnerTypeCode {
            get {
                return this.ownerTypeCodeField;
            }
            set {
                this.ownerTypeCodeField = value;
            }
        }
    }
}
