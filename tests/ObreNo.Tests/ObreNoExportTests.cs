/*
 * Tests the ObreNo export plug-in, which turns a Dashboard Customer into SilverDataSet items: a
 * contact, a scenario, then one insurance policy or asset for each account that has a type.
 * NewCustomer and NewAccount build a customer 7 owned by user 42 with spouse contact 99, and
 * accounts owned by contact 7 unless told otherwise. The Export helpers pick items by position, so
 * they depend on the contact being first and the scenario second. The theories then pin the code
 * tables for phones, premiums, policy type, owner and beneficiary codes, and asset tax codes.
 */
using System.Xml.Serialization;
using Dashboard.Data;
using Dashboard.Plugins.ObreNo;
using Xunit;

namespace ObreNo.Tests;

public class ObreNoExportTests
{
    /// <summary>
    /// The customer id 7 and the owner user 42 appear in every exported id, and the spouse's
    /// contact id 99 is the other party in the owner and beneficiary codes.
    /// </summary>
    private static Customer NewCustomer(params Account[] accounts) => new Customer
    {
        Id = 7,
        OwnerUserId = 42,
        Name = new Name { FirstName = "Ann", LastName = "Lee" },
        EMailAddress1 = new EMail { EMailAddress = "ann@example.com" },
        Spouse = new RelatedContact { ContactId = 99, FirstName = "Bob" },
        Accounts = accounts.ToList(),
    };

    /// <summary>
    /// A null type gives an account without an AccountType, which the export leaves out; every
    /// account has a premium of 100 and frequency 0 unless a test changes them.
    /// </summary>
    private static Account NewAccount(int id, int? type, int ownerContactId = 7, int ownerType = 1, string? registration = null) => new Account
    {
        Id = id,
        AccountType = type.HasValue ? new AccountType { Id = type.Value } : null,
        PremiumFrequency = new PremiumFrequency { Id = 0 },
        AccountRegistrationType = registration == null ? null : new AccountRegistrationType { Description = registration },
        Description = "Savings",
        Premium = 100m,
        Customers = new List<CustomerAccount> { new CustomerAccount { ContactId = ownerContactId, AccountOwnerType = new AccountOwnerType { Id = ownerType } } },
        Beneficiaries = new List<Beneficiary>(),
    };

    private static object[] Export(Customer customer) => new ObreNoExport().FillSilverDataSet(customer).Items;

    private static SilverDataSetContact ExportContact(Customer customer) => (SilverDataSetContact)Export(customer)[0];

    /// <summary>
    /// Index 2 is the item for the only account, because the contact and the scenario come first.
    /// </summary>
    private static SilverDataSetInsurancePolicy ExportPolicy(Account account) => (SilverDataSetInsurancePolicy)Export(NewCustomer(account))[2];

    private static SilverDataSetAsset ExportAsset(Account account) => (SilverDataSetAsset)Export(NewCustomer(account))[2];

    [Fact]
    public void FillSilverDataSet_ExportsContactScenarioAndOneItemPerTypedAccount()
    {
        // The third account has no type, so only four items come out: contact, scenario, one
        // policy and one asset.
        var customer = NewCustomer(NewAccount(1, 149), NewAccount(2, 147), NewAccount(3, null));
        customer.BasicDisplayName = "Ann and Bob Lee";
        customer.AnnualIncome = 50000m;
        var set = new ObreNoExport().FillSilverDataSet(customer);

        Assert.Equal(4, set.Items.Length);
        var contact = Assert.IsType<SilverDataSetContact>(set.Items[0]);
        var scenario = Assert.IsType<SilverDataSetScenario>(set.Items[1]);
        var policy = Assert.IsType<SilverDataSetInsurancePolicy>(set.Items[2]);
        var asset = Assert.IsType<SilverDataSetAsset>(set.Items[3]);
        // Each id carries the owner user 42, then the item kind (1 contact, 4 scenario, 2 policy,
        // 5 asset), then the source id: customer 7 for the contact and scenario, account 1 for the
        // policy and account 2 for the asset.
        Assert.Equal("00000042-0001-0000-0000-000000000007", contact.id);
        Assert.Equal("00000042-0004-0000-0000-000000000007", scenario.id);
        Assert.Equal("00000042-0002-0000-0000-000000000001", policy.id);
        Assert.Equal("00000042-0005-0000-0000-000000000002", asset.id);
        Assert.Equal(contact.id, scenario.contactRefId);
        Assert.Equal(scenario.id, policy.scenarioRefId);
        Assert.Equal(scenario.id, asset.scenarioRefId);
        Assert.Equal("Ann and Bob Lee", scenario.CoverName);
        // The 50000m income is written without any fraction digits.
        Assert.Equal("50000", scenario.Indiv1Income);

        // The XML round trip checks that every item comes back as its own type and keeps its
        // fields.
        var serializer = new XmlSerializer(typeof(SilverDataSet));
        var xml = new StringWriter();
        serializer.Serialize(xml, set);
        var back = (SilverDataSet)serializer.Deserialize(new StringReader(xml.ToString()))!;
        Assert.Equal(set.Items.Select(i => i.GetType()), back.Items.Select(i => i.GetType()));
        Assert.Equal(contact.Indiv1Email, ((SilverDataSetContact)back.Items[0]).Indiv1Email);
        Assert.Equal(asset.AssetTaxTypeCode, ((SilverDataSetAsset)back.Items[3]).AssetTaxTypeCode);
    }

