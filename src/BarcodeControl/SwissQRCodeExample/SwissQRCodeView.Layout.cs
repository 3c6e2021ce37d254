/*
 * Builds the view's visual tree in code instead of XAML. It registers label styles and data-grid
 * header templates as resources, then places a scrolling grid with a message banner, a barcode
 * using the Swiss QR symbology, creditor and debtor address blocks, an item data grid and a
 * currency and total footer. Data values come from bindings against the view's BindingContext.
 * Light and dark colors come from theme bindings made by CreateThemeBinding.
 */
using System;
using Telerik.XamarinForms.Barcode;
using Telerik.XamarinForms.DataGrid;
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.BarcodeControl.SwissQRCodeExample
{
    public partial class SwissQRCodeView : ContentView
    {
        // The constructor, which this piece repeated, is built from SwissQRCodeView.xaml.cs.

        private void InitializeComponent()
        {
            var boldLabel = new Style(typeof(Label));
            boldLabel.Setters.Add(new Setter { Property = Label.FontAttributesProperty, Value = FontAttributes.Bold });
            Resources.Add("boldLabel", boldLabel);

            var whiteLabel = new Style(typeof(Label));
            whiteLabel.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = Color.White });
            Resources.Add("whiteLabel", whiteLabel);

            var whiteBoldLabel = new Style(typeof(Label)) { BasedOn = whiteLabel };
            whiteBoldLabel.Setters.Add(new Setter { Property = Label.FontAttributesProperty, Value = FontAttributes.Bold });
            Resources.Add("whiteBoldLabel", whiteBoldLabel);

            var gridLabelStyle = new Style(typeof(Label));
            gridLabelStyle.Setters.Add(new Setter { Property = Label.TextProperty, Value = new Binding("HeaderText") });
            gridLabelStyle.Setters.Add(new Setter { Property = VisualElement.WidthRequestProperty, Value = new Binding("Width") });
            gridLabelStyle.Setters.Add(new Setter { Property = View.MarginProperty, Value = new Thickness(7, 14, 7, 14) });
            gridLabelStyle.Setters.Add(CreateThemeSetter(Label.TextColorProperty, "#4A4949", "#FFFFFF"));
            gridLabelStyle.Setters.Add(new Setter { Property = Label.LineBreakModeProperty, Value = LineBreakMode.WordWrap });
            gridLabelStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = 12d });
            Resources.Add("gridLabelStyle", gridLabelStyle);

            var gridContentLabelStyle = new Style(typeof(Label));
            gridContentLabelStyle.Setters.Add(new Setter { Property = View.MarginProperty, Value = new Thickness(7, 10, 7, 10) });
            gridContentLabelStyle.Setters.Add(new Setter { Property = Label.HorizontalTextAlignmentProperty, Value = TextAlignment.Start });
            gridContentLabelStyle.Setters.Add(new Setter { Property = Label.VerticalTextAlignmentProperty, Value = TextAlignment.Center });
            gridContentLabelStyle.Setters.Add(CreateThemeSetter(Label.TextColorProperty, "#4A4949", "#FFFFFF"));
            gridContentLabelStyle.Setters.Add(new Setter { Property = Label.LineBreakModeProperty, Value = LineBreakMode.WordWrap });
            gridContentLabelStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = 12d });
            Resources.Add("gridContentLabelStyle", gridContentLabelStyle);

            var gridColumnHeaderStyle = new DataGridColumnHeaderStyle { IsOptionsButtonVisible = false };
            Resources.Add("gridColumnHeaderStyle", gridColumnHeaderStyle);

            var gridHeaderContentTemplate = this.CreateHeaderLabelTemplate();
            Resources.Add("gridHeaderContentTemplate", gridHeaderContentTemplate);

            var gridHeaderTotalContentTemplate = this.CreateAlignedHeaderLabelTemplate();
            Resources.Add("gridHeaderTotalContentTemplate", gridHeaderTotalContentTemplate);

            var rootGrid = new Grid { RowSpacing = 0 };
            rootGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            rootGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(200) });
            rootGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });

            var messageBorder = new RadBorder();
            messageBorder.SetBinding(VisualElement.BackgroundColorProperty, CreateThemeBinding(messageBorder, VisualElement.BackgroundColorProperty, "#F8F8F8", "#373737"));
            var messageLabel = new Label
            {
                FontSize = 22,
                HorizontalTextAlignment = TextAlignment.Center,
                Margin = new Thickness(0, 13)
            };
            messageLabel.SetBinding(Label.TextProperty, new Binding("UnstructuredMessage"));
            messageLabel.SetBinding(Label.TextColorProperty, CreateThemeBinding(messageLabel, Label.TextColorProperty, "Black", "White"));
            messageBorder.Content = messageLabel;
            rootGrid.Children.Add(messageBorder);

            var barcode = new RadBarcode
            {
                Margin = new Thickness(0, 5, 0, 15),
                WidthRequest = 180,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };
            Grid.SetRow(barcode, 1);
            barcode.SetBinding(RadBarcode.ValueProperty, new Binding("Value"));
            barcode.SetBinding(RadBarcode.IsValidProperty, new Binding("IsValid"));
            barcode.SetBinding(RadBarcode.ErrorMessageProperty, new Binding("ErrorMessage"));
            barcode.SetValue(RadBarcode.SymbologyProperty, new SwissQRCode());
            rootGrid.Children.Add(barcode);

            var detailsGrid = new Grid
            {
                Margin = new Thickness(16, 0),
                RowSpacing = 16
            };
            Grid.SetRow(detailsGrid, 2);
            detailsGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            detailsGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1) });
            detailsGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            detailsGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            detailsGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            var creditorLayout = new StackLayout();
            Grid.SetRow(creditorLayout, 0);
            creditorLayout.Children.Add(new Label { Text = "Account / Payable to:", Style = boldLabel });
            creditorLayout.Children.Add(CreateBoundLabel("IbanText"));
            creditorLayout.Children.Add(CreateBoundLabel("CreditorName"));
            var creditorStreetLayout = new StackLayout { Orientation = StackOrientation.Horizontal };
            creditorStreetLayout.Children.Add(CreateBoundLabel("CreditorStreet"));
            creditorStreetLayout.Children.Add(CreateBoundLabel("CreditorHouseNumber"));
            creditorLayout.Children.Add(creditorStreetLayout);
            var creditorCityLayout = new StackLayout { Orientation = StackOrientation.Horizontal };
            creditorCityLayout.Children.Add(CreateBoundLabel("CreditorZipCode"));
            var creditorCountryLayout = new StackLayout { Orientation = StackOrientation.Horizontal, Spacing = 0 };
            creditorCountryLayout.Children.Add(CreateBoundLabel("CreditorCountry"));
            creditorCountryLayout.Children.Add(new Label { Text = "-" });
            creditorCountryLayout.Children.Add(CreateBoundLabel("CreditorCity"));
            creditorCityLayout.Children.Add(creditorCountryLayout);
            creditorLayout.Children.Add(creditorCityLayout);
            detailsGrid.Children.Add(creditorLayout);

            var separator = new BoxView();
            separator.SetBinding(BoxView.ColorProperty, CreateThemeBinding(separator, BoxView.ColorProperty, "#000000", "#373737"));
            Grid.SetRow(separator, 1);
            detailsGrid.Children.Add(separator);

            var debtorLayout = new StackLayout();
            Grid.SetRow(debtorLayout, 2);
            debtorLayout.Children.Add(new Label { Text = "Payable by:", Style = boldLabel });
            debtorLayout.Children.Add(CreateBoundLabel("DebtorName"));
            var debtorStreetLayout = new StackLayout { Orientation = StackOrientation.Horizontal };
            debtorStreetLayout.Children.Add(CreateBoundLabel("DebtorStreet"));
            debtorStreetLayout.Children.Add(CreateBoundLabel("DebtorHouseNumber"));
            debtorLayout.Children.Add(debtorStreetLayout);
            var debtorCityLayout = new StackLayout { Orientation = StackOrientation.Horizontal };
            debtorCityLayout.Children.Add(CreateBoundLabel("DebtorZipCode"));
            var debtorCountryLayout = new StackLayout { Orientation = StackOrientation.Horizontal, Spacing = 0 };
            debtorCountryLayout.Children.Add(CreateBoundLabel("DebtorCountry"));
            debtorCountryLayout.Children.Add(new Label { Text = "-" });
            debtorCountryLayout.Children.Add(CreateBoundLabel("DebtorCity"));
            debtorCityLayout.Children.Add(debtorCountryLayout);
            debtorLayout.Children.Add(debtorCityLayout);
            detailsGrid.Children.Add(debtorLayout);

            var dataGrid = new RadDataGrid
            {
                AutoGenerateColumns = false,
                SelectionMode = DataGridSelectionMode.None,
                GridLinesVisibility = GridLinesVisibility.Both
            };
            dataGrid.SetBinding(RadDataGrid.ItemsSourceProperty, new Binding("OrderItems"));
            Grid.SetRow(dataGrid, 3);

            var numberColumn = CreateColumn("Item No", "No", gridColumnHeaderStyle, gridHeaderContentTemplate);
            numberColumn.SetValue(DataGridColumn.WidthProperty, OnMobile(35d));
            numberColumn.SetValue(DataGridColumn.SizeModeProperty, OnMobile(DataGridColumnSizeMode.Fixed));
            numberColumn.SetValue(DataGridColumn.CellContentTemplateProperty, this.CreateNoCellTemplate());
            dataGrid.Columns.Add(numberColumn);

            var descriptionColumn = CreateColumn("Description", "Name", gridColumnHeaderStyle, gridHeaderContentTemplate);
            descriptionColumn.SetValue(DataGridColumn.WidthProperty, OnMobile(120d));
            descriptionColumn.SetValue(DataGridColumn.SizeModeProperty, OnMobile(DataGridColumnSizeMode.Fixed));
            descriptionColumn.SetValue(DataGridColumn.CellContentTemplateProperty, this.CreateNameCellTemplate());
            dataGrid.Columns.Add(descriptionColumn);

            var quantityTypeColumn = CreateColumn("Qty Type", "QuantityType", gridColumnHeaderStyle, gridHeaderContentTemplate);
            quantityTypeColumn.SetValue(DataGridColumn.WidthProperty, OnMobile(40d));
            quantityTypeColumn.SetValue(DataGridColumn.SizeModeProperty, OnMobile(DataGridColumnSizeMode.Fixed));
            quantityTypeColumn.SetValue(DataGridColumn.CellContentTemplateProperty, this.CreateQuantityTypeCellTemplate());
            dataGrid.Columns.Add(quantityTypeColumn);

            var quantityColumn = CreateColumn("Qty", "Quantity", gridColumnHeaderStyle, gridHeaderContentTemplate);
            quantityColumn.SetValue(DataGridColumn.WidthProperty, OnMobile(35d));
            quantityColumn.SetValue(DataGridColumn.SizeModeProperty, OnMobile(DataGridColumnSizeMode.Fixed));
            quantityColumn.SetValue(DataGridColumn.CellContentTemplateProperty, this.CreateQuantityCellTemplate());
            dataGrid.Columns.Add(quantityColumn);

            var priceColumn = CreateColumn("Unit Price", "Price", gridColumnHeaderStyle, gridHeaderContentTemplate);
            priceColumn.SetValue(DataGridColumn.WidthProperty, OnMobile(48d));
            priceColumn.SetValue(DataGridColumn.SizeModeProperty, OnMobile(DataGridColumnSizeMode.Fixed));
            priceColumn.SetValue(DataGridColumn.CellContentTemplateProperty, this.CreatePriceCellTemplate());
            dataGrid.Columns.Add(priceColumn);

            var totalColumn = CreateColumn("Total", "Total", gridColumnHeaderStyle, gridHeaderTotalContentTemplate);
            totalColumn.SetValue(DataGridColumn.SizeModeProperty, DataGridColumnSizeMode.Stretch);
            totalColumn.SetValue(DataGridColumn.CellContentTemplateProperty, this.CreateTotalCellTemplate());
            dataGrid.Columns.Add(totalColumn);

            detailsGrid.Children.Add(dataGrid);

            var footerGrid = new Grid
            {
                Padding = new Thickness(4, 6),
                Margin = new Thickness(0, 0, 0, 40)
            };
            footerGrid.SetBinding(VisualElement.BackgroundColorProperty, CreateThemeBinding(footerGrid, VisualElement.BackgroundColorProperty, "#000000", "#373737"));
            Grid.SetRow(footerGrid, 4);

            var currencyLayout = new StackLayout
            {
                HorizontalOptions = LayoutOptions.Start,
                Orientation = StackOrientation.Horizontal
            };
            currencyLayout.Children.Add(new Label { Text = "Currency: ", Style = whiteLabel });
            var currencyLabel = new Label { Style = whiteBoldLabel };
            currencyLabel.SetBinding(Label.TextProperty, new Binding("CodeCurrency"));
            currencyLayout.Children.Add(currencyLabel);
            footerGrid.Children.Add(currencyLayout);

            var totalLayout = new StackLayout
            {
                HorizontalOptions = LayoutOptions.End,
                Orientation = StackOrientation.Horizontal
            };
            totalLayout.Children.Add(new Label { Text = "Total Amount: ", Style = whiteLabel });
            var totalLabel = new Label { Style = whiteBoldLabel };
            totalLabel.SetBinding(Label.TextProperty, new Binding("Total", stringFormat: "{0:0.00}"));
            totalLayout.Children.Add(totalLabel);
            footerGrid.Children.Add(totalLayout);

            detailsGrid.Children.Add(footerGrid);
            rootGrid.Children.Add(detailsGrid);

            Content = new ScrollView { Content = rootGrid };
        }

        private static Label CreateBoundLabel(string path)
        {
            var label = new Label();
            label.SetBinding(Label.TextProperty, new Binding(path));
            return label;
        }

        /// <summary>
        /// Each column reads the item property named by propertyName, and every column here gets
        /// the same header style instance.
        /// </summary>
        private static DataGridTextColumn CreateColumn(string headerText, string propertyName, DataGridColumnHeaderStyle headerStyle, DataTemplate headerContentTemplate)
        {
            var column = new DataGridTextColumn();
            column.SetValue(DataGridColumn.HeaderTextProperty, headerText);
            column.SetValue(DataGridTypedColumn.PropertyNameProperty, propertyName);
            column.HeaderStyle = headerStyle;
            column.HeaderContentTemplate = headerContentTemplate;
            return column;
        }

        /// <summary>
        /// Returns value only on Android and iOS and default(T) elsewhere, so OnMobile(35d) gives
        /// 35 on a phone and 0 on other platforms.
        /// </summary>
        private static T OnMobile<T>(T value)
        {
            return Device.RuntimePlatform == Device.Android || Device.RuntimePlatform == Device.iOS ? value : default(T);
        }

        private static Setter CreateThemeSetter(BindableProperty property, string light, string dark)
        {
            var setter = new Setter { Property = property };
            // The setter itself is the binding target because the label that will use the style
            // does not exist yet.
            setter.Value = CreateThemeBinding(setter, property, light, dark);
            return setter;
        }

        private static BindingBase CreateThemeBinding(object target, BindableProperty property, string light, string dark)
        {
            var extension = new AppThemeBindingExtension { Light = light, Dark = dark };
            // Calling ProvideValue directly needs an IServiceProvider, which ValueTargetProvider
            // supplies with the target object and property.
            return ((IMarkupExtension<BindingBase>)extension).ProvideValue(new ValueTargetProvider(target, property));
        }

        private sealed class ValueTargetProvider : IServiceProvider, IProvideValueTarget
        {
            public ValueTargetProvider(object targetObject, object targetProperty)
            {
                TargetObject = targetObject;
                TargetProperty = targetProperty;
            }

            public object TargetObject { get; }

            public object TargetProperty { get; }

            public object GetService(Type serviceType)
            {
                // Only the IProvideValueTarget request is answered, and any other service type
                // gets null.
                return serviceType == typeof(IProvideValueTarget) ? this : null;
            }
        }
    }
}
