namespace ObreNo {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://obreno.com/SilverDataSet.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://obreno.com/SilverDataSet.xsd", IsNullable=false)]
    public class SilverDataSet {
        
        private object[] itemsField;
        
        [System.Xml.Serialization.XmlElementAttribute("Asset", typeof(SilverDataSetAsset))]
        [System.Xml.Serialization.XmlElementAttribute("BudgetExpenseItem", typeof(SilverDataSetBudgetExpenseItem))]
        [System.Xml.Serialization.XmlElementAttribute("Contact", typeof(SilverDataSetContact))]
        [System.Xml.Serialization.XmlElementAttribute("Estate", typeof(SilverDataSetEstate))]
        [System.Xml.Serialization.XmlElementAttribute("InsurancePolicy", typeof(SilverDataSetInsurancePolicy))]
        [System.Xml.Serialization.XmlElementAttribute("Pensions", typeof(SilverDataSetPensions))]
        [System.Xml.Serialization.XmlElementAttribute("PersonalAsset", typeof(SilverDataSetPersonalAsset))]
        [System.Xml.Serialization.XmlElementAttribute("PersonalLiability", typeof(SilverDataSetPersonalLiability))]
        [System.Xml.Serialization.XmlElementAttribute("Rates", typeof(SilverDataSetRates))]
        [System.Xml.Serialization.XmlElementAttribute("Scenario", typeof(SilverDataSetScenario))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://obreno.com/SilverDataSet.xsd")]
    public class SilverDataSetAsset {
        
        private string idField;
        
        private string scenarioRefIdField;
        
        private string sortOrderField;
        
        private string nameField;
        
        private string currentValueField;
        
        private string ownerTypeCodeField;
        
        private string assetClassCodeField;
        
        private string assetTypeCodeField;
        
        private string assetTaxTypeCodeField;
        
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
        
        public string CurrentValue {
            get {
                return this.currentValueField;
            }
            set {
                this.currentValueField = value;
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
        
        public string AssetClassCode {
            get {
                return this.assetClassCodeField;
            }
            set {
                this.assetClassCodeField = value;
            }
        }
        
        public string AssetTypeCode {
            get {
                return this.assetTypeCodeField;
            }
            set {
                this.assetTypeCodeField = value;
            }
        }
        
        public string AssetTaxTypeCode {
            get {
                return this.assetTaxTypeCodeField;
            }
            set {
                this.assetTaxTypeCodeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://obreno.com/SilverDataSet.xsd")]
    public class SilverDataSetBudgetExpenseItem {
        
        private string idField;
        
        private string scenarioRefIdField;
        
        private string sortOrderField;
        
        private string nameField;
        
        private string preRetiredMonthlyAmountField;
        
        private string retiredMonthlyAmountField;
        
        private string preRetiredSurvivorMonthlyAmountField;
        
        private string retiredSurvivorMonthlyAmountField;
        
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
        
        public string PreRetiredMonthlyAmount {
            get {
                return this.preRetiredMonthlyAmountField;
            }
            set {
                this.preRetiredMonthlyAmountField = value;
            }
        }
        
        public string RetiredMonthlyAmount {
            get {
                return this.retiredMonthlyAmountField;
            }
            set {
                this.retiredMonthlyAmountField = value;
            }
        }
        
        public string PreRetiredSurvivorMonthlyAmount {
            get {
                return this.preRetiredSurvivorMonthlyAmountField;
            }
            set {
                this.preRetiredSurvivorMonthlyAmountField = value;
            }
        }
        
        public string RetiredSurvivorMonthlyAmount {
            get {
                return this.retiredSurvivorMonthlyAmountField;
            }
            set {
                this.retiredSurvivorMonthlyAmountField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://obreno.com/SilverDataSet.xsd")]
    public class SilverDataSetContact {
        
        private string idField;
        
        private string indiv1FirstNameField;
        
        private string indiv1MiddleInitialField;
        
        private string indiv1LastNameField;
        
        private string indiv2FirstNameField;
        
        private string indiv2MiddleInitialField;
        
        private string indiv2LastNameField;
        
        private string indiv1BirthDateField;
        
        private string indiv2BirthDateField;
        
        private string indiv1AgeField;
        
        private string indiv2AgeField;
        
        private string indiv1PhoneField;
        
        private string isActiveField;
        
        private string isClientField;
        
        private string indiv1EmailField;
        
        private string indiv1GenderCodeField;
        
        private string indiv1AddressField;
        
        private string indiv1CityField;
        
        private string indiv1StateField;
        
        private string indiv1PostalCodeField;
        
        private string indiv1FaxField;
        
        private string indiv1MobilePhoneField;
        
        private string indiv1TaxIdField;
        
        private string indiv1CompanyNameField;
        
        private string indiv1CompanyAddressField;
        
        private string indiv1CompanyCityField;
        
        private string indiv1CompanyStateField;
        
        private string indiv1CompanyPostalCodeField;
        
        private string indiv1CompanyPhoneField;
        
        private string indiv1CompanyJobTitleField;
        
        private string indiv1CompanyEmailField;
        
        private string indiv1CompanyEmploymentPeriodField;
        
        private string isMarriedField;
        
        private string indiv2GenderCodeField;
        
        private string indiv2EmailField;
        
        private string indiv2AddressField;
        
        private string indiv2CityField;
        
        private string indiv2StateField;
        
        private string indiv2PostalCodeField;
        
        private string indiv2PhoneField;
        
        private string indiv2FaxField;
        
        private string indiv2MobilePhoneField;
        
        private string indiv2TaxIdField;
        
        private string indiv2CompanyNameField;
        
        private string indiv2CompanyAddressField;
        
        private string indiv2CompanyCityField;
        
        private string indiv2CompanyStateField;
        
        private string indiv2CompanyPostalCodeField;
        
        private string indiv2CompanyPhoneField;
        
        private string indiv2CompanyJobTitleField;
        
        private string indiv2CompanyEmailField;
        
        private string indiv2CompanyEmploymentPeriodField;
        
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public string Indiv1FirstName {
            get {
                return this.indiv1FirstNameField;
            }
            set {
                this.indiv1FirstNameField = value;
            }
        }
        
        public string Indiv1MiddleInitial {
            get {
                return this.indiv1MiddleInitialField;
            }
            set {
                this.indiv1MiddleInitialField = value;
            }
        }
        
        public string Indiv1LastName {
            get {
                return this.indiv1LastNameField;
            }
            set {
                this.indiv1LastNameField = value;
            }
        }

        public string Indiv2FirstName {
            get {
                return this.indiv2FirstNameField;
            }
            set {
                this.indiv2FirstNameField = value;
            }
        }
        
        public string Indiv2MiddleInitial {
            get {
                return this.indiv2MiddleInitialField;
            }
            set {
                this.indiv2MiddleInitialField = value;
            }
        }
        
        public string Indiv2LastName {
            get {
                return this.indiv2LastNameField;
            }
            set {
                this.indiv2LastNameField = value;
            }
        }
        
        public string Indiv1BirthDate {
            get {
                return this.indiv1BirthDateField;
            }
            set {
                this.indiv1BirthDateField = value;
            }
        }
        
        public string Indiv2BirthDate {
            get {
                return this.indiv2BirthDateField;
            }
            set {
                this.indiv2BirthDateField = value;
            }
        }
        
        public string Indiv1Age {
            get {
                return this.indiv1AgeField;
            }
            set {
                this.indiv1AgeField = value;
            }
        }
        
        public string Indiv2Age {
            get {
                return this.indiv2AgeField;
            }
            set {
                this.indiv2AgeField = value;
            }
        }
        
        public string Indiv1Phone {
            get {
                return this.indiv1PhoneField;
            }
            set {
                this.indiv1PhoneField = value;
            }
        }
        
        public string IsActive {
            get {
                return this.isActiveField;
            }
            set {
                this.isActiveField = value;
            }
        }
        
        public string IsClient {
            get {
                return this.isClientField;
            }
            set {
                this.isClientField = value;
            }
        }

        public string Indiv1Email {
            get {
                return this.indiv1EmailField;
            }
            set {
                this.indiv1EmailField = value;
            }
        }
        
        public string Indiv1GenderCode {
            get {
                return this.indiv1GenderCodeField;
            }
            set {
                this.indiv1GenderCodeField = value;
            }
        }
        
        public string Indiv1Address {
            get {
                return this.indiv1AddressField;
            }
            set {
                this.indiv1AddressField = value;
            }
        }
        
        public string Indiv1City {
            get {
                return this.indiv1CityField;
            }
            set {
                this.indiv1CityField = value;
            }
        }
        
        public string Indiv1State {
            get {
                return this.indiv1StateField;
            }
            set {
                this.indiv1StateField = value;
            }
        }
        
        public string Indiv1PostalCode {
            get {
                return this.indiv1PostalCodeField;
            }
            set {
                this.indiv1PostalCodeField = value;
            }
        }
        
        public string Indiv1Fax {
            get {
                return this.indiv1FaxField;
            }
            set {
                this.indiv1FaxField = value;
            }
        }
        
        public string Indiv1MobilePhone {
            get {
                return this.indiv1MobilePhoneField;
            }
            set {
                this.indiv1MobilePhoneField = value;
            }
        }
        
        public string Indiv1TaxId {
            get {
                return this.indiv1TaxIdField;
            }
            set {
                this.indiv1TaxIdField = value;
            }
        }
        
        public string Indiv1CompanyName {
            get {
                return this.indiv1CompanyNameField;
            }
            set {
                this.indiv1CompanyNameField = value;
            }
        }
        
        public string Indiv1CompanyAddress {
            get {
                return this.indiv1CompanyAddressField;
            }
            set {
                this.indiv1CompanyAddressField = value;
            }
        }
        
        public string Indiv1CompanyCity {
            get {
                return this.indiv1CompanyCityField;
            }
            set {
                this.indiv1CompanyCityField = value;
            }
        }
        
        public string Indiv1CompanyState {
            get {
                return this.indiv1CompanyStateField;
            }
            set {
                this.indiv1CompanyStateField = value;
            }
        }
        
        public string Indiv1CompanyPostalCode {
            get {
                return this.indiv1CompanyPostalCodeField;
            }
            set {
                this.indiv1CompanyPostalCodeField = value;
            }
        }
        
        public string Indiv1CompanyPhone {
            get {
                return this.indiv1CompanyPhoneField;
            }
            set {
                this.indiv1CompanyPhoneField = value;
            }
        }
        
        public string Indiv1CompanyJobTitle {
            get {
                return this.indiv1CompanyJobTitleField;
            }
            set {
                this.indiv1CompanyJobTitleField = value;
            }
        }
        
        public string Indiv1CompanyEmail {
            get {
                return this.indiv1CompanyEmailField;
            }
            set {
                this.indiv1CompanyEmailField = value;
            }
        }
        
        public string Indiv1CompanyEmploymentPeriod {
            get {
                return this.indiv1CompanyEmploymentPeriodField;
            }
            set {
                this.indiv1CompanyEmploymentPeriodField = value;
            }
        }
        
        public string IsMarried {
            get {
                return this.isMarriedField;
            }
            set {
                this.isMarriedField = value;
            }
        }

        public string Indiv2GenderCode {
            get {
                return this.indiv2GenderCodeField;
            }
            set {
                this.indiv2GenderCodeField = value;
            }
        }
        
        public string Indiv2Email {
            get {
                return this.indiv2EmailField;
            }
            set {
                this.indiv2EmailField = value;
            }
        }
        
        public string Indiv2Address {
            get {
                return this.indiv2AddressField;
            }
            set {
                this.indiv2AddressField = value;
            }
        }
        
        public string Indiv2City {
            get {
                return this.indiv2CityField;
            }
            set {
                this.indiv2CityField = value;
            }
        }
        
        public string Indiv2State {
            get {
                return this.indiv2StateField;
            }
            set {
                this.indiv2StateField = value;
            }
        }
        
        public string Indiv2PostalCode {
            get {
                return this.indiv2PostalCodeField;
            }
            set {
                this.indiv2PostalCodeField = value;
            }
        }
        
        public string Indiv2Phone {
            get {
                return this.indiv2PhoneField;
            }
            set {
                this.indiv2PhoneField = value;
            }
        }
        
        public string Indiv2Fax {
            get {
                return this.indiv2FaxField;
            }
            set {
                this.indiv2FaxField = value;
            }
        }
        
        public string Indiv2MobilePhone {
            get {
                return this.indiv2MobilePhoneField;
            }
            set {
                this.indiv2MobilePhoneField = value;
            }
        }
        
        public string Indiv2TaxId {
            get {
                return this.indiv2TaxIdField;
            }
            set {
                this.indiv2TaxIdField = value;
            }
        }
        
        public string Indiv2CompanyName {
            get {
                return this.indiv2CompanyNameField;
            }
            set {
                this.indiv2CompanyNameField = value;
            }
        }
        
        public string Indiv2CompanyAddress {
            get {
                return this.indiv2CompanyAddressField;
            }
            set {
                this.indiv2CompanyAddressField = value;
            }
        }
        
        public string Indiv2CompanyCity {
            get {
                return this.indiv2CompanyCityField;
            }
            set {
                this.indiv2CompanyCityField = value;
            }
        }
        
        public string Indiv2CompanyState {
            get {
                return this.indiv2CompanyStateField;
            }
            set {
                this.indiv2CompanyStateField = value;
            }
        }
        
        public string Indiv2CompanyPostalCode {
            get {
                return this.indiv2CompanyPostalCodeField;
            }
            set {
                this.indiv2CompanyPostalCodeField = value;
            }
        }
        
        public string Indiv2CompanyPhone {
            get {
                return this.indiv2CompanyPhoneField;
            }
            set {
                this.indiv2CompanyPhoneField = value;
            }
        }
        
        public string Indiv2CompanyJobTitle {
            get {
                return this.indiv2CompanyJobTitleField;
            }
            set {
                this.indiv2CompanyJobTitleField = value;
            }
        }
        
        public string Indiv2CompanyEmail {
            get {
                return this.indiv2CompanyEmailField;
            }
            set {
                this.indiv2CompanyEmailField = value;
            }
        }
        
        public string Indiv2CompanyEmploymentPeriod {
            get {
                return this.indiv2CompanyEmploymentPeriodField;
            }
            set {
                this.indiv2CompanyEmploymentPeriodField = value;
            }
        }
    }
}
