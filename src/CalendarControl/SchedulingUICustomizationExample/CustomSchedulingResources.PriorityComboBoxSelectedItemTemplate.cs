/*
 * Builds in code the view for the selected priority in a combo box: a styled RadBorder with the
 * priority's icon and text on the left and a check mark on the right. Every style, converter, font
 * and glyph is fetched by key through FindResource, which searches parentValues before the
 * application's resources.
 */
using Xamarin.Forms;
using Telerik.XamarinForms.Primitives;


namespace TORRIVEX.Examples.CalendarControl.SchedulingUICustomizationExample
{
	public partial class CustomSchedulingResources : global::Xamarin.Forms.ResourceDictionary
	{
		private sealed partial class PriorityComboBoxSelectedItemTemplateLoader
		{
			internal object LoadDataTemplate ()
			{
				// The border's look comes from the ComboBoxBorderStyle resource; if no lookup
				// finds it, the cast yields null and the style is left unset.
				var border = new RadBorder ();
				border.Style = (Style)this.FindResource ("ComboBoxBorderStyle");

				var rootLayout = new StackLayout
				{
					Orientation = StackOrientation.Horizontal,
					VerticalOptions = LayoutOptions.Center
				};

				// StartAndExpand lets this group take the spare width, which pushes the check
				// label to the far end of the row.
				var priorityLayout = new StackLayout
				{
					HorizontalOptions = LayoutOptions.StartAndExpand,
					Orientation = StackOrientation.Horizontal
				};

				var priorityIconLabel = new Label ();
				// The path "." passes the bound item itself to each converter, which turns it into
				// a glyph or a colour.
				priorityIconLabel.SetBinding (Label.TextProperty, new Binding (".", converter: (IValueConverter)this.FindResource ("PriorityToIconConverter")));
				priorityIconLabel.SetBinding (Label.TextColorProperty, new Binding (".", converter: (IValueConverter)this.FindResource ("PriorityToColorConverter")));
				priorityIconLabel.FontFamily = (string)this.FindResource ("IconsFont");
				priorityIconLabel.VerticalOptions = LayoutOptions.Center;
				priorityIconLabel.VerticalTextAlignment = TextAlignment.Center;
				priorityLayout.Children.Add (priorityIconLabel);

				var priorityTextLabel = new Label ();
				priorityTextLabel.SetBinding (Label.TextProperty, new Binding (".", converter: (IValueConverter)this.FindResource ("PriorityToTextConverter")));
				priorityTextLabel.VerticalOptions = LayoutOptions.Center;
				priorityTextLabel.VerticalTextAlignment = TextAlignment.Center;
				priorityTextLabel.FontSize = 13;
				priorityLayout.Children.Add (priorityTextLabel);

				rootLayout.Children.Add (priorityLayout);

				var checkLabel = new Label ();
				checkLabel.HorizontalOptions = LayoutOptions.End;
				checkLabel.FontFamily = (string)this.FindResource ("IconsFont");
				checkLabel.VerticalTextAlignment = TextAlignment.Center;
				checkLabel.FontSize = 13;
				// TemplateBinding resolves against the templated parent, so the check mark takes
				// its colour from that parent's BindingContext.Appointment, not from the item.
				checkLabel.SetBinding (Label.TextColorProperty, new TemplateBinding ("BindingContext.Appointment.Color"));
				checkLabel.Text = (string)this.FindResource ("CheckIcon");
				rootLayout.Children.Add (checkLabel);

				border.Content = rootLayout;

				return border;
			}

			/// <summary>
			/// The first match wins. Each parentValues entry is checked in order, a
			/// ResourceDictionary directly and a VisualElement through its Resources. Application
			/// resources come last, and null is returned when nothing matches.
			/// </summary>
			private object FindResource (string key)
			{
				if (parentValues != null)
				{
					foreach (var parent in parentValues)
					{
						var dictionary = parent as ResourceDictionary;
						if (dictionary != null && dictionary.TryGetValue (key, out object dictionaryValue))
						{
							return dictionaryValue;
						}

						var element = parent as VisualElement;
						if (element != null && element.Resources != null && element.Resources.TryGetValue (key, out object elementValue))
						{
							return elementValue;
						}
					}
				}

				if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue (key, out object applicationValue))
				{
					return applicationValue;
				}

				return null;
			}
		}
	}
}
