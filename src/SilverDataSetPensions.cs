namespace ObreNo {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://obreno.com/SilverDataSet.xsd")]
    public class SilverDataSetPensions {
        
        private string idField;
        
        private string scenarioRefIdField;
        
        private string indiv1Pen1BenefitField;
        
        private string indiv1Pen1StartAgeField;
        
        private string indiv1Pen1PreStartIncreaseRateField;
        
        private string indiv1Pen1StartIncreaseRateField;
        
        private string indiv1Pen1SurvPercentField;
        
        private string indiv1Pen1LumpSumField;
        
        private string indiv1Pen2BenefitField;
        
        private string indiv1Pen2StartAgeField;
        
        private string indiv1Pen2PreStartIncreaseRateField;
        
        private string indiv1Pen2StartIncreaseRateField;
        
        private string indiv1Pen2SurvPercentField;
        
        private string indiv1Pen2LumpSumField;
        
        private string indiv2Pen1BenefitField;
        
        private string indiv2Pen1StartAgeField;
        
        private string indiv2Pen1PreStartIncreaseRateField;
        
        private string indiv2Pen1StartIncreaseRateField;
        
        private string indiv2Pen1SurvPercentField;
        
        private string indiv2Pen1LumpSumField;
        
        private string indiv2Pen2BenefitField;
        
        private string indiv2Pen2StartAgeField;
        
        private string indiv2Pen2PreStartIncreaseRateField;
        
        private string indiv2Pen2StartIncreaseRateField;
        
        private string indiv2Pen2SurvPercentField;
        
        private string indiv2Pen2LumpSumField;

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
        
        public string Indiv1Pen1Benefit {
            get {
                return this.indiv1Pen1BenefitField;
            }
            set {
                this.indiv1Pen1BenefitField = value;
            }
        }
        
        public string Indiv1Pen1StartAge {
            get {
                return this.indiv1Pen1StartAgeField;
            }
            set {
                this.indiv1Pen1StartAgeField = value;
            }
        }
        
        public string Indiv1Pen1PreStartIncreaseRate {
            get {
                return this.indiv1Pen1PreStartIncreaseRateField;
            }
            set {
                this.indiv1Pen1PreStartIncreaseRateField = value;
            }
        }
        
        public string Indiv1Pen1StartIncreaseRate {
            get {
                return this.indiv1Pen1StartIncreaseRateField;
            }
            set {
                this.indiv1Pen1StartIncreaseRateField = value;
            }
        }
        
        public string Indiv1Pen1SurvPercent {
            get {
                return this.indiv1Pen1SurvPercentField;
            }
            set {
                this.indiv1Pen1SurvPercentField = value;
            }
        }
        
        public string Indiv1Pen1LumpSum {
            get {
                return this.indiv1Pen1LumpSumField;
            }
            set {
                this.indiv1Pen1LumpSumField = value;
            }
        }
        
        public string Indiv1Pen2Benefit {
            get {
                return this.indiv1Pen2BenefitField;
            }
            set {
                this.indiv1Pen2BenefitField = value;
            }
        }
        
        public string Indiv1Pen2StartAge {
            get {
                return this.indiv1Pen2StartAgeField;
            }
            set {
                this.indiv1Pen2StartAgeField = value;
            }
        }
        
        public string Indiv1Pen2PreStartIncreaseRate {
            get {
                return this.indiv1Pen2PreStartIncreaseRateField;
            }
            set {
                this.indiv1Pen2PreStartIncreaseRateField = value;
            }
        }
        
        public string Indiv1Pen2StartIncreaseRate {
            get {
                return this.indiv1Pen2StartIncreaseRateField;
            }
            set {
                this.indiv1Pen2StartIncreaseRateField = value;
            }
        }
        
        public string Indiv1Pen2SurvPercent {
            get {
                return this.indiv1Pen2SurvPercentField;
            }
            set {
                this.indiv1Pen2SurvPercentField = value;
            }
        }
        
        public string Indiv1Pen2LumpSum {
            get {
                return this.indiv1Pen2LumpSumField;
            }
            set {
                this.indiv1Pen2LumpSumField = value;
            }
        }
        
        public string Indiv2Pen1Benefit {
            get {
                return this.indiv2Pen1BenefitField;
            }
            set {
                this.indiv2Pen1BenefitField = value;
            }
        }
        
        public string Indiv2Pen1StartAge {
            get {
                return this.indiv2Pen1StartAgeField;
            }
            set {
                this.indiv2Pen1StartAgeField = value;
            }
        }
        
        public string Indiv2Pen1PreStartIncreaseRate {
            get {
                return this.indiv2Pen1PreStartIncreaseRateField;
            }
            set {
                this.indiv2Pen1PreStartIncreaseRateField = value;
            }
        }
        
        public string Indiv2Pen1StartIncreaseRate {
            get {
                return this.indiv2Pen1StartIncreaseRateField;
            }
            set {
                this.indiv2Pen1StartIncreaseRateField = value;
            }
        }
        
        public string Indiv2Pen1SurvPercent {
            get {
                return this.indiv2Pen1SurvPercentField;
            }
            set {
                this.indiv2Pen1SurvPercentField = value;
            }
        }
        
        public string Indiv2Pen1LumpSum {
            get {
                return this.indiv2Pen1LumpSumField;
            }
            set {
                this.indiv2Pen1LumpSumField = value;
            }
        }
        
        public string Indiv2Pen2Benefit {
            get {
                return this.indiv2Pen2BenefitField;
            }
            set {
                this.indiv2Pen2BenefitField = value;
            }
        }
        
        public string Indiv2Pen2StartAge {
            get {
                return this.indiv2Pen2StartAgeField;
            }
            set {
                this.indiv2Pen2StartAgeField = value;
            }
        }
        
        public string Indiv2Pen2PreStartIncreaseRate {
            get {
                return this.indiv2Pen2PreStartIncreaseRateField;
            }
            set {
                this.indiv2Pen2PreStartIncreaseRateField = value;
            }
        }
        
        public string Indiv2Pen2StartIncreaseRate {
            get {
                return this.indiv2Pen2StartIncreaseRateField;
            }
            set {
                this.indiv2Pen2StartIncreaseRateField = value;
            }
        }
        
        public string Indiv2Pen2SurvPercent {
            get {
                return this.indiv2Pen2SurvPercentField;
            }
            set {
                this.indiv2Pen2SurvPercentField = value;
            }
        }
        
        public string Indiv2Pen2LumpSum {
            get {
                return this.indiv2Pen2LumpSumField;
            }
            set {
                this.indiv2Pen2LumpSumField = value;
            }
        }
    }
}
