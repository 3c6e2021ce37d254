/*
 * Backs the sample apps page: a fixed list of three apps with descriptions and store links, a
 * command that opens an app's link, and the app bar's search button.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using TORRIVEX.Models;
using TORRIVEX.Views;
using Xamarin.Forms;
using static TORRIVEX.Utility;

namespace TORRIVEX.ViewModels
{
    public class SampleAppsViewModel : ViewModelBase
    {
        public SampleAppsViewModel()
        {
            this.Title = "Sample Apps";
            // The command parameter must be a SampleApp whose StoreLink is an absolute URI, since
            // new Uri throws on a null or relative string; Device.OpenUri then hands the link to
            // the platform.
            this.OpenInStoreCommand = new Command<SampleApp>(app => Device.OpenUri(new Uri(app.StoreLink)));
            this.AppBarRightButtonCommand = new Command(() => Navigation.NavigateToAsync(new SearchView { BindingContext = new SearchViewModel() }));
        }

        public string DescriptionHeader => "Apps built with these controls, in the phone's store:";

        public List<SampleApp> SampleApps { get; } = new List<SampleApp>
        {
            new SampleApp { Name = "CRM", Description = "Customers, their deals and the meetings about them.", StoreLink = "market://details?id=com.torrivex.crm" },
            new SampleApp { Name = "ERP", Description = "Orders, products, stock and vendors.", StoreLink = "market://details?id=com.torrivex.erp" },
            new SampleApp { Name = "TaskBoard", Description = "Tasks on a board, by state and by person.", StoreLink = "market://details?id=com.torrivex.taskboard" }
        };

        public ICommand OpenInStoreCommand { get; }
    }
}
