// Stand-in for the controls' library (which cannot be had): a tree that holds its items, their
// descriptors and the app's user commands. It draws nothing: the nodes it would show (each
// expanded node's children under it) are given to the phone's stand-in as ShownItems, each through
// its descriptor's template. The phone cannot double-tap: a second tap on the node tapped last is
// taken as a double tap when the app has a DoubleTap command.
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Telerik.XamarinForms.DataControls.TreeView;
using Telerik.XamarinForms.DataControls.TreeView.Commands;
using Xamarin.Forms;

namespace Telerik.XamarinForms.DataControls
{
    public class RadTreeView : View
    {
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(RadTreeView));

        private readonly Dictionary<object, TreeViewItemContext> contexts = new Dictionary<object, TreeViewItemContext>();
        private TreeViewItemContext lastTapped;

        public RadTreeView()
        {
            this.Descriptors = new ObservableCollection<TreeViewDescriptor>();
            this.Commands = new ObservableCollection<TreeViewUserCommand>();
            this.Commands.CollectionChanged += (sender, e) => this.OnBindingContextChanged();
            this.ShownItemTemplate = new NodeTemplateSelector(this);
        }

        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)this.GetValue(ItemsSourceProperty); }
            set { this.SetValue(ItemsSourceProperty, value); }
        }

        public ObservableCollection<TreeViewDescriptor> Descriptors { get; }

        public ObservableCollection<TreeViewUserCommand> Commands { get; }

        /// <summary>
        /// The nodes the tree shows, top to bottom.
        /// </summary>
        public IEnumerable ShownItems
        {
            get
            {
                var nodes = new List<TreeViewItemContext>();
                this.AddNodes(nodes, this.ItemsSource, 0);
                return nodes;
            }
        }

        public DataTemplate ShownItemTemplate { get; }

        /// <summary>
        /// What a tap on a node does: expands or collapses it (loading its children on demand), and
        /// runs the app's Tap command; a second tap on the same node runs its DoubleTap command.
        /// </summary>
        public void TapItem(object item)
        {
            if (!(item is TreeViewItemContext context))
            {
                return;
            }

            if (context == this.lastTapped && this.Find(TreeViewCommandId.DoubleTap) != null)
            {
                this.lastTapped = null;
                this.Run(TreeViewCommandId.DoubleTap, context);
                return;
            }

            this.lastTapped = context;
            if (!context.IsLeaf)
            {
                if (context.IsExpanded)
                {
                    this.Run(TreeViewCommandId.Collapse, context, () => context.IsExpanded = false);
                }
                else
                {
                    this.Run(TreeViewCommandId.Expand, context, () => context.IsExpanded = true);
                    if (context.IsLoadOnDemandEnabled && context.IsExpanded && !this.Children(context.Item).Any())
                    {
                        context.IsLoading = true;
                        this.Run(TreeViewCommandId.LoadChildrenOnDemand, context);
                    }
                }
            }

            this.Run(TreeViewCommandId.Tap, context);
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            foreach (var command in this.Commands)
            {
                SetInheritedBindingContext(command, this.BindingContext);
            }
        }

        private TreeViewUserCommand Find(TreeViewCommandId id) => this.Commands.FirstOrDefault(c => c.Id == id && c.Command != null);

        // Runs the app's command for the action, else the tree's own.
        private void Run(TreeViewCommandId id, TreeViewItemContext context, System.Action own = null)
        {
            var command = this.Find(id)?.Command;
            if (command != null && command.CanExecute(context))
            {
                command.Execute(context);
            }
            else
            {
                own?.Invoke();
            }
        }

        private TreeViewDescriptor Descriptor(object item) =>
            this.Descriptors.FirstOrDefault(d => d.TargetType != null && d.TargetType.IsInstanceOfType(item));

        private IEnumerable<object> Children(object item)
        {
            var path = this.Descriptor(item)?.ItemsSourcePath;
            var children = string.IsNullOrEmpty(path) ? null : item.GetType().GetProperty(path)?.GetValue(item) as IEnumerable;
            return children?.Cast<object>() ?? Enumerable.Empty<object>();
        }

        private void AddNodes(List<TreeViewItemContext> nodes, IEnumerable items, int level)
        {
            if (items == null)
            {
                return;
            }

            foreach (var item in items.Cast<object>().ToList())
            {
                var descriptor = this.Descriptor(item);
                if (!this.contexts.TryGetValue(item, out var context))
                {
                    context = this.contexts[item] = new TreeViewItemContext { Item = item };
                }

                var path = descriptor?.DisplayMemberPath;
                context.Header = string.IsNullOrEmpty(path) ? item?.ToString() : item.GetType().GetProperty(path)?.GetValue(item)?.ToString();
                context.Level = level;
                var hasChildren = this.Children(item).Any();
                context.IsLoadOnDemandEnabled = !hasChildren && !string.IsNullOrEmpty(descriptor?.ItemsSourcePath) && this.Find(TreeViewCommandId.LoadChildrenOnDemand) != null;
                context.IsLeaf = !hasChildren && !context.IsLoadOnDemandEnabled && !context.IsLoading;
                nodes.Add(context);
                if (context.IsExpanded)
                {
                    this.AddNodes(nodes, this.Children(item).ToList(), level + 1);
                }
            }
        }

        private class NodeTemplateSelector : DataTemplateSelector
        {
            private readonly RadTreeView tree;

            public NodeTemplateSelector(RadTreeView tree)
            {
                this.tree = tree;
            }

            protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
            {
                return this.tree.Descriptor((item as TreeViewItemContext)?.Item)?.ItemTemplate;
            }
        }
    }
}
