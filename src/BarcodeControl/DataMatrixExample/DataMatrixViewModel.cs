namespace TORRIVEX.Examples.BarcodeControl.DataMatrixExample
{
    /// <summary>
    /// The syringe's product sheet: its identification data, which the Data Matrix code carries
    /// as GS1 element strings, and its manufacturer.
    /// </summary>
    public class DataMatrixViewModel : ViewModelBase
    {
        private const string Gtin = "08595014300129";
        private const string ProductionDate = "260512";
        private const string SerialNumber = "58463412";
        private const string BatchNumber = "A73B12";

        public DataMatrixViewModel()
        {
            // (01) GTIN, (11) production date YYMMDD, (21) serial number ended by the GS separator (it has no fixed length), (10) batch.
            this.Value = "01" + Gtin + "11" + ProductionDate + "21" + SerialNumber + "\u001d10" + BatchNumber;
        }

        public string Value { get; }

        public string GTN => "GTIN (01): " + Gtin;

        public string ProdDate => "Production Date (11): " + ProductionDate;

        public string SerialN => "Serial Number (21): " + SerialNumber;

        public string Batch => "Batch (10): " + BatchNumber;

        public string Manufacturer => "Medica Instruments Ltd.";

        public string Address => "12 Harbour Road";

        public string City => "Bristol BS1 5TT, United Kingdom";

        public string PhoneNumber => "+44 117 496 0321";

        public string WebSite => "www.example.com";
    }
}
