/*
 * Approves a purchase order with a signature and then uploads the job's record images. The
 * constructor loads the job details and fills the jobDetails layout with the PO header and text.
 * Handle_Clicked captures the signature and posts the approval. On success, it stores the
 * signature and passes the returned event record id to UploadImage. UploadImage posts each image,
 * marks the ones that succeed, confirms the approval and pops the page.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using PCLStorage;
using EvnoTro.Models;
using System.Net.Http;
using EvnoTro.Utils;
using Newtonsoft.Json;
using EvnoTro.Ultis;
using Newtonsoft.Json.Linq;
using SignaturePad.Forms;
using System.IO;

namespace EvnoTro.FleetScreen
{
    public partial class PurchaseOrder : ContentPage
    {
        ListItems clickedItem;
        readonly string jobID;
        readonly List<DetailItems> details;
        readonly string poNumber;

        /// <summary>
        /// items must hold at least one entry, and the job must have at least one detail row, or
        /// the indexing below throws. items[0].Value is used as the PO number in the title.
        /// </summary>
        public PurchaseOrder(string id, List<clsCaptionValue> items)
        {
            InitializeComponent();
            poNumber = items[0].Value;
            Title = "PO # " + poNumber;
            jobID = id;
            details = App.Database.GetDetailsAsync(id);
            // Carriage returns in the first detail's text become platform newlines, so its lines
            // break in the label.
            string temp = details[0].Value.Replace("\r", System.Environment.NewLine);

            // Blank labels before and after the content act as spacers in the layout.
            Label empty = new Label();
            jobDetails.Children.Add(empty);

            for (int i = 0; i < items.Count; i++)
            {
                Label headerlabel = new Label();

                // The first item is the PO header, shown bold without a caption. The others show
                // as "Caption : Value".
                if (i == 0)
                {
                    headerlabel.Text = items[i].Value;
                    headerlabel.FontAttributes = FontAttributes.Bold;
                }
                else
                {
                    headerlabel.Text = items[i].Caption + " : " + items[i].Value;
                }               
                jobDetails.Children.Add(headerlabel);
            }

            var jobCodeDetailLabel = new Label();
            jobCodeDetailLabel.Text = temp;

            var finish = new Label();
            jobDetails.Children.Add(jobCodeDetailLabel);
            jobDetails.Children.Add(finish);
        }

        /// <summary>
        /// Returns the text between the first strStart and the next strEnd after it, or "" when
        /// either marker is absent. For example, ("PO:123;x", "PO:", ";") gives start 3 and end 6,
        /// so it returns "123".
        /// </summary>
        public static String GetPONumber(string strSource, string strStart, string strEnd)
        {
            if (strSource.Contains(strStart) && strSource.Contains(strEnd))
            {
                int start, end;
                start = strSource.IndexOf(strStart, 0) + strStart.Length;
                end = strSource.IndexOf(strEnd, start);
                return strSource.Substring(start, end - start);
            }
            else
                return "";
        }

        async void Handle_Clicked(object sender, EventArgs e)
        {
            try
            {
                // The signature pad is rendered to a PNG stream with black strokes on white. A
                // null stream leads to the "please sign" alert.
                Stream signatureImage = await signature.GetImageStreamAsync(SignatureImageFormat.Png, Color.Black, Color.White, true, true);

                if (signatureImage != null)
                {
                    // The approval call goes first because its Result supplies the event record id
                    // that the image uploads attach to. If IsGood is false, no message is shown
                    // and nothing else happens.
                    string callApprovePOResp = await DependencyService.Get<CommonFunctionInterface>().CallWebService(ControllerUtil.SERVICE_SET, null, Settings.SessionBaseURI, ControllerUtil.getApprovePO(jobID), this);
                    var resultApprovePOObj = JsonConvert.DeserializeObject<clsResponse>(callApprovePOResp);
                    
                    if (resultApprovePOObj.IsGood == true)
                    {
                        var dataResult = JObject.Parse(callApprovePOResp)["Result"];
                        var eventRecordID = dataResult.ToString();

                        // The signature is stored before UploadImage runs, since UploadImage reads
                        // the job's images back from the database. UploadImage is not awaited, so
                        // this handler returns while uploads are still running, and UploadImage
                        // reports its own errors.
                        await DependencyService.Get<CommonFunctionInterface>().StoreSignature(jobID, signatureImage, this);
                        UploadImage(eventRecordID);
                    }                                                    
                }
                else
                {
                    await DisplayAlert("Error", "Please sign for the job.", "OK");
                }
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }

        public async void UploadImage(string eventRecordID)
        {
            try
            {
                // Images are fetched for this job with the false flag.
                var recordImages = App.Database.GetRecordImagesAsync(this.jobID, false);

                foreach (var recordImage in recordImages)
                {
                    clsFileObject mPhotoDetail = new clsFileObject();

                    // Signature records carry their bytes in imageData. Every other type is read
                    // from disk at photoFileLocation.
                    mPhotoDetail.Content = recordImage.type == "signature" ? recordImage.imageData : File.ReadAllBytes(recordImage.photoFileLocation);

                    mPhotoDetail.FileName = recordImage.photoFileName;
                    string response = await DependencyService.Get<CommonFunctionInterface>().CallWebService(ControllerUtil.SERVICE_SET, mPhotoDetail, Settings.SessionBaseURI, ControllerUtil.UploadImageURL(eventRecordID), this);

                    var responseObj = JsonConvert.DeserializeObject<clsResponse>(response);

                    // Only images the server accepts are marked Uploaded and saved back. Failed
                    // ones keep their previous state.
                    if (responseObj.IsGood == true)
                    {
                        recordImage.Uploaded = true;
                        App.Database.SaveRecordImageAsync(recordImage);
                    }
                }
                // The approval message and navigation happen after the loop whatever each upload
                // returned. An exception in any upload skips them and shows the error instead,
                // leaving the page open.
                await DisplayAlert("Info", this.poNumber + " is approved !", "OK");
                await Navigation.PopAsync();
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }
    }
}
