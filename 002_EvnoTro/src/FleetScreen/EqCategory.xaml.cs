/*
 * Loads equipment categories into a picker and, on each selection, lists that category's equipment
 * from the server. The category list and the picker's item list share the same order, so the
 * picker index finds the key to query. Each equipment row is drawn as one text block: its caption,
 * then its summary lines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvnoTro.Models;
using EvnoTro.Ultis;
using EvnoTro.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xamarin.Forms;

namespace EvnoTro.FleetScreen
{
    /// <summary>
    /// The equipment categories; the equipment of the category chosen is listed.
    /// </summary>
    public partial class EqCategory : ContentPage
    {
        /// <summary>
        /// Starts empty so the field is never null before the categories arrive.
        /// </summary>
        List<clsKeyValue> categories = new List<clsKeyValue>();

        public EqCategory()
        {
            InitializeComponent();
            GetCategories();
        }

        async void GetCategories()
        {
            try
            {
                string response = await DependencyService.Get<CommonFunctionInterface>().CallWebService(ControllerUtil.SERVICE_GET, null, Settings.SessionBaseURI, ControllerUtil.getEqCategoryURL(), this);
                if (JsonConvert.DeserializeObject<clsResponse>(response).IsGood)
                {
                    categories = JObject.Parse(response)["Result"].ToObject<List<clsKeyValue>>();
                    // The picker shows only the values; the keys stay in categories at the same
                    // positions.
                    categoryPicker.ItemsSource = categories.Select(c => c.Value).ToList();
                }
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }

        async void Handle_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // SelectedIndex is -1 when nothing is selected, and that would index outside
                // categories.
                if (categoryPicker.SelectedIndex < 0)
                    return;
                // The key at the chosen position names the category, e.g. index 2 sends
                // categories[2].Key.
                string response = await DependencyService.Get<CommonFunctionInterface>().CallWebService(ControllerUtil.SERVICE_GET, null, Settings.SessionBaseURI, ControllerUtil.getEqListURL(categories[categoryPicker.SelectedIndex].Key), this);
                if (JsonConvert.DeserializeObject<clsResponse>(response).IsGood)
                {
                    List<clsDataRow> equipment = JObject.Parse(response)["Result"].ToObject<List<clsDataRow>>();
                    // E.g. Caption "Forklift 3" with summary Status/Idle and an empty caption with
                    // "Bay 2" gives "Forklift 3\r\nStatus: Idle\r\nBay 2". A null Summary throws
                    // and reaches the catch.
                    equipmentList.ItemsSource = equipment.Select(row => string.Join("\r\n", new[] { row.Caption }.Concat(row.Summary.Select(s => string.IsNullOrEmpty(s.Caption) ? s.Value : s.Caption + ": " + s.Value)))).ToList();
                }
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }
    }
}
