namespace ObreNo {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://obreno.com/SilverDataSet.xsd")]
    public class SilverDataSetInsurancePolicy {
        
        private string idField;
        
        private string scenarioRefIdField;
        
        private string sortOrderField;
        
        private string companyNameField;
        
        private string insuredTypeCodeField;
        
        private string insuranceOwnerTypeCodeField;
        
        private string beneficiaryTypeCodeField;
        
        private string insurancePolicyTypeCodeField;
        
        private string deathBenefitField;
        
        private string annualPremiumField;
        
        private string totalPremiumsPaidField;
        
        private string currentCashValueField;
        
        private string includePolicyInRetirementProjectionField;
        
        private string includePolicyInSurvivorNeedsField;
        
        private string nameField;
        
        private string policyNumberField;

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
        
        public string CompanyName {
            get {
                return this.companyNameField;
            }
            set {
                this.companyNameField = value;
            }
        }
        
        public string InsuredTypeCode {
            get {
                return this.insuredTypeCodeField;
            }
            set {
                this.insuredTypeCodeField = value;
            }
        }
        
        public string InsuranceOwnerTypeCode {
            get {
                return this.insuranceOwnerTypeCodeField;
            }
            set {
                this.insuranceOwnerTypeCodeField = value;
            }
        }
        
        public string BeneficiaryTypeCode {
            get {
                return this.beneficiaryTypeCodeField;
            }
            set {
                this.beneficiaryTypeCodeField = value;
            }
        }
        
        public string InsurancePolicyTypeCode {
            get {
                return this.insurancePolicyTypeCodeField;
            }
            set {
                this.insurancePolicyTypeCodeField = value;
            }
        }
        
        public string DeathBenefit {
            get {
                return this.deathBenefitField;
            }
            set {
                this.deathBenefitField = value;
            }
        }
        
        public string AnnualPremium {
            get {
                return this.annualPremiumField;
            }
            set {
                this.annualPremiumField = value;
            }
        }
        
        public string TotalPremiumsPaid {
            get {
                return this.totalPremiumsPaidField;
            }
            set {
                this.totalPremiumsPaidField = value;
            }
        }
        
        public string CurrentCashValue {
            get {
                return this.currentCashValueField;
            }
            set {
                this.currentCashValueField = value;
            }
        }
        
        public string IncludePolicyInRetirementProjection {
            get {
                return this.includePolicyInRetirementProjectionField;
            }
            set {
                this.includePolicyInRetirementProjectionField = value;
            }
        }
        
        public string IncludePolicyInSurvivorNeeds {
            get {
                return this.includePolicyInSurvivorNeedsField;
            }
            set {
                this.includePolicyInSurvivorNeedsField = value;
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
        
        public string PolicyNumber {
            get {
                return this.policyNumberField;
            }
            set {
                this.policyNumberField = value;
            }
        }
    }
}