    [Fact]
    public void Contact_TakesNameAddressBirthDateAndStatus_AndSkipsThemWhenMissing()
    {
        var customer = NewCustomer();
        customer.HomeAddress = new Address { Line1 = "1 Main St", City = "Austin", State = "TX", FullZipCode = "73301" };
        // Born 30 years ago tomorrow, the customer has not reached that birthday yet, so the age
        // is 29.
        customer.BirthDate = DateTime.Today.AddYears(-30).AddDays(1);
        customer.MaritalStatusId = 2;
        var contact = ExportContact(customer);

        Assert.Equal("Ann", contact.Indiv1FirstName);
        Assert.Equal("1 Main St", contact.Indiv1Address);
        Assert.Equal("73301", contact.Indiv1PostalCode);
        Assert.Equal(customer.BirthDate.Value.ToShortDateString(), contact.Indiv1BirthDate);
        Assert.Equal("29", contact.Indiv1Age);
        Assert.Equal("true", contact.IsMarried);

        // With no name and no birth date those fields come out null, and marital status 1 now
        // gives false, while the e-mail is still exported.
        customer.Name = null;
        customer.BirthDate = null;
        customer.MaritalStatusId = 1;
        contact = ExportContact(customer);

        Assert.Null(contact.Indiv1FirstName);
        Assert.Null(contact.Indiv1Address);
        Assert.Null(contact.Indiv1BirthDate);
        Assert.Null(contact.Indiv1Age);
        Assert.Equal("false", contact.IsMarried);
        Assert.Equal("ann@example.com", contact.Indiv1Email);
    }

    [Fact]
    public void SecondIndividual_IsTheSpouseBeforeTheFirstRelatedContact_AndUnsetWithoutEither()
    {
        var customer = NewCustomer();
        // The spouse takes precedence over this related contact as the second individual, and the
        // export leaves the spouse's contact id unchanged.
        customer.RelatedContacts = new List<RelatedContact> { new RelatedContact { FirstName = "Cy", CalculatedJobYears = 3 } };
        Assert.Equal("Bob", ExportContact(customer).Indiv2FirstName);
        Assert.Equal(99, customer.Spouse!.ContactId);

        // Without a spouse, the first related contact becomes the second individual, with its job
        // years written as 3.
        customer.Spouse = null;
        var contact = ExportContact(customer);
        Assert.Equal("Cy", contact.Indiv2FirstName);
        Assert.Equal("3", contact.Indiv2CompanyEmploymentPeriod);

        customer.RelatedContacts.Clear();
        contact = ExportContact(customer);
        Assert.Null(contact.Indiv2FirstName);
        Assert.Null(contact.Indiv2Phone);
        Assert.Null(contact.Indiv2CompanyEmploymentPeriod);
    }

    /// <summary>
    /// A 10-digit number is grouped 3-3-4 and a 7-digit one 3-4, and an extension is added after x.
    /// The customer's phone is one string, so 555123456789 splits into the first 10 digits and the
    /// extension 89. null plus null concatenates to an empty string, which gives an empty result.
    /// </summary>
    [Theory]
    [InlineData("5551234567", "", "555-123-4567")]
    [InlineData("5551234567", "89", "555-123-4567 x 89")]
    [InlineData("5551234", "", "555-1234")]
    [InlineData(null, null, "")]
    public void Phones_AreGroupedWithTheExtensionLast(string? number, string? extension, string expected)
    {
        var customer = NewCustomer();
        customer.HomePhone = number + extension;
        customer.Spouse!.HomePhoneNum = number;
        customer.Spouse.HomePhoneExt = extension;
        var contact = ExportContact(customer);

        Assert.Equal(expected, contact.Indiv1Phone);
        Assert.Equal(expected, contact.Indiv2Phone);
    }

    /// <summary>
    /// The premium of 100 is multiplied by 12, 4, 2 or 1 for frequencies 1 to 4 and written with
    /// two decimals.
    /// </summary>
    [Theory]
    [InlineData(1, "1200.00")]
    [InlineData(2, "400.00")]
    [InlineData(3, "200.00")]
    [InlineData(4, "100.00")]
    public void Policy_PremiumIsMadeAnnualByFrequency(int frequency, string expected)
    {
        var account = NewAccount(1, 149);
        account.PremiumFrequency.Id = frequency;

        Assert.Equal(expected, ExportPolicy(account).AnnualPremium);
    }

