/*
 * Builds the visual tree of a combo box item in code: a styled border with side padding holds one
 * label, which shows the item as text through a converter resource and cuts off long text with an
 * ellipsis.
 */
using System.Collections.Generic;
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;

using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.CalendarControl.SchedulingUICustomizationExample
{
	public partial class CustomSchedulingResources : ResourceDictionary
	{
        object LoadDataTemplate()
        {
            var root = new RadBorder ();
            {
            	root.Style = (Style)FindStaticResource ("ComboBoxBorderStyle");
            	// Five units of padding on the left and right, none on top or bottom.
            	root.Padding = new Xamarin.Forms.Thickness (5.0, 0.0);
            	var child = new Label ();
            	{
            		// The "." path binds to the item itself, which the converter turns into the
            		// label text.
            		child.SetBinding (Label.TextProperty, new Binding (".", converter: (IValueConverter)FindStaticResource ("AlertToTextConverter")));
            		child.VerticalTextAlignment = (TextAlignment)new TextAlignmentConverter ().ConvertFromInvariantString ("Center");
            		child.LineBreakMode = LineBreakMode.TailTruncation;
            		child.FontSize = 13;
            	}
            	root.Content = child;
            }
            return root;
        }
	}
}
