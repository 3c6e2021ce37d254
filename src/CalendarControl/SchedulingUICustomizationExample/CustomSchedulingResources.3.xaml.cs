using System.Collections.Generic;
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;

using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.CalendarControl.SchedulingUICustomizationExample
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class CustomSchedulingResources : ResourceDictionary
	{
        object LoadDataTemplate()
        {
            var root = new RadBorder ();
            {
            	root.Style = (Style)FindStaticResource ("ComboBoxBorderStyle");
            	root.Padding = new Xamarin.Forms.Thickness (5.0, 0.0);
            	var child = new Label ();
            	{
            		// Binding path "." binds the Label to the whole binding context, so the
            		// converter receives the appointment's alert value itself and produces the
            		// text.
            		child.SetBinding (Label.TextProperty, new Binding (".", converter: (IValueConverter)FindStaticResource ("AlertToTextConverter")));
            		child.VerticalTextAlignment = (TextAlignment)new TextAlignmentConverter ().ConvertFromInvariantString ("Center");
            		// Long reminder text is cut at the end to keep one line.
            		child.LineBreakMode = LineBreakMode.TailTruncation;
            		child.FontSize = 13;
            	}
            	root.Content = child;
            }
            return root;
        }

        /// <summary>
        /// Mirrors StaticResource lookup: this dictionary first, then application resources. An
        /// absent key throws KeyNotFoundException instead of returning null, so the casts at the
        /// call sites never see null.
        /// </summary>
        object FindStaticResource (string key)
        {
            object value;
            if (TryGetValue (key, out value))
                return value;

            if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue (key, out value))
                return value;

            throw new KeyNotFoundException ($"StaticResource not found for key {key}");
        }
	}
}
