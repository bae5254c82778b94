// Stand-in for the Dashboard host's data model: only the members that the ObreNo export plug-in reads.
using System;
using System.Collections.Generic;

namespace Dashboard.Data
{
    public class Customer
    {
        public int Id { get; set; }
        public int OwnerUserId { get; set; }
        public Name Name { get; set; }
        public Address HomeAddress { get; set; }
        public Address BusinessAddress { get; set; }
        public DateTime? BirthDate { get; set; }
        public string HomePhone { get; set; }
        public string FaxPhone { get; set; }
        public string CellPhone { get; set; }
        public string BusinessPhone { get; set; }
        public string TaxIDNumber { get; set; }
        public string JobTitle { get; set; }
        public string BasicDisplayName { get; set; }
        public EMail EMailAddress1 { get; set; }
        public int CalculatedJobYears { get; set; }
        public int? MaritalStatusId { get; set; }
        public decimal AnnualIncome { get; set; }
        public RelatedContact Spouse { get; set; }
        public List<RelatedContact> RelatedContacts { get; set; }
        public List<Account> Accounts { get; set; }
    }

    public class Name
    {
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public string CompanyName { get; set; }
    }

    public class Address
    {
        public string Line1 { get; set; }
        public string Line2 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string FullZipCode { get; set; }
    }

    public class EMail
    {
        public string EMailAddress { get; set; }
    }

    public class RelatedContact
    {
        public int ContactId { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public string CompanyName { get; set; }
        public Address HomeAddress { get; set; }
        public Address BusinessAddress { get; set; }
        public DateTime? BirthDate { get; set; }
        public string HomePhoneNum { get; set; }
        public string HomePhoneExt { get; set; }
        public string CellPhoneNum { get; set; }
        public string CellPhoneExt { get; set; }
        public string WorkPhoneNum { get; set; }
        public string WorkPhoneExt { get; set; }
        public string Email1 { get; set; }
        public string TaxIDNumber { get; set; }
        public string JobTitle { get; set; }
        public int CalculatedJobYears { get; set; }
    }
}
