/*
 * Shows one attachment loaded from a web service each time the page appears. The constructor sets
 * the title and stores the record id, and OnAppearing then requests that record's file content.
 * The JSON reply is read twice: once for the status flag and once to turn its Result into a file
 * object. The content bytes go to the image view or to the PDF viewer grid, depending on the file
 * name.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using Xamarin.Forms;

namespace EvnoTro.CommonScreen
{
	public partial class AttachmentViewer : ContentPage
	{
		public long recordId;

		public AttachmentViewer (string fileName, long recordId)
		{
			InitializeComponent();
			this.Title = fileName;
			this.recordId = recordId;
		}

		protected override async void OnAppearing()
		{
			try
			{
				// The raw JSON string is kept so that its Result member can be parsed again below
				// as a file object.
				var attachmentDetail = await DependencyService.Get<CommonFunctionInterface>().CallWebService(EvnoTro.Utils.ControllerUtil.SERVICE_GET, null,  EvnoTro.Ultis.Settings.SessionBaseURI, EvnoTro.Utils.ControllerUtil.getFilesContentURL(recordId.ToString()), this);
				var result = JsonConvert.DeserializeObject<EvnoTro.Models.clsResponse>(attachmentDetail);               

				if (result.IsGood)
				{					
					if (result.Result != null)
					{
						var fileObject = (JObject.Parse(attachmentDetail)["Result"]).ToObject<EvnoTro.Models.clsFileObject>();

						// The viewer is chosen by substring anywhere in the name, in any case, with
						// png, jpg and jpeg tested before pdf.
						string fileName = fileObject.FileName.ToLower();
						if (fileName.Contains("png") || fileName.Contains("jpg") || fileName.Contains("jpeg"))
						{
							img.IsVisible = true;
							// The factory builds a fresh MemoryStream over the same byte array
							// each time the image source asks for a stream.
							img.Source = ImageSource.FromStream(() =>
							{
								return new MemoryStream(fileObject.Content);
							});
						}
						else if (fileName.Contains("pdf"))
						{
							MemoryStream stream = new MemoryStream(fileObject.Content);
							pdfViewGrid.IsVisible = true;
       
                            //Load the PDF document.
                            pdfViewerControl.LoadDocument(stream);
						}
						else
						{
							await DisplayAlert("Error", "Invalid file", "OK");
						}
					}

				}
				// This is reached only without an exception, so after an error the loading
				// indicator stays visible. When IsGood is false it is hidden with no message
				// shown.
				loading.IsVisible = false;
			}
			catch (Exception ex)
			{
				await DisplayAlert(ex.GetType().ToString(), ex.Message, "OK");
			}
		}
	}
}
