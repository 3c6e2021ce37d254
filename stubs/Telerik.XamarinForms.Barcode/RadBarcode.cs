// Stand-in for the controls' library (which cannot be had): a barcode that encodes its value in its symbology and reports whether it could, and why not. It draws nothing; the phone's stand-in shows its value.
using System;
using System.ComponentModel;
using Telerik.XamarinForms.Common;
using Xamarin.Forms;
using ZXing;

namespace Telerik.XamarinForms.Barcode
{
    public class RadBarcode : View
    {
        public static readonly BindableProperty ValueProperty =
            BindableProperty.Create(nameof(Value), typeof(string), typeof(RadBarcode), default(string), propertyChanged: OnCodeChanged);

        public static readonly BindableProperty SymbologyProperty =
            BindableProperty.Create(nameof(Symbology), typeof(SymbologyBase), typeof(RadBarcode), default(SymbologyBase), propertyChanged: OnSymbologyChanged);

        public static readonly BindableProperty IsValidProperty =
            BindableProperty.Create(nameof(IsValid), typeof(bool), typeof(RadBarcode), false, BindingMode.OneWayToSource);

        public static readonly BindableProperty ErrorMessageProperty =
            BindableProperty.Create(nameof(ErrorMessage), typeof(string), typeof(RadBarcode), null, BindingMode.OneWayToSource);

        public string Value
        {
            get { return (string)this.GetValue(ValueProperty); }
            set { this.SetValue(ValueProperty, value); }
        }

        public SymbologyBase Symbology
        {
            get { return (SymbologyBase)this.GetValue(SymbologyProperty); }
            set { this.SetValue(SymbologyProperty, value); }
        }

        public bool IsValid
        {
            get { return (bool)this.GetValue(IsValidProperty); }
            set { this.SetValue(IsValidProperty, value); }
        }

        public string ErrorMessage
        {
            get { return (string)this.GetValue(ErrorMessageProperty); }
            set { this.SetValue(ErrorMessageProperty, value); }
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            StandInContent.Inherit(this, this.Symbology);
        }

        private static void OnSymbologyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var barcode = (RadBarcode)bindable;
            if (oldValue is SymbologyBase oldSymbology)
            {
                oldSymbology.PropertyChanged -= barcode.OnSymbologyPropertyChanged;
            }

            if (newValue is SymbologyBase newSymbology)
            {
                newSymbology.PropertyChanged += barcode.OnSymbologyPropertyChanged;
                StandInContent.Inherit(barcode, newSymbology);
            }

            barcode.Encode();
        }

        private static void OnCodeChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((RadBarcode)bindable).Encode();
        }

        private void OnSymbologyPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            this.Encode();
        }

        private void Encode()
        {
            if (this.Symbology == null || this.Value == null)
            {
                return;
            }

            try
            {
                this.Symbology.Encode(this.Value);
                this.ErrorMessage = null;
                this.IsValid = true;
            }
            catch (Exception e) when (e is ArgumentException || e is WriterException)
            {
                this.ErrorMessage = e.Message;
                this.IsValid = false;
            }
        }
    }
}
