namespace ObreNo {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://obreno.com/SilverDataSet.xsd")]
    public class SilverDataSetEstate {
        
        private string idField;
        
        private string scenarioRefIdField;
        
        private string indiv1WillField;
        
        private string indiv2WillField;
        
        private string indiv1RevocableLivingTrustField;
        
        private string indiv2RevocableLivingTrustField;
        
        private string indiv1MaritialTrustProvisionsField;
        
        private string indiv2MaritialTrustProvisionsField;
        
        private string indiv1CreditShelterTrustField;
        
        private string indiv2CreditShelterTrustField;
        
        private string indiv1QtipTrustField;
        
        private string indiv2QtipTrustField;
        
        private string indiv1IrrevocableLifeTrustField;
        
        private string indiv2IrrevocableLifeTrustField;
        
        private string indiv1DurablePowerOfAttorneyField;
        
        private string indiv2DurablePowerOfAttorneyField;
        
        private string indiv1HealthCarePowerOfAttorneyField;
        
        private string indiv2HealthCarePowerOfAttorneyField;
        
        private string indiv1LivingWillField;
        
        private string indiv2LivingWillField;
        
        private string indiv1GenerationSkipTrustField;
        
        private string indiv2GenerationSkipTrustField;
        
        private string indiv1JointRevocableTrustField;
        
        private string indiv2JointRevocableTrustField;
        
        private string indiv1TestamonyTrustField;
        
        private string indiv2TestamonyTrustField;
        
        private string indiv1CharityEstateAmountField;
        
        private string indiv2CharityEstateAmountField;
        
        private string secondToDieCharityEstateAmountField;
        
        private string indiv1BequestTaxableAmountField;
        
        private string indiv2BequestTaxableAmountField;
        
        private string secondToDieBequestTaxableAmountField;
        
        private string indiv1EstateInLivingTrustPercentField;
        
        private string indiv2EstateInLivingTrustPercentField;
        
        private string indiv1JointAssetBalanceOverrideField;
        
        private string indiv2JointAssetBalanceOverrideField;
        
        private string indiv1SeperateAssetBalanceOverrideField;
        
        private string indiv2SeperateAssetBalanceOverrideField;
        
        private string probateExpensePercentField;
        
        private string indiv1CreditShelterExclusionUtilizedField;
        
        private string indiv2CreditShelterExclusionUtilizedField;
        
        private string isCommunityPropertyStateField;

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
        
        public string Indiv1Will {
            get {
                return this.indiv1WillField;
            }
            set {
                this.indiv1WillField = value;
            }
        }
        
        public string Indiv2Will {
            get {
                return this.indiv2WillField;
            }
            set {
                this.indiv2WillField = value;
            }
        }
        
        public string Indiv1RevocableLivingTrust {
            get {
                return this.indiv1RevocableLivingTrustField;
            }
            set {
                this.indiv1RevocableLivingTrustField = value;
            }
        }
        
        public string Indiv2RevocableLivingTrust {
            get {
                return this.indiv2RevocableLivingTrustField;
            }
            set {
                this.indiv2RevocableLivingTrustField = value;
            }
        }
        
        public string Indiv1MaritialTrustProvisions {
            get {
                return this.indiv1MaritialTrustProvisionsField;
            }
            set {
                this.indiv1MaritialTrustProvisionsField = value;
            }
        }
        
        public string Indiv2MaritialTrustProvisions {
            get {
                return this.indiv2MaritialTrustProvisionsField;
            }
            set {
                this.indiv2MaritialTrustProvisionsField = value;
            }
        }
        
        public string Indiv1CreditShelterTrust {
            get {
                return this.indiv1CreditShelterTrustField;
            }
            set {
                this.indiv1CreditShelterTrustField = value;
            }
        }
        
        public string Indiv2CreditShelterTrust {
            get {
                return this.indiv2CreditShelterTrustField;
            }
            set {
                this.indiv2CreditShelterTrustField = value;
            }
        }
        
        public string Indiv1QtipTrust {
            get {
                return this.indiv1QtipTrustField;
            }
            set {
                this.indiv1QtipTrustField = value;
            }
        }
        
        public string Indiv2QtipTrust {
            get {
                return this.indiv2QtipTrustField;
            }
            set {
                this.indiv2QtipTrustField = value;
            }
        }
        
        public string Indiv1IrrevocableLifeTrust {
            get {
                return this.indiv1IrrevocableLifeTrustField;
            }
            set {
                this.indiv1IrrevocableLifeTrustField = value;
            }
        }
        
        public string Indiv2IrrevocableLifeTrust {
            get {
                return this.indiv2IrrevocableLifeTrustField;
            }
            set {
                this.indiv2IrrevocableLifeTrustField = value;
            }
        }
        
        public string Indiv1DurablePowerOfAttorney {
            get {
                return this.indiv1DurablePowerOfAttorneyField;
            }
            set {
                this.indiv1DurablePowerOfAttorneyField = value;
            }
        }
        
        public string Indiv2DurablePowerOfAttorney {
            get {
                return this.indiv2DurablePowerOfAttorneyField;
            }
            set {
                this.indiv2DurablePowerOfAttorneyField = value;
            }
        }
        
        public string Indiv1HealthCarePowerOfAttorney {
            get {
                return this.indiv1HealthCarePowerOfAttorneyField;
            }
            set {
                this.indiv1HealthCarePowerOfAttorneyField = value;
            }
        }
        
