/*
 * Backs a mail-folder tree with an account at the root and nested folders below it, plus a details
 * page for one folder. Commands from the tree arrive with the tree view's item context. Activate
 * highlights one folder, Expand and Collapse open or close a node, and Navigate stores the folder
 * in Folder before opening the details page bound to this same view model. Remove and Activate
 * both search the whole tree through Flatten, since folders can be nested at any depth.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Telerik.XamarinForms.DataControls.TreeView;
using Xamarin.Forms;
using static TORRIVEX.Utility;

namespace TORRIVEX.Examples.TreeViewControl.FirstLookExample
{
    public class FirstLookViewModel : ViewModelBase
    {
        private FolderViewModel folder;

        public FirstLookViewModel()
        {
            this.Account = new Account { Icon = "TreeView_Account.png", Name = "Jane Doe", Address = "jane.doe@example.com" };
            var inbox = new FolderViewModel { Name = "Inbox", Icon = "\u2709" };
            inbox.Emails.Add(new Email { Sender = "John Smith", Received = new DateTime(2026, 3, 2, 9, 15, 0), Subject = "Lunch on Friday?", Message = "Hi Jane, are you free for lunch on Friday? The new place near the office has good reviews." });
            inbox.Emails.Add(new Email { Sender = "Travel Desk", Received = new DateTime(2026, 3, 1, 17, 40, 0), Subject = "Your trip to Oslo", Message = "Your flight and hotel for the conference are booked. Details are attached." });
            var work = new FolderViewModel { Name = "Work", Icon = "\u2692" };
            work.Emails.Add(new Email { Sender = "Anna Lee", Received = new DateTime(2026, 2, 27, 11, 5, 0), Subject = "Quarterly report", Message = "Please review the draft of the quarterly report before Monday." });
            // Work and Family are subfolders of Inbox, so the folders nest two levels deep.
            inbox.Folders.Add(work);
            inbox.Folders.Add(new FolderViewModel { Name = "Family", Icon = "\u2665" });
            var sent = new FolderViewModel { Name = "Sent", Icon = "\u27A4" };
            sent.Emails.Add(new Email { Sender = "Jane Doe", Received = new DateTime(2026, 3, 2, 10, 0, 0), Subject = "Re: Lunch on Friday?", Message = "Sounds great, see you at noon." });
            this.Account.Folders.Add(inbox);
            this.Account.Folders.Add(sent);
            this.Account.Folders.Add(new FolderViewModel { Name = "Drafts", Icon = "\u270E" });
            this.Account.Folders.Add(new FolderViewModel { Name = "Spam", Icon = "\u26A0" });

            this.ActivateCommand = new Command<TreeViewItemContext>(this.Activate);
            this.ExpandCommand = new Command<TreeViewItemContext>(context => context.IsExpanded = true);
            this.CollapseCommand = new Command<TreeViewItemContext>(context => context.IsExpanded = false);
            this.NavigateCommand = new Command<TreeViewItemContext>(this.NavigateToFolder);
            this.RemoveCommand = new Command<FolderViewModel>(this.Remove);
            // Runs the shared navigation helper's back step; Folder keeps its last value.
            this.BackCommand = new Command(async () => await Navigation.NavigateBackAsync());
        }

        public Account Account { get; }

        /// <summary>
        /// The folder whose e-mails the details page shows.
        /// </summary>
        public FolderViewModel Folder
        {
            get { return this.folder; }
            private set { this.UpdateValue(ref this.folder, value); }
        }

        public ICommand ActivateCommand { get; }

        public ICommand ExpandCommand { get; }

        public ICommand CollapseCommand { get; }

        public ICommand NavigateCommand { get; }

        public ICommand RemoveCommand { get; }

        public ICommand BackCommand { get; }

        private void Activate(TreeViewItemContext context)
        {
            foreach (var folder in Flatten(this.Account.Folders))
            {
                // Every folder in the tree is visited, so the previously active one is switched
                // off in the same pass.
                folder.IsActive = folder == context.Item;
            }
        }

        private async void NavigateToFolder(TreeViewItemContext context)
        {
            // Folder is set before navigating, so the details page, which shares this binding
            // context, shows the tapped folder at once.
            this.Folder = (FolderViewModel)context.Item;
            await Navigation.NavigateToAsync(new DetailsView { BindingContext = this });
        }

        private void Remove(FolderViewModel folder)
        {
            // FirstOrDefault finishes the lazy search before the removal, so no collection changes
            // while it is being enumerated. When no parent is found, the folder is removed from
            // the top level.
            var parent = Flatten(this.Account.Folders).FirstOrDefault(f => f.Folders.Contains(folder));
            (parent?.Folders ?? this.Account.Folders).Remove(folder);
        }

        private static IEnumerable<FolderViewModel> Flatten(ObservableCollection<FolderViewModel> folders)
        {
            // The walk is depth-first, with each folder before its subfolders: Inbox, Work,
            // Family, Sent, Drafts, Spam.
            return folders.SelectMany(f => new[] { f }.Concat(Flatten(f.Folders)));
        }
    }
}
