/*
 * Builds an orders workbook with four conditional highlighting rules picked on the page, then
 * saves and opens it as xlsx. The command parses the discount and rank the user typed, shows an
 * alert and stops when either is not valid, and otherwise passes them to CreateWorkbook; the other
 * four choices are read there straight from the Selected properties. The workbook is disposed once
 * it is saved and opened.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Input;
using ClosedXML.Excel;
using Xamarin.Forms;

namespace TORRIVEX.Examples.SpreadProcessingControl.ConditionalFormattingExample
{
    public class ConditionalFormattingViewModel : ViewModelBase
    {
        /// <summary>
        /// Fixed sample data; Discount is a fraction (0.05 is 5%), which is why the typed threshold
        /// is divided by 100.
        /// </summary>
        private static readonly (string Client, string Shipping, double Discount, double Price)[] Orders =
        {
            ("Contoso", "Air", 0.05, 1250.50),
            ("Fabrikam", "Ground", 0.10, 830.00),
            ("Contoso", "Sea", 0.00, 2400.00),
            ("Northwind", "Air", 0.15, 410.25),
            ("Adventure Works", "Ground", 0.20, 1780.00),
            ("Fabrikam", "Sea", 0.05, 99.90),
            ("Litware", "Air", 0.25, 3120.00),
            ("Northwind", "Ground", 0.00, 645.75)
        };

        private string selectedClientsRule;
        private string selectedShippingTerm;
        private string selectedDiscountComparison;
        private string selectedPriceFilter;
        private string discountThreshold;
        private string priceRank;

        public ConditionalFormattingViewModel()
        {
            this.ClientsRules = new[] { "Duplicate", "Unique" };
            // Distinct keeps the order of first appearance, giving Air, Ground, Sea.
            this.ShippingTerms = Orders.Select(o => o.Shipping).Distinct().ToList();
            this.DiscountComparisonOperators = new[] { "Greater than", "Less than", "Equal to", "Greater than or equal to", "Less than or equal to" };
            this.PriceFilters = new[] { "Top", "Bottom" };
            this.selectedClientsRule = this.ClientsRules[0];
            this.selectedShippingTerm = this.ShippingTerms[0];
            this.selectedDiscountComparison = this.DiscountComparisonOperators[0];
            this.selectedPriceFilter = this.PriceFilters[0];
            this.discountThreshold = "10";
            this.priceRank = "3";
            this.ViewFormattedDocumentCommand = new Command(async () =>
            {
                // Parses with the current culture, so on a device that writes decimals with a
                // comma, "7,5" is read as 7.5; a rank below 1 is refused as well.
                if (!double.TryParse(this.DiscountThreshold, NumberStyles.Float, CultureInfo.CurrentCulture, out var threshold)
                    || !int.TryParse(this.PriceRank, NumberStyles.Integer, CultureInfo.CurrentCulture, out var rank) || rank < 1)
                {
                    await Application.Current.MainPage.DisplayAlert("View Document", "Enter a number as the discount (in %) and a whole number from 1 as the rank.", "OK");
                    return;
                }

                // A typed threshold of 10 arrives as 0.10, the scale of the Discount column.
                using (var workbook = this.CreateWorkbook(threshold / 100, rank))
                {
                    await SpreadsheetFiles.SaveAndOpenAsync(workbook, "ConditionalFormatting", "xlsx");
                }
            });
        }

        public IList<string> ClientsRules { get; }

        public IList<string> ShippingTerms { get; }

        public IList<string> DiscountComparisonOperators { get; }

        public IList<string> PriceFilters { get; }

        public string SelectedClientsRule
        {
            get { return this.selectedClientsRule; }
            set { this.UpdateValue(ref this.selectedClientsRule, value); }
        }

        public string SelectedShippingTerm
        {
            get { return this.selectedShippingTerm; }
            set { this.UpdateValue(ref this.selectedShippingTerm, value); }
        }

        public string SelectedDiscountComparison
        {
            get { return this.selectedDiscountComparison; }
            set { this.UpdateValue(ref this.selectedDiscountComparison, value); }
        }

        public string SelectedPriceFilter
        {
            get { return this.selectedPriceFilter; }
            set { this.UpdateValue(ref this.selectedPriceFilter, value); }
        }

        public string DiscountThreshold
        {
            get { return this.discountThreshold; }
            set { this.UpdateValue(ref this.discountThreshold, value); }
        }

        public string PriceRank
        {
            get { return this.priceRank; }
            set { this.UpdateValue(ref this.priceRank, value); }
        }

        public ICommand ViewFormattedDocumentCommand { get; }

        /// <summary>
        /// The orders sheet with one highlighting rule on each of its four columns.
        /// </summary>
        private XLWorkbook CreateWorkbook(double discount, int rank)
        {
            var workbook = new XLWorkbook();
            var sheet = workbook.Worksheets.Add("Orders");
            sheet.Cell(1, 1).Value = "Client";
            sheet.Cell(1, 2).Value = "Shipping";
            sheet.Cell(1, 3).Value = "Discount";
            sheet.Cell(1, 4).Value = "TOTAL PRICE";
            // Row 1 holds the headers, so order i goes to row i + 2: the eight orders fill rows 2
            // to 9.
            for (var i = 0; i < Orders.Length; i++)
            {
                sheet.Cell(i + 2, 1).Value = Orders[i].Client;
                sheet.Cell(i + 2, 2).Value = Orders[i].Shipping;
                sheet.Cell(i + 2, 3).Value = Orders[i].Discount;
                sheet.Cell(i + 2, 4).Value = Orders[i].Price;
            }

            // last is the final data row, 9 for eight orders; every range below runs from row 2 to
            // it, so the headers are never highlighted.
            var last = Orders.Length + 1;
            sheet.Row(1).Style.Font.Bold = true;
            // Shows the fractions as percentages, 0.05 as 5%, while the stored values stay
            // fractions for the discount rule.
            sheet.Range(2, 3, last, 3).Style.NumberFormat.Format = "0%";
            sheet.Range(2, 4, last, 4).Style.NumberFormat.Format = "#,##0.00";

            // Duplicate marks the clients named more than once (Contoso, Fabrikam, Northwind);
            // Unique marks Adventure Works and Litware. Any choice but "Unique" gives the
            // duplicate rule.
            var clients = sheet.Range(2, 1, last, 1).AddConditionalFormat();
            (this.SelectedClientsRule == "Unique" ? clients.WhenIsUnique() : clients.WhenIsDuplicate()).Fill.SetBackgroundColor(XLColor.LightGreen);

            // The term goes into the rule as a quoted text literal, so "Air" marks the cells equal
            // to the text Air.
            sheet.Range(2, 2, last, 2).AddConditionalFormat().WhenEquals("\"" + this.SelectedShippingTerm + "\"").Fill.SetBackgroundColor(XLColor.LightBlue);

            var discounts = sheet.Range(2, 3, last, 3).AddConditionalFormat();
            IXLStyle discountStyle;
            // Any text not matched below, "Greater than" included, takes the default rule: with
            // 10% it marks 15%, 20% and 25%.
            switch (this.SelectedDiscountComparison)
            {
                case "Less than":
                    discountStyle = discounts.WhenLessThan(discount);
                    break;
                case "Equal to":
                    discountStyle = discounts.WhenEquals(discount);
                    break;
                case "Greater than or equal to":
                    discountStyle = discounts.WhenEqualOrGreaterThan(discount);
                    break;
                case "Less than or equal to":
                    discountStyle = discounts.WhenEqualOrLessThan(discount);
                    break;
                default:
                    discountStyle = discounts.WhenGreaterThan(discount);
                    break;
            }

            discountStyle.Fill.SetBackgroundColor(XLColor.LightSalmon);

            // Top 3 with the sample prices marks 3120.00, 2400.00 and 1780.00; Bottom 3 marks
            // 99.90, 410.25 and 645.75. Any choice but "Bottom" gives the top rule.
            var prices = sheet.Range(2, 4, last, 4).AddConditionalFormat();
            (this.SelectedPriceFilter == "Bottom" ? prices.WhenIsBottom(rank, XLTopBottomType.Items) : prices.WhenIsTop(rank, XLTopBottomType.Items)).Fill.SetBackgroundColor(XLColor.Gold);
            // Sizes the columns after all values and formats are set, so the widths follow the
            // formatted text.
            sheet.Columns().AdjustToContents();
            return workbook;
        }
    }
}
