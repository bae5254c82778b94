/*
 * Converts one Dashboard customer into a SilverDataSet object graph for the ObreNo format. The
 * graph holds a contact record, a scenario record, and one policy or asset record per typed
 * account. FillSilverDataSet builds the records in that order and links them by string ids. The
 * scenario points to the contact, and every policy or asset points to the scenario. GuidFromID
 * derives those ids deterministically from database ids, and FormatPhone reshapes phone strings by
 * character position. The class holds no state, so each call is independent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

using ObreNo;

namespace Dashboard.Plugins.ObreNo
{
    /// <summary>
    /// Stateless exporter; every helper is static and FillSilverDataSet only reads the customer it
    /// is given.
    /// </summary>
    public class ObreNoExport
    {
        /// <summary>
        /// Returns a data set whose Items array is the contact, then the scenario, then one entry
        /// per account that has an AccountType, in the order customer.Accounts yields them.
        /// </summary>
        public SilverDataSet FillSilverDataSet(Dashboard.Data.Customer customer)
        {
            SilverDataSet silverDataSet = new SilverDataSet();

            List<object> itemsList = new List<object>();

            SilverDataSetContact basicData = new SilverDataSetContact();
            // The contact and scenario ids both come from customer.Id, and the ObjectType segment
            // keeps them distinct.
            basicData.id = GuidFromID(customer.Id, ObjectType.Customer, customer.OwnerUserId);
            if (customer.Name != null)
            {
                basicData.Indiv1FirstName = customer.Name.FirstName;
                basicData.Indiv1LastName = customer.Name.LastName;
                basicData.Indiv1MiddleInitial = customer.Name.MiddleName;
                if (customer.HomeAddress != null)
                {
                    // Joining with a space and trimming drops the separator when Line2 is null or
                    // empty, e.g. "12 Main St" + " " + null becomes "12 Main St".
                    basicData.Indiv1Address = (customer.HomeAddress.Line1 + " " + customer.HomeAddress.Line2).Trim();
                    basicData.Indiv1City = customer.HomeAddress.City;
                    basicData.Indiv1State = customer.HomeAddress.State;
                    basicData.Indiv1PostalCode = customer.HomeAddress.FullZipCode;
                }
                basicData.Indiv1CompanyName = customer.Name.CompanyName;
            }
            if (customer.BirthDate.HasValue)
            {
                // Both values depend on the run: the short date follows the current culture, and
                // the age is computed against DateTime.Now.
                basicData.Indiv1BirthDate = customer.BirthDate.Value.ToShortDateString();
                basicData.Indiv1Age = Dashboard.Data.DateUtil.CalcAge(DateTime.Now, (DateTime)customer.BirthDate).ToString();
            }

            // Each phone goes through FormatPhone, which returns an empty string for null or empty
            // input rather than null.
            basicData.Indiv1Phone = FormatPhone(customer.HomePhone);
            basicData.IsActive = "true";
            basicData.IsClient = "true";
            basicData.Indiv1Email = customer.EMailAddress1.EMailAddress;
            basicData.Indiv1Fax = FormatPhone(customer.FaxPhone);
            basicData.Indiv1MobilePhone = FormatPhone(customer.CellPhone);

            basicData.Indiv1CompanyPhone = FormatPhone(customer.BusinessPhone);
            basicData.Indiv1TaxId = customer.TaxIDNumber;
            if (customer.BusinessAddress != null)
            {
                basicData.Indiv1CompanyAddress = (customer.BusinessAddress.Line1 + " " + customer.BusinessAddress.Line2).Trim();
                basicData.Indiv1CompanyCity = customer.BusinessAddress.City;
                basicData.Indiv1CompanyState = customer.BusinessAddress.State;
                basicData.Indiv1CompanyPostalCode = customer.BusinessAddress.FullZipCode;
            }
            basicData.Indiv1CompanyJobTitle = customer.JobTitle;
            basicData.Indiv1CompanyEmploymentPeriod = customer.CalculatedJobYears.ToString();
            // Only MaritalStatusId 2 yields "true"; a null id is treated as 0 and yields "false".
            basicData.IsMarried = (customer.MaritalStatusId ?? 0) == 2 ? "true" : "false";

            // The second individual is the spouse if set, otherwise the first related contact. The
            // same choice is later used to tag accounts as owned by or benefiting the second
            // individual.
            Dashboard.Data.RelatedContact relatedContact = null;
            if(customer.Spouse != null)
            {
                relatedContact = customer.Spouse;
            }
            else if(customer.RelatedContacts != null && customer.RelatedContacts.Count > 0)
            {
                relatedContact = customer.RelatedContacts[0];
            }
            if (relatedContact != null)
            {
                basicData.Indiv2FirstName = relatedContact.FirstName;
                basicData.Indiv2LastName = relatedContact.LastName;
                basicData.Indiv2MiddleInitial = relatedContact.MiddleName;
                if (relatedContact.HomeAddress != null)
                {
                    basicData.Indiv2Address = (relatedContact.HomeAddress.Line1 + " " + relatedContact.HomeAddress.Line2).Trim();
                    basicData.Indiv2City = relatedContact.HomeAddress.City;
                    basicData.Indiv2State = relatedContact.HomeAddress.State;
                    basicData.Indiv2PostalCode = relatedContact.HomeAddress.FullZipCode;
                }
                basicData.Indiv2CompanyName = relatedContact.CompanyName;
                if (relatedContact.BirthDate.HasValue)
                {
                    basicData.Indiv2BirthDate = relatedContact.BirthDate.Value.ToShortDateString();
                    basicData.Indiv2Age = Dashboard.Data.DateUtil.CalcAge(DateTime.Now, (DateTime)relatedContact.BirthDate).ToString();
                }

                // Number and extension are concatenated before formatting, so with a 10-character
                // number the extension digits land past position 10 and come out after " x ".
                basicData.Indiv2Phone = FormatPhone(relatedContact.HomePhoneNum + relatedContact.HomePhoneExt);
                basicData.Indiv2Email = relatedContact.Email1;
                basicData.Indiv2MobilePhone = FormatPhone(relatedContact.CellPhoneNum + relatedContact.CellPhoneExt);

                basicData.Indiv2CompanyPhone = FormatPhone(relatedContact.WorkPhoneNum + relatedContact.WorkPhoneExt);
                basicData.Indiv2TaxId = relatedContact.TaxIDNumber;
                if (relatedContact.BusinessAddress != null)
                {
                    basicData.Indiv2CompanyAddress = (relatedContact.BusinessAddress.Line1 + " " + relatedContact.BusinessAddress.Line2).Trim();
                    basicData.Indiv2CompanyCity = relatedContact.BusinessAddress.City;
                    basicData.Indiv2CompanyState = relatedContact.BusinessAddress.State;
                    basicData.Indiv2CompanyPostalCode = relatedContact.BusinessAddress.FullZipCode;
                }
                basicData.Indiv2CompanyJobTitle = relatedContact.JobTitle;
                basicData.Indiv2CompanyEmploymentPeriod = relatedContact.CalculatedJobYears.ToString();
            }

            // The contact is added first and the scenario next; every later record refers back
            // through scenario.id.
            itemsList.Add(basicData);

            SilverDataSetScenario scenario = new SilverDataSetScenario();
            // contactRefId links the scenario to the contact built above, so the contact id must
            // be assigned before this point.
            scenario.id = GuidFromID(customer.Id, ObjectType.Senario, customer.OwnerUserId);
            scenario.contactRefId = basicData.id;
            scenario.CoverName = customer.BasicDisplayName;
            scenario.Indiv1Income = customer.AnnualIncome.ToString();
            itemsList.Add(scenario);

            // Each account with a type produces exactly one record, either a policy or an asset,
            // with ids from account.Id.
            foreach(Dashboard.Data.Account account in customer.Accounts)
            {
                // Accounts without a type are skipped entirely and produce no record.
                if (account.AccountType == null)
                    continue;

                // These seven account type ids are exported as insurance policies; every other
                // typed account falls through to the asset branch.
                if(account.AccountType.Id == 143 || // 529
                    account.AccountType.Id == 146 || // Savings - taxable
                    account.AccountType.Id == 148 || // Trust
                    account.AccountType.Id == 2 || // Variable annuity
                    account.AccountType.Id == 149 || // Whole LIfe
                    account.AccountType.Id == 142 || // Universal Life
                    account.AccountType.Id == 3) // Mutual Funds
                {
                    SilverDataSetInsurancePolicy policy = new SilverDataSetInsurancePolicy();
                    policy.id = GuidFromID(account.Id, ObjectType.Policy, customer.OwnerUserId);
                    policy.scenarioRefId = scenario.id;
                    policy.CompanyName = account.CompanyStr;
                    // The premium is annualised by frequency, e.g. a monthly premium of 100
                    // becomes "1200.00". Any frequency id other than 1, 2 or 3 is exported
                    // unchanged as an annual amount.
                    if (account.PremiumFrequency.Id == 1) // monthy
                        policy.AnnualPremium = (account.Premium * 12).ToString("0.00");
                    else if (account.PremiumFrequency.Id == 2) // quareterly
                        policy.AnnualPremium = (account.Premium * 4).ToString("0.00");
                    else if (account.PremiumFrequency.Id == 3) // semi annual
                        policy.AnnualPremium = (account.Premium * 2).ToString("0.00");
                    else // assume annual
                        policy.AnnualPremium = account.Premium.ToString("0.00"); 

                    // Only four of the seven policy account types have their own code; 529,
                    // taxable savings and trust accounts get "-1".
                    if (account.AccountType.Id == 2) // Variable annuity
                        policy.InsurancePolicyTypeCode = "0";
                    else if (account.AccountType.Id == 3) // Mutual Funds
                        policy.InsurancePolicyTypeCode = "1";
                    else if (account.AccountType.Id == 149) // Whole Life
                        policy.InsurancePolicyTypeCode = "2";
                    else if (account.AccountType.Id == 142) // Universal Life                    
                        policy.InsurancePolicyTypeCode = "3";
                    else 
                        policy.InsurancePolicyTypeCode = "-1";

                    // A registration description containing "JOINT" in any case sets owner code
                    // "2" and skips the per-owner loop.
                    if (account.AccountRegistrationType != null && account.AccountRegistrationType.Description.ToUpper().Contains("JOINT"))
                        policy.InsuranceOwnerTypeCode = "2";
                    else
                    {
                        // Owners with AccountOwnerType 1 are matched against the customer ("0")
                        // and the second individual ("1"). If several match, the last one in the
                        // list wins.
                        foreach (Dashboard.Data.CustomerAccount customerAccount in account.Customers)
                        {
                            if (customerAccount.AccountOwnerType.Id == 1)
                            {
                                if (customerAccount.ContactId == customer.Id)
                                    policy.InsuranceOwnerTypeCode = "0";
                                else if (relatedContact != null && customerAccount.ContactId == relatedContact.ContactId)
                                    policy.InsuranceOwnerTypeCode = "1";
                            }
                        }
                    }

                    // When no owner matched, the code falls back to "-1" so the field is never
                    // left empty.
                    if (string.IsNullOrEmpty(policy.InsuranceOwnerTypeCode))
                        policy.InsuranceOwnerTypeCode = "-1";

                    policy.InsuredTypeCode = "0";   // Client
                    policy.Name = account.Description;
                    policy.PolicyNumber = account.AccountNumber;
                    // The last beneficiary matching the customer ("0") or the second individual
                    // ("1") sets the code. An empty or null list gives "-1".
                    if (account.Beneficiaries != null && account.Beneficiaries.Count > 0)
                    {
                        foreach (Dashboard.Data.Beneficiary beneficiary in account.Beneficiaries)
                        {
                            if (beneficiary.ContactId == customer.Id)
                                policy.BeneficiaryTypeCode = "0";
                            else if (relatedContact != null && beneficiary.ContactId == relatedContact.ContactId)
                                policy.BeneficiaryTypeCode = "1";
                        }
                    }
                    else
                        policy.BeneficiaryTypeCode = "-1";
                    policy.DeathBenefit = account.BenefitAmount.ToString("0.00");

                    itemsList.Add(policy);
                }
                else // assets
                {
                    // Asset ids use account.Id with ObjectType.Asset, so they cannot collide with
                    // policy ids built from the same account id.
                    SilverDataSetAsset asset = new SilverDataSetAsset();
                    asset.id = GuidFromID(account.Id, ObjectType.Asset, customer.OwnerUserId);
                    asset.scenarioRefId = scenario.id;
                    asset.Name = "";
                    // The company prefix is added only when present, e.g. company "Acme" and
                    // description "Growth" give "Acme-Growth", while no company gives just
                    // "Growth".
                    if (!string.IsNullOrEmpty(account.CompanyStr))
                        asset.Name = account.CompanyStr + "-";
                    asset.Name += account.Description;
                    asset.CurrentValue = account.TotalValue.ToString("0.00");
                    asset.AssetClassCode = "3"; // Investment
                    // The same three bank account type ids are checked again below to pick the tax
                    // type.
                    if(account.AccountType.Id == 147 || account.AccountType.Id == 144 || account.AccountType.Id == 145) // bank account types
                        asset.AssetTypeCode = "21"; // Bank Account
                    else
                        asset.AssetTypeCode = "20"; // Other Investment
                    // Asset owner codes are numbered differently from policy owner codes: "0" is
                    // the default, "1" the customer and "2" the second individual.
                    asset.OwnerTypeCode = "0";
                    foreach (Dashboard.Data.CustomerAccount customerAccount in account.Customers)
                    {
                        if (customerAccount.AccountOwnerType.Id == 1)
                        {
                            if (customerAccount.ContactId == customer.Id)
                                asset.OwnerTypeCode = "1";  // Client
                            else if (relatedContact != null && customerAccount.ContactId == relatedContact.ContactId)
                                asset.OwnerTypeCode = "2";  // Secondary Client
                        }
                    }                    
                    // "6" is the default that stays whenever no rule below matches, including an
                    // empty registration description.
                    asset.AssetTaxTypeCode = "6"; // Non-taxable/Non-qualified

                    string taxesType = string.Empty;
                    if (account.AccountRegistrationType != null)
                        taxesType = account.AccountRegistrationType.Description;

                    // Bank account types take precedence over any registration description. The
                    // spousal codes read OwnerTypeCode, so the owner loop above must run first.
                    // Each inner else binds to the nested if, so adding braces must keep that
                    // pairing.
                    if (account.AccountType.Id == 147 || account.AccountType.Id == 144 || account.AccountType.Id == 145) // bank account types
                        asset.AssetTaxTypeCode = "12"; // fixed interest
                    else if (taxesType.StartsWith("Roth 401K"))
                    {
                        // keeps the default tax type
                    }
                    else if (taxesType.StartsWith("Simplified Employee Pension") || taxesType.StartsWith("401K"))
                        if(asset.OwnerTypeCode == "2")
                            asset.AssetTaxTypeCode = "8"; // taxable non-qualified - spousal
                        else
                            asset.AssetTaxTypeCode = "7"; // taxable non-qualified
                    else if (taxesType.StartsWith("IRA") || taxesType.StartsWith("Education IRA") || taxesType.StartsWith("Simple IRA"))
                        if (asset.OwnerTypeCode == "2")
                            asset.AssetTaxTypeCode = "14"; // taxable qualified- spousal
                        else
                            asset.AssetTaxTypeCode = "13"; // taxable qualified
                    else if (taxesType.StartsWith("Roth IRA"))
                        if (asset.OwnerTypeCode == "2")
                            asset.AssetTaxTypeCode = "10"; // Tax-exempt non-qualified- spousal
                        else
                            asset.AssetTaxTypeCode = "9"; // Tax Exempt non-qualified
                    else if (taxesType.StartsWith("457"))
                        if (asset.OwnerTypeCode == "2")
                            asset.AssetTaxTypeCode = "18"; // taxable no-qualified - spousal
                        else
                            asset.AssetTaxTypeCode = "17"; // taxable no-qualified

                    itemsList.Add(asset);
                }
            }

            // The list is copied into the array that the XML serializer writes, one element per
            // item chosen by its runtime type.
            silverDataSet.Items = itemsList.ToArray();

            return silverDataSet;
        }

        /// <summary>
        /// The numeric values form the second segment of every generated id, so renumbering them
        /// changes all exported ids.
        /// </summary>
        private enum ObjectType
        {
            Customer = 1,
            Policy = 2,
            Security = 3,
            Senario = 4,
            Asset = 5
        }

        /// <summary>
        /// Builds a GUID-shaped string from zero-padded parts. For example, user 42, Asset and
        /// object 1234 give "00000042-0005-0000-0000-000000001234". Padding never truncates, so a
        /// userId above 99999999 widens the first segment.
        /// </summary>
        private static string GuidFromID(int objectId, ObjectType objectType, int userId)
        {
            return userId.ToString("00000000") + "-" + ((int)objectType).ToString("0000") + "-0000-0000-" + objectId.ToString("000000000000");
        }

        /// <summary>
        /// Inserts dashes by character position only and does not strip existing punctuation. For
        /// example, "5551234567" becomes "555-123-4567" and "5551234" becomes "555-1234".
        /// </summary>
        private static string FormatPhone(string phoneNumber)
        {
            string formatted = string.Empty;
            if (string.IsNullOrEmpty(phoneNumber))
                return formatted;
            // Inputs of three characters or fewer never pass this check, so for example "555"
            // returns an empty string.
            if (phoneNumber.Length > 3)
                formatted = phoneNumber.Substring(0, 3) + "-";
            if (phoneNumber.Length > 7)
                formatted += phoneNumber.Substring(3,3) + "-";
            else if (phoneNumber.Length > 3)
                formatted += phoneNumber.Substring(3);
            // Takes up to four characters from position 6, so an 8-character input such as
            // "55512345" gives "555-123-45".
            if (phoneNumber.Length > 7)
                formatted += phoneNumber.Substring(6, Math.Min(phoneNumber.Length - 6, 4));
            // Everything after the tenth character becomes an extension, e.g. "555123456789" gives
            // "555-123-4567 x 89".
            if (phoneNumber.Length > 10)
                formatted += " x " + phoneNumber.Substring(10);
            return formatted;
        }
    }
}
