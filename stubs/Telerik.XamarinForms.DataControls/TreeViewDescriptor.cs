// Stand-in for the controls' library (which cannot be had): how the tree shows the items of one type:
// their header, the property holding their children, and their template.
using System;
using Xamarin.Forms;

namespace Telerik.XamarinForms.DataControls
{
    public class TreeViewDescriptor : BindableObject
    {
        public Type TargetType { get; set; }

        public string DisplayMemberPath { get; set; }

        public string ItemsSourcePath { get; set; }

        public DataTemplate ItemTemplate { get; set; }
    }
}
