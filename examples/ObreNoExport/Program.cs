// Does the Dashboard host's part for one customer: reads it from a JSON file, hands it to the
// ObreNo export plug-in and writes the SilverDataSet it gets back as XML to standard output.
using System;
using System.IO;
using System.Text.Json;
using System.Xml.Serialization;

using Dashboard.Plugins.ObreNo;
using ObreNo;

namespace ObreNoExportExample
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: dotnet run --project examples/ObreNoExport -- <customer.json>");
                return 1;
            }

            Dashboard.Data.Customer customer = JsonSerializer.Deserialize<Dashboard.Data.Customer>(File.ReadAllText(args[0]));
            SilverDataSet silverDataSet = new ObreNoExport().FillSilverDataSet(customer);
            new XmlSerializer(typeof(SilverDataSet)).Serialize(Console.Out, silverDataSet);
            Console.WriteLine();
            return 0;
        }
    }
}