    /// <summary>
    /// Types 2, 3, 149 and 142 map to policy codes 0 to 3, while type 143 is still exported as a
    /// policy but with code -1; the insured code is 0 in every case.
    /// </summary>
    [Theory]
    [InlineData(2, "0")]
    [InlineData(3, "1")]
    [InlineData(149, "2")]
    [InlineData(142, "3")]
    [InlineData(143, "-1")]
    public void Policy_TypeCodeFollowsAccountType(int type, string expected)
    {
        var policy = ExportPolicy(NewAccount(1, type));

        Assert.Equal(expected, policy.InsurancePolicyTypeCode);
        Assert.Equal("0", policy.InsuredTypeCode);
    }

    /// <summary>
    /// The Joint Tenants registration gives 2 whoever the owner is; otherwise owner type 1 gives 0
    /// for the customer 7 and 1 for contact 99, and owner type 2 gives -1.
    /// </summary>
    [Theory]
    [InlineData("Joint Tenants", 99, 1, "2")]
    [InlineData(null, 7, 1, "0")]
    [InlineData(null, 99, 1, "1")]
    [InlineData(null, 7, 2, "-1")]
    public void Policy_OwnerCode(string? registration, int ownerContactId, int ownerType, string expected)
    {
        Assert.Equal(expected, ExportPolicy(NewAccount(1, 149, ownerContactId, ownerType, registration)).InsuranceOwnerTypeCode);
    }

    /// <summary>
    /// A beneficiary that is the customer 7 gives 0, the spouse 99 gives 1, and no beneficiary
    /// gives -1.
    /// </summary>
    [Theory]
    [InlineData(7, "0")]
    [InlineData(99, "1")]
    [InlineData(null, "-1")]
    public void Policy_BeneficiaryCode(int? beneficiaryContactId, string expected)
    {
        var account = NewAccount(1, 149);
        if (beneficiaryContactId.HasValue)
            account.Beneficiaries.Add(new Beneficiary { ContactId = beneficiaryContactId.Value });

        Assert.Equal(expected, ExportPolicy(account).BeneficiaryTypeCode);
    }

    [Fact]
    public void Asset_NameJoinsCompanyAndDescription()
    {
        var account = NewAccount(1, 150);
        Assert.Equal("Savings", ExportAsset(account).Name);

        account.CompanyStr = "Acme Bank";
        // Without a company the asset name is just the description; with one, the company comes
        // first, joined by a hyphen.
        Assert.Equal("Acme Bank-Savings", ExportAsset(account).Name);
    }

    /// <summary>
    /// Bank types 144, 145 and 147 give asset type 21 and tax code 12 even with the IRA
    /// registration, which gives 13 for type 150.
    /// </summary>
    [Theory]
    [InlineData(144)]
    [InlineData(145)]
    [InlineData(147)]
    public void Asset_BankTypesAreBankAccountsAtFixedInterest(int type)
    {
        var asset = ExportAsset(NewAccount(1, type, registration: "IRA"));

        Assert.Equal("21", asset.AssetTypeCode);
        Assert.Equal("12", asset.AssetTaxTypeCode);
    }

    /// <summary>
    /// Type 150 gives asset type 20; the owner code is 1 for the customer 7, 2 for contact 99 and 0
    /// for contact 0. Roth IRA and 457 move to the next tax code when contact 99 owns the account,
    /// while the other registrations keep theirs.
    /// </summary>
    [Theory]
    [InlineData(null, 0, "0", "6")]
    [InlineData("Roth 401K", 99, "2", "6")]
    [InlineData("401K", 7, "1", "7")]
    [InlineData("Simplified Employee Pension", 99, "2", "8")]
    [InlineData("IRA", 7, "1", "13")]
    [InlineData("Education IRA", 99, "2", "14")]
    [InlineData("Roth IRA", 7, "1", "9")]
    [InlineData("Roth IRA", 99, "2", "10")]
    [InlineData("457", 7, "1", "17")]
    [InlineData("457", 99, "2", "18")]
    public void Asset_RegistrationGivesTaxCode_SpousalWhenTheRelatedContactOwnsIt(string? registration, int ownerContactId, string owner, string tax)
    {
        var asset = ExportAsset(NewAccount(1, 150, ownerContactId, registration: registration));

        Assert.Equal("20", asset.AssetTypeCode);
        Assert.Equal(owner, asset.OwnerTypeCode);
        Assert.Equal(tax, asset.AssetTaxTypeCode);
    }
}
