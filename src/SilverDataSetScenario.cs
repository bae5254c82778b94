#pragma warning disable 1591

namespace ObreNo {
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://obreno.com/SilverDataSet.xsd")]
    public class SilverDataSetScenario {
        
        private string idField;
        
        private string contactRefIdField;
        
        private string indiv1RetireAgeField;
        
        private string indiv2RetireAgeField;

        private string indiv1AltLifeExpectancyField;

        private string indiv2AltLifeExpectancyField;

        private string sortOrderField;

        private string coverNameField;

        private string riskLevelCodeField;

        private string exemptPre60WithdrawPenaltyField;

        private string indiv1IncomeField;

        private string indiv2IncomeField;

        private string indiv1SocSecStartAgeField;

        private string indiv2SocSecStartAgeField;

        private string indiv1SocSecBenefitField;

        private string indiv2SocSecBenefitField;

        private string preRetiredExpensesField;

        private string retiredExpensesField;

        private string preRetiredSurvExpensesField;

        private string retiredSurvExpensesField;

        private string includeEducationExpensesInRetirementProjectionField;

        private string indiv1DailyLTCAmtField;

        private string indiv2DailyLTCAmtField;

        private string dailyLTCOverrideAmtField;

        /// <remarks/>
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public string contactRefId {
            get {
                return this.contactRefIdField;
            }
            set {
                this.contactRefIdField = value;
            }
        }
        
        /// <remarks/>
        public string Indiv1RetireAge {
            get {
                return this.indiv1RetireAgeField;
            }
            set {
                this.indiv1RetireAgeField = value;
            }
        }
        
        /// <remarks/>
        public string Indiv2RetireAge {
            get {
                return this.indiv2RetireAgeField;
            }
            set {
                this.indiv2RetireAgeField = value;
            }
        }
        
        /// <remarks/>
        public string Indiv1AltLifeExpectancy {
            get {
                return this.indiv1AltLifeExpectancyField;
            }
            set {
                this.indiv1AltLifeExpectancyField = value;
            }
        }

        /// <remarks/>
        public string Indiv2AltLifeExpectancy {
            get {
                return this.indiv2AltLifeExpectancyField;
            }
            set {
                this.indiv2AltLifeExpectancyField = value;
            }
        }

        /// <remarks/>
        public string SortOrder {
            get {
                return this.sortOrderField;
            }
            set {
                this.sortOrderField = value;
            }
        }

        /// <remarks/>
        public string CoverName {
            get {
                return this.coverNameField;
            }
            set {
                this.coverNameField = value;
            }
        }

        /// <remarks/>
        public string RiskLevelCode {
            get {
                return this.riskLevelCodeField;
            }
            set {
                this.riskLevelCodeField = value;
            }
        }

        /// <remarks/>
        public string ExemptPre60WithdrawPenalty {
            get {
                return this.exemptPre60WithdrawPenaltyField;
            }
            set {
                this.exemptPre60WithdrawPenaltyField = value;
            }
        }

        /// <remarks/>
        public string Indiv1Income {
            get {
                return this.indiv1IncomeField;
            }
            set {
                this.indiv1IncomeField = value;
            }
        }

        /// <remarks/>
        public string Indiv2Income {
            get {
                return this.indiv2IncomeField;
            }
            set {
                this.indiv2IncomeField = value;
            }
        }

        /// <remarks/>
        public string Indiv1SocSecStartAge {
            get {
                return this.indiv1SocSecStartAgeField;
            }
            set {
                this.indiv1SocSecStartAgeField = value;
            }
        }

        /// <remarks/>
        public string Indiv2SocSecStartAge {
            get {
                return this.indiv2SocSecStartAgeField;
            }
            set {
                this.indiv2SocSecStartAgeField = value;
            }
        }

        /// <remarks/>
        public string Indiv1SocSecBenefit {
            get {
                return this.indiv1SocSecBenefitField;
            }
            set {
                this.indiv1SocSecBenefitField = value;
            }
        }

        /// <remarks/>
        public string Indiv2SocSecBenefit {
            get {
                return this.indiv2SocSecBenefitField;
            }
            set {
                this.indiv2SocSecBenefitField = value;
            }
        }

        /// <remarks/>
        public string PreRetiredExpenses {
            get {
                return this.preRetiredExpensesField;
            }
            set {
                this.preRetiredExpensesField = value;
            }
        }

        /// <remarks/>
        public string RetiredExpenses {
            get {
                return this.retiredExpensesField;
            }
            set {
                this.retiredExpensesField = value;
            }
        }

        /// <remarks/>
        public string PreRetiredSurvExpenses {
            get {
                return this.preRetiredSurvExpensesField;
            }
            set {
                this.preRetiredSurvExpensesField = value;
            }
        }

        /// <remarks/>
        public string RetiredSurvExpenses {
            get {
                return this.retiredSurvExpensesField;
            }
            set {
                this.retiredSurvExpensesField = value;
            }
        }

        /// <remarks/>
        public string IncludeEducationExpensesInRetirementProjection {
            get {
                return this.includeEducationExpensesInRetirementProjectionField;
            }
            set {
                this.includeEducationExpensesInRetirementProjectionField = value;
            }
        }

        /// <remarks/>
        public string Indiv1DailyLTCAmt {
            get {
                return this.indiv1DailyLTCAmtField;
            }
            set {
                this.indiv1DailyLTCAmtField = value;
            }
        }

        /// <remarks/>
        public string Indiv2DailyLTCAmt {
            get {
                return this.indiv2DailyLTCAmtField;
            }
            set {
                this.indiv2DailyLTCAmtField = value;
            }
        }

        /// <remarks/>
        public string DailyLTCOverrideAmt {
            get {
                return this.dailyLTCOverrideAmtField;
            }
            set {
                this.dailyLTCOverrideAmtField = value;
            }
        }
    }
}

#pragma warning restore 1591
