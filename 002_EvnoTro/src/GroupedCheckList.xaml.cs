/*
 * Builds one selectable row per check item and shows the rows grouped under their category. On
 * submit, each row's tick is copied back onto its item, and the whole item list is posted for the
 * link id. Rows and items are matched by position, so both lists must keep the same order and
 * length from construction to submit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvnoTro.Models;
using EvnoTro.Ultis;
using EvnoTro.Utils;
using Newtonsoft.Json;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EvnoTro
{
    /// <summary>
    /// The check list of the menu download with its items grouped by Category: each ticked item is
    /// submitted with Result 1, the others with 0, under the link id.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GroupedCheckList : ContentPage
    {
        readonly string linkId;
        readonly List<clsCheckListItem> items;
        readonly List<CheckListItem> rows;

        public GroupedCheckList(List<clsCheckListItem> checkItems, string linkId)
        {
            InitializeComponent();
            Title = "Check List";
            this.linkId = linkId;
            items = checkItems;
            // Each row is built from the item at the same index with nothing ticked, and
            // Handle_Clicked later relies on that index pairing.
            rows = items.Select(i => new CheckListItem(i.Key, i.Value, false)).ToList();
            // Pairs each item's Category with its row by index, then groups them. GroupBy keeps
            // categories in order of first appearance and keeps rows in item order, so items in
            // categories A, B, A give group A (rows 0 and 2) and then group B (row 1).
            checkList.ItemsSource = items.Select((i, n) => (i.Category, row: rows[n])).GroupBy(p => p.Category, p => p.row)
                .Select(g => new CheckListGroup(g.Key, g)).ToList();
        }

        async void Handle_Clicked(object sender, EventArgs e)
        {
            try
            {
                // Every item gets a result, unticked ones included, so a second submit after
                // unticking a row sends 0 for it.
                for (int i = 0; i < items.Count; i++)
                    items[i].Result = rows[i].IsSelected ? 1 : 0;
                string response = await DependencyService.Get<CommonFunctionInterface>().CallWebService(ControllerUtil.SERVICE_SET, items, Settings.SessionBaseURI, ControllerUtil.postCheckListURL(linkId), this);
                // When IsGood is false nothing is shown here and the page stays open.
                if (JsonConvert.DeserializeObject<clsResponse>(response).IsGood)
                {
                    await DisplayAlert("Success", "Check list submitted.", "OK");
                    await Navigation.PopToRootAsync();
                }
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }
    }

    /// <summary>
    /// A group is the list of its rows plus its Category, which the grouped list can show as the
    /// header.
    /// </summary>
    public class CheckListGroup : List<CheckListItem>
    {
        public string Category { get; }

        public CheckListGroup(string category, IEnumerable<CheckListItem> rows) : base(rows)
        {
            Category = category;
        }
    }
}
