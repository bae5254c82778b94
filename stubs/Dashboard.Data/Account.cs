// Stand-in for the Dashboard host's data model: only the members that the ObreNo export plug-in reads.
using System.Collections.Generic;

namespace Dashboard.Data
{
    public class Account
    {
        public int Id { get; set; }
        public AccountType AccountType { get; set; }
        public PremiumFrequency PremiumFrequency { get; set; }
        public AccountRegistrationType AccountRegistrationType { get; set; }
        public string CompanyStr { get; set; }
        public string Description { get; set; }
        public string AccountNumber { get; set; }
        public decimal Premium { get; set; }
        public decimal BenefitAmount { get; set; }
        public decimal TotalValue { get; set; }
        public List<CustomerAccount> Customers { get; set; }
        public List<Beneficiary> Beneficiaries { get; set; }
    }

    public class AccountType
    {
        public int Id { get; set; }
    }

    public class PremiumFrequency
    {
        public int Id { get; set; }
    }

    public class AccountRegistrationType
    {
        public string Description { get; set; }
    }

    public class CustomerAccount
    {
        public int ContactId { get; set; }
        public AccountOwnerType AccountOwnerType { get; set; }
    }

    public class AccountOwnerType
    {
        public int Id { get; set; }
    }

    public class Beneficiary
    {
        public int ContactId { get; set; }
    }
}
