/*
 * Checks that XmlSerializer maps each kind of child element of a SilverDataSet document to its own
 * class, and that writing the object back gives the same elements. The input is built by
 * reflection from each class's public properties, so the test follows those classes.
 */
using System.Xml.Linq;
using System.Xml.Serialization;
using Xunit;

namespace ObreNo.Tests;

public class SilverDataSetTests
{
    private static readonly XNamespace Ns = "http://obreno.com/SilverDataSet.xsd";

    /// <summary>
    /// Lists every descendant as "name=value" in document order, with an empty value for elements
    /// that have children, so comparing two lists checks names, order and leaf text together.
    /// </summary>
    private static IEnumerable<string> Flatten(XElement root)
        => root.Descendants().Select(e => e.Name + "=" + (e.HasElements ? "" : e.Value));

    [Fact]
    public void EachKindOfElement_ReadsIntoItsClass_AndWritesBackTheSameValues()
    {
        // The order matters: Items is compared against it in this same order.
        string[] kinds = { "Asset", "BudgetExpenseItem", "Contact", "Estate", "InsurancePolicy", "Pensions", "PersonalAsset", "PersonalLiability", "Rates", "Scenario" };
        // For a property P of the class for Asset, the child is named P and holds the text
        // "Asset.P", so each value shows where it should end up.
        var document = new XElement(Ns + "SilverDataSet", kinds.Select(kind =>
            new XElement(Ns + kind, typeof(SilverDataSet).Assembly.GetType("ObreNo.SilverDataSet" + kind)!.GetProperties()
                .Select(p => new XElement(Ns + p.Name, kind + "." + p.Name)))));
        var serializer = new XmlSerializer(typeof(SilverDataSet));

        var set = (SilverDataSet)serializer.Deserialize(document.CreateReader())!;

        Assert.Equal(kinds.Select(k => "SilverDataSet" + k), set.Items.Select(i => i.GetType().Name));
        foreach (var item in set.Items)
            foreach (var property in item.GetType().GetProperties())
                Assert.Equal(item.GetType().Name.Substring("SilverDataSet".Length) + "." + property.Name, property.GetValue(item));

        var written = new StringWriter();
        serializer.Serialize(written, set);
        // A matching flattened list shows that serialization wrote every value back under the same
        // element name and in the same order.
        Assert.Equal(Flatten(document), Flatten(XElement.Parse(written.ToString())));
    }
}
