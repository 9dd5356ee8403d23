/*
 * Draws the yard map from the server each time the page appears. Each block becomes one label,
 * placed at the position and size the server gives, using the server's colours and font where set
 * and fixed defaults otherwise.
 */
using System;
using System.Collections.Generic;
using EvnoTro.Models;
using EvnoTro.Ultis;
using EvnoTro.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xamarin.Forms;

namespace EvnoTro.Yard
{
    /// <summary>
    /// The yard map: each block drawn where the server places it, with its utilisation.
    /// </summary>
    public partial class YardBlockZones : ContentPage
    {
        public YardBlockZones()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            GetBlocks();
        }

        async void GetBlocks()
        {
            // The spinner is hidden after the try/catch, so it goes away on failure too.
            loading.IsVisible = true;
            try
            {
                string response = await DependencyService.Get<CommonFunctionInterface>().CallWebService(ControllerUtil.SERVICE_GET, null, Settings.SessionBaseURI, ControllerUtil.getYardMapBlockURL(), this);
                if (JsonConvert.DeserializeObject<clsResponse>(response).IsGood)
                {
                    // The old map is cleared only after a good response; a failed call leaves it
                    // as it was.
                    yardMap.Children.Clear();
                    foreach (clsYardMapBlock block in JObject.Parse(response)["Result"].ToObject<List<clsYardMapBlock>>())
                    {
                        // Id "A1", ZoneCode "Z2" and Utilization 75 give "A1 (Z2)" over "75%". A
                        // FontSize of 0 or less falls back to 12, and VerticalText turns the label
                        // -90 degrees.
                        Label label = new Label
                        {
                            Text = block.Id + " (" + block.ZoneCode + ")\n" + block.Utilization + "%",
                            FontSize = block.FontSize > 0 ? block.FontSize : 12,
                            TextColor = string.IsNullOrEmpty(block.ForeColor) ? Color.Black : Color.FromHex(block.ForeColor),
                            BackgroundColor = string.IsNullOrEmpty(block.BackColor) ? Color.LightGray : Color.FromHex(block.BackColor),
                            HorizontalTextAlignment = TextAlignment.Center,
                            VerticalTextAlignment = TextAlignment.Center,
                            Rotation = block.VerticalText ? -90 : 0
                        };
                        // With no layout flags set, these bounds are absolute units within
                        // yardMap.
                        AbsoluteLayout.SetLayoutBounds(label, new Rectangle(block.LeftPos, block.TopPos, block.Width, block.Height));
                        yardMap.Children.Add(label);
                    }
                }
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
            loading.IsVisible = false;
        }
    }
}
