namespace ObreNo {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://obreno.com/SilverDataSet.xsd")]
    public class SilverDataSetRates {
        
        private string idField;
        
        private string scenarioRefIdField;
        
        private string survivorNPVDiscountRateField;
        
        private string preRetiredTaxableAssetRateField;
        
        private string retiredTaxableAssetRateField;
        
        private string taxableAssetCostBasisRateField;
        
        private string preRetiredTaxFreeAssetRateField;
        
        private string retiredTaxFreeAssetRateField;
        
        private string preRetiredTaxDeferredAssetRateField;
        
        private string retiredTaxDeferredAssetRateField;
        
        private string preRetiredAnnuityAssetRateField;
        
        private string retiredAnnuityAssetRateField;
        
        private string annuityAssetCostBasisRateField;
        
        private string preRetiredTaxRateField;
        
        private string retiredTaxRateField;
        
        private string standardDeviationRateField;
        
        private string savingAndInvestmentAdditionsIncreaseRateField;
        
        private string indiv1401kAdditionsIncreaseRateField;
        
        private string indiv2401kAdditionsIncreaseRateField;
        
        private string indiv1SocSecIncreaseRateField;
        
        private string indiv2SocSecIncreaseRateField;
        
        private string preRetiredExpensesInflationRateField;
        
        private string retiredExpensesInflationRateField;
        
        private string preRetiredSurvExpensesInflationRateField;
        
        private string retiredSurvExpensesInflationRateField;
        
        private string futureEducationCostsInflationRateField;
        
        private string educationFundReturnRateField;
        
        private string earnedIncomeIncreaseRateIndiv1Field;
        
        private string earnedIncomeIncreaseRateIndiv2Field;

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
        
        public string SurvivorNPVDiscountRate {
            get {
                return this.survivorNPVDiscountRateField;
            }
            set {
                this.survivorNPVDiscountRateField = value;
            }
        }
        
        public string PreRetiredTaxableAssetRate {
            get {
                return this.preRetiredTaxableAssetRateField;
            }
            set {
                this.preRetiredTaxableAssetRateField = value;
            }
        }
        
        public string RetiredTaxableAssetRate {
            get {
                return this.retiredTaxableAssetRateField;
            }
            set {
                this.retiredTaxableAssetRateField = value;
            }
        }
        
        public string TaxableAssetCostBasisRate {
            get {
                return this.taxableAssetCostBasisRateField;
            }
            set {
                this.taxableAssetCostBasisRateField = value;
            }
        }
        
        public string PreRetiredTaxFreeAssetRate {
            get {
                return this.preRetiredTaxFreeAssetRateField;
            }
            set {
                this.preRetiredTaxFreeAssetRateField = value;
            }
        }
        
        public string RetiredTaxFreeAssetRate {
            get {
                return this.retiredTaxFreeAssetRateField;
            }
            set {
                this.retiredTaxFreeAssetRateField = value;
            }
        }
        
        public string PreRetiredTaxDeferredAssetRate {
            get {
                return this.preRetiredTaxDeferredAssetRateField;
            }
            set {
                this.preRetiredTaxDeferredAssetRateField = value;
            }
        }
        
        public string RetiredTaxDeferredAssetRate {
            get {
                return this.retiredTaxDeferredAssetRateField;
            }
            set {
                this.retiredTaxDeferredAssetRateField = value;
            }
        }
        
        public string PreRetiredAnnuityAssetRate {
            get {
                return this.preRetiredAnnuityAssetRateField;
            }
            set {
                this.preRetiredAnnuityAssetRateField = value;
            }
        }
        
        public string RetiredAnnuityAssetRate {
            get {
                return this.retiredAnnuityAssetRateField;
            }
            set {
                this.retiredAnnuityAssetRateField = value;
            }
        }
        
        public string AnnuityAssetCostBasisRate {
            get {
                return this.annuityAssetCostBasisRateField;
            }
            set {
                this.annuityAssetCostBasisRateField = value;
            }
        }
        
        public string PreRetiredTaxRate {
            get {
                return this.preRetiredTaxRateField;
            }
            set {
                this.preRetiredTaxRateField = value;
            }
        }
        
        public string RetiredTaxRate {
            get {
                return this.retiredTaxRateField;
            }
            set {
                this.retiredTaxRateField = value;
            }
        }
        
        public string StandardDeviationRate {
            get {
                return this.standardDeviationRateField;
            }
            set {
                this.standardDeviationRateField = value;
            }
        }
        
        public string SavingAndInvestmentAdditionsIncreaseRate {
            get {
                return this.savingAndInvestmentAdditionsIncreaseRateField;
            }
            set {
                this.savingAndInvestmentAdditionsIncreaseRateField = value;
            }
        }
        
        public string Indiv1401kAdditionsIncreaseRate {
            get {
                return this.indiv1401kAdditionsIncreaseRateField;
            }
            set {
                this.indiv1401kAdditionsIncreaseRateField = value;
            }
        }
        
        public string Indiv2401kAdditionsIncreaseRate {
            get {
                return this.indiv2401kAdditionsIncreaseRateField;
            }
            set {
                this.indiv2401kAdditionsIncreaseRateField = value;
            }
        }
        
        public string Indiv1SocSecIncreaseRate {
            get {
                return this.indiv1SocSecIncreaseRateField;
            }
            set {
                this.indiv1SocSecIncreaseRateField = value;
            }
        }
        
        public string Indiv2SocSecIncreaseRate {
            get {
                return this.indiv2SocSecIncreaseRateField;
            }
            set {
                this.indiv2SocSecIncreaseRateField = value;
            }
        }
        
        public string PreRetiredExpensesInflationRate {
            get {
                return this.preRetiredExpensesInflationRateField;
            }
            set {
                this.preRetiredExpensesInflationRateField = value;
            }
        }
        
        public string RetiredExpensesInflationRate {
            get {
                return this.retiredExpensesInflationRateField;
            }
            set {
                this.retiredExpensesInflationRateField = value;
            }
        }
        
        public string PreRetiredSurvExpensesInflationRate {
            get {
                return this.preRetiredSurvExpensesInflationRateField;
            }
            set {
                this.preRetiredSurvExpensesInflationRateField = value;
            }
        }
        
        public string RetiredSurvExpensesInflationRate {
            get {
                return this.retiredSurvExpensesInflationRateField;
            }
            set {
                this.retiredSurvExpensesInflationRateField = value;
            }
        }
        
        public string FutureEducationCostsInflationRate {
            get {
                return this.futureEducationCostsInflationRateField;
            }
            set {
                this.futureEducationCostsInflationRateField = value;
            }
        }
        
        public string EducationFundReturnRate {
            get {
                return this.educationFundReturnRateField;
            }
            set {
                this.educationFundReturnRateField = value;
            }
        }
        
        public string EarnedIncomeIncreaseRateIndiv1 {
            get {
                return this.earnedIncomeIncreaseRateIndiv1Field;
            }
            set {
                this.earnedIncomeIncreaseRateIndiv1Field = value;
            }
        }
        
        public string EarnedIncomeIncreaseRateIndiv2 {
            get {
                return this.earnedIncomeIncreaseRateIndiv2Field;
            }
            set {
                this.earnedIncomeIncreaseRateIndiv2Field = value;
            }
        }
    }
}