        public string Indiv2HealthCarePowerOfAttorney {
            get {
                return this.indiv2HealthCarePowerOfAttorneyField;
            }
            set {
                this.indiv2HealthCarePowerOfAttorneyField = value;
            }
        }
        
        public string Indiv1LivingWill {
            get {
                return this.indiv1LivingWillField;
            }
            set {
                this.indiv1LivingWillField = value;
            }
        }
        
        public string Indiv2LivingWill {
            get {
                return this.indiv2LivingWillField;
            }
            set {
                this.indiv2LivingWillField = value;
            }
        }
        
        public string Indiv1GenerationSkipTrust {
            get {
                return this.indiv1GenerationSkipTrustField;
            }
            set {
                this.indiv1GenerationSkipTrustField = value;
            }
        }
        
        public string Indiv2GenerationSkipTrust {
            get {
                return this.indiv2GenerationSkipTrustField;
            }
            set {
                this.indiv2GenerationSkipTrustField = value;
            }
        }
        
        public string Indiv1JointRevocableTrust {
            get {
                return this.indiv1JointRevocableTrustField;
            }
            set {
                this.indiv1JointRevocableTrustField = value;
            }
        }
        
        public string Indiv2JointRevocableTrust {
            get {
                return this.indiv2JointRevocableTrustField;
            }
            set {
                this.indiv2JointRevocableTrustField = value;
            }
        }
        
        public string Indiv1TestamonyTrust {
            get {
                return this.indiv1TestamonyTrustField;
            }
            set {
                this.indiv1TestamonyTrustField = value;
            }
        }
        
        public string Indiv2TestamonyTrust {
            get {
                return this.indiv2TestamonyTrustField;
            }
            set {
                this.indiv2TestamonyTrustField = value;
            }
        }
        
        public string Indiv1CharityEstateAmount {
            get {
                return this.indiv1CharityEstateAmountField;
            }
            set {
                this.indiv1CharityEstateAmountField = value;
            }
        }
        
        public string Indiv2CharityEstateAmount {
            get {
                return this.indiv2CharityEstateAmountField;
            }
            set {
                this.indiv2CharityEstateAmountField = value;
            }
        }
        
        public string SecondToDieCharityEstateAmount {
            get {
                return this.secondToDieCharityEstateAmountField;
            }
            set {
                this.secondToDieCharityEstateAmountField = value;
            }
        }
        
        public string Indiv1BequestTaxableAmount {
            get {
                return this.indiv1BequestTaxableAmountField;
            }
            set {
                this.indiv1BequestTaxableAmountField = value;
            }
        }
        
        public string Indiv2BequestTaxableAmount {
            get {
                return this.indiv2BequestTaxableAmountField;
            }
            set {
                this.indiv2BequestTaxableAmountField = value;
            }
        }
        
        public string SecondToDieBequestTaxableAmount {
            get {
                return this.secondToDieBequestTaxableAmountField;
            }
            set {
                this.secondToDieBequestTaxableAmountField = value;
            }
        }
        
        public string Indiv1EstateInLivingTrustPercent {
            get {
                return this.indiv1EstateInLivingTrustPercentField;
            }
            set {
                this.indiv1EstateInLivingTrustPercentField = value;
            }
        }
        
        public string Indiv2EstateInLivingTrustPercent {
            get {
                return this.indiv2EstateInLivingTrustPercentField;
            }
            set {
                this.indiv2EstateInLivingTrustPercentField = value;
            }
        }
        
        public string Indiv1JointAssetBalanceOverride {
            get {
                return this.indiv1JointAssetBalanceOverrideField;
            }
            set {
                this.indiv1JointAssetBalanceOverrideField = value;
            }
        }
        
        public string Indiv2JointAssetBalanceOverride {
            get {
                return this.indiv2JointAssetBalanceOverrideField;
            }
            set {
                this.indiv2JointAssetBalanceOverrideField = value;
            }
        }
        
        public string Indiv1SeperateAssetBalanceOverride {
            get {
                return this.indiv1SeperateAssetBalanceOverrideField;
            }
            set {
                this.indiv1SeperateAssetBalanceOverrideField = value;
            }
        }
        
        public string Indiv2SeperateAssetBalanceOverride {
            get {
                return this.indiv2SeperateAssetBalanceOverrideField;
            }
            set {
                this.indiv2SeperateAssetBalanceOverrideField = value;
            }
        }
        
        public string ProbateExpensePercent {
            get {
                return this.probateExpensePercentField;
            }
            set {
                this.probateExpensePercentField = value;
            }
        }
        
        public string Indiv1CreditShelterExclusionUtilized {
            get {
                return this.indiv1CreditShelterExclusionUtilizedField;
            }
            set {
                this.indiv1CreditShelterExclusionUtilizedField = value;
            }
        }
        
        public string Indiv2CreditShelterExclusionUtilized {
            get {
                return this.indiv2CreditShelterExclusionUtilizedField;
            }
            set {
                this.indiv2CreditShelterExclusionUtilizedField = value;
            }
        }
        
        public string IsCommunityPropertyState {
            get {
                return this.isCommunityPropertyStateField;
            }
            set {
                this.isCommunityPropertyStateField = value;
            }
        }
    }
}
