/*
 * Shows a day's run sheet inside the middle child of a carousel page. It fetches the jobs for a
 * date from a web service, turns each job's caption/value pairs into a text summary, and lists
 * them with a search filter and a barcode scanner that fills the filter. GetRunSheetData always
 * moves the carousel back to its middle child. When that changes the page, OnCurrentPageChanged
 * calls CreatePage, which rebuilds the controls and replaces the control fields before the fetch
 * resumes after its await, so the results land in the new controls. Swiping to the first or last
 * child fetches the previous or next day, and the date picker, its arrow icons and pulling down
 * the list also start fetches. RunSheetClass holds one row, and RunSheetRepository fills a
 * collection with fixed sample rows.
 */
using EvnoTro.Models;
using EvnoTro.Ultis;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using Syncfusion.ListView.XForms;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using EvnoTro.Utils;

namespace EvnoTro
{
    public partial class RunSheet2 : CarouselPage
    {
        /// <summary>
        /// Every CreatePage call reassigns these control fields, so code that runs after an await
        /// reaches the controls of the latest layout rather than the ones present when it started.
        /// </summary>
        DatePicker datePicker;
        Image previous_icon;
        Image next_icon;
        Image noDataFound;
        Image barcode;
        ActivityIndicator activityIndicator;
        ListView runSheetListView;
        StackLayout searchBarAndBarCodeStackLayout;
        SearchBar searchBar;
        Syncfusion.SfPullToRefresh.XForms.SfPullToRefresh pullToRefresh;
        /// <summary>
        /// Menu entry the page was opened for. Its Id selects which local database records are
        /// deleted on each good fetch, and its Id and Name are copied into each ListItems built
        /// from a job.
        /// </summary>
        ListItems runSheetItem = new ListItems();
        /// <summary>
        /// Rows of the last fetch and the list's ItemsSource. They are cleared at the start of
        /// every fetch.
        /// </summary>
        ObservableCollection<RunSheetClass> runSheet = new ObservableCollection<RunSheetClass>();
        /// <summary>
        /// After a fetch that returns rows, this refers to the same collection as runSheet, not a
        /// copy. It is restored as ItemsSource when the search text is emptied.
        /// </summary>
        ObservableCollection<RunSheetClass> foundRunSheet = new ObservableCollection<RunSheetClass>();
        ObservableCollection<RunSheetClass> filteredRunSheet = new ObservableCollection<RunSheetClass>();
        /// <summary>
        /// True only until the first GetRunSheetData call. While it is true, OnCurrentPageChanged
        /// ignores page changes.
        /// </summary>
        bool firstLoad = true;
        string attachmentAction = "";
        string jobID = "";
        /// <summary>
        /// Day chosen by the last swipe. Once a swipe sets changePage it stays true, so every later
        /// CreatePage shows currentDate instead of today.
        /// </summary>
        DateTime currentDate;
        bool changePage = false;
        long attachmentEventRecordID;

        /// <summary>
        /// Builds the title bar and the middle page's controls, then starts the fetch for today
        /// without awaiting it. Every fetch in this class uses a date string of four-digit year,
        /// two-digit month and two-digit day separated by spaces.
        /// </summary>
        public RunSheet2(ListItems item)
        {
            InitializeComponent();
            runSheetItem = item;
            // Two-line title: the fixed page name above Settings.SubTitle.
            StackLayout titleStackLayout = new StackLayout
            {
            };
            Label label = new Label
            {
                Text = "Run Sheet",
                TextColor = Color.White,
                FontSize = 15,
            };
            Label label2 = new Label
            {
                Text = Settings.SubTitle,
                TextColor = Color.White,
                FontSize = 10,
            };
            titleStackLayout.Children.Add(label);
            titleStackLayout.Children.Add(label2);
            NavigationPage.SetTitleView(this, titleStackLayout);
            CreatePage();
            GetRunSheetData(DateTime.Now.ToString("yyyy MM dd"));
        }

        void CreatePage()
        {
            StackLayout mainLayout = new StackLayout { Padding = new Thickness(10) };
            mainLayout.Children.Clear();
            noDataFound = new Image { Source = "nodatafound.png", HorizontalOptions = LayoutOptions.FillAndExpand, IsVisible = false };
            // The indicator starts running and visible; GetRunSheetData hides it once a list has
            // arrived.
            activityIndicator = new ActivityIndicator { IsRunning = true, IsVisible = true };
            StackLayout datePickerStackLayout = new StackLayout { Spacing = 15, Orientation = StackOrientation.Horizontal, Padding = new Thickness(15, 0, 15, 0) };
            Label label = new Label { Text = "Date", FontSize = 20, FontAttributes = FontAttributes.Bold, VerticalOptions = LayoutOptions.Center };
            datePicker = new DatePicker { BackgroundColor = Color.LightYellow, HorizontalOptions = LayoutOptions.FillAndExpand, Scale = 1 };
            StackLayout previousOrNextIconStackLayout = new StackLayout { Orientation = StackOrientation.Horizontal, Spacing = 5 };
            previous_icon = new Image
            {
                Source = "angleLeft.png",
                WidthRequest = 40,
                HeightRequest = 40
            };
            TapGestureRecognizer previousTapGestureRecognizer = new TapGestureRecognizer();
            previousTapGestureRecognizer.Tapped += PreviousDate;
            previous_icon.GestureRecognizers.Add(previousTapGestureRecognizer);
            next_icon = new Image
            {
                Source = "angleRight.png",
                WidthRequest = 40,
                HeightRequest = 40
            };
            TapGestureRecognizer nextTapGestureRecognizer = new TapGestureRecognizer();
            nextTapGestureRecognizer.Tapped += NextDate;
            next_icon.GestureRecognizers.Add(nextTapGestureRecognizer);
            searchBarAndBarCodeStackLayout = new StackLayout { Margin = new Thickness(0), Orientation = StackOrientation.Horizontal };
            searchBar = new SearchBar
            {
                IsVisible = true,
                Placeholder = "Search here to filter",
                CancelButtonColor = Color.Red,
                HeightRequest = 50,
                WidthRequest = 260,
                BackgroundColor = Color.White,
                TextColor = Color.Black,
                PlaceholderColor = Color.Black
            };
            searchBar.TextChanged += OnFilterTextChanged;
            barcode = new Image
            {
                Source = "barCode.png",
                HeightRequest = 35,
                WidthRequest = 35,
                VerticalOptions = LayoutOptions.Center,
            };
            TapGestureRecognizer barcodeTapGestureRecognizer = new TapGestureRecognizer();
            barcodeTapGestureRecognizer.Tapped += ScanBarCode;
            barcode.GestureRecognizers.Add(barcodeTapGestureRecognizer);
            searchBarAndBarCodeStackLayout.Children.Add(searchBar);
            searchBarAndBarCodeStackLayout.Children.Add(barcode);
            previousOrNextIconStackLayout.Children.Add(previous_icon);
            previousOrNextIconStackLayout.Children.Add(next_icon);
            datePickerStackLayout.Children.Add(label);
            datePickerStackLayout.Children.Add(datePicker);
            datePickerStackLayout.Children.Add(previousOrNextIconStackLayout);
            pullToRefresh = new Syncfusion.SfPullToRefresh.XForms.SfPullToRefresh()
            {
                TransitionMode = Syncfusion.SfPullToRefresh.XForms.TransitionType.Push,
                IsRefreshing = true,
            };
            pullToRefresh.Refreshing += PullToRefresh_Refreshing;
            pullToRefresh.StartRefreshing();
            // The list stays hidden until a fetch returns at least one row.
            runSheetListView = new ListView
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                IsVisible = false,
                SeparatorColor = Color.White,
                HasUnevenRows = true,
                IsPullToRefreshEnabled = true,
                BackgroundColor = Color.White
            };
            runSheetListView.ItemTapped += RunSheetListView_ItemTapped;
            runSheetListView.Refreshing += RunSheetListView_Refreshing;
            mainLayout.Children.Add(datePickerStackLayout);
            mainLayout.Children.Add(searchBarAndBarCodeStackLayout);
            mainLayout.Children.Add(runSheetListView);
            mainLayout.Children.Add(noDataFound);
            mainLayout.Children.Add(activityIndicator);
            // Replaces the content of whichever child is current at the time of the call, dropping
            // the previous layout from view.
            CurrentPage.Content = mainLayout;
            // DateSelected is attached only after Date is assigned, so showing the day that the
            // caller is already fetching starts no second fetch.
            if (changePage)
            {
                datePicker.Date = currentDate;
            }
            else
            {
                datePicker.Date = DateTime.Now;
            }
            datePicker.DateSelected += DatePicker_DateSelected;
        }

        /// <summary>
        /// Handles swipes. Example: with the picker on day D, swiping to child 0 sets currentDate
        /// to D minus one day and fetches it. The fetch sets CurrentPage back to child 1, which
        /// re-enters this method with index 1 and rebuilds the layout showing currentDate. Any
        /// other index, including 1, only rebuilds.
        /// </summary>
        protected override void OnCurrentPageChanged()
        {
            base.OnCurrentPageChanged();

            var pageIndex = Children.IndexOf(CurrentPage);

            if (!firstLoad)
            {
                if (pageIndex == 0)
                {
                    // The date is read from the picker before the rebuild, so each swipe moves one
                    // day from the date that is shown.
                    currentDate = datePicker.Date.AddDays(-1);
                    changePage = true;
                    GetRunSheetData(currentDate.ToString("yyyy MM dd"));
                    return;
                }

                if (pageIndex == 2)
                {
                    currentDate = datePicker.Date.AddDays(1);
                    changePage = true;
                    GetRunSheetData(currentDate.ToString("yyyy MM dd"));
                    return;
                }

                CreatePage();
            }
        }

        /// <summary>
        /// GetRunSheetData returns at its first await, so the list's refresh spinner is cleared
        /// before the new data arrives.
        /// </summary>
        private void RunSheetListView_Refreshing(object sender, EventArgs e)
        {
            GetRunSheetData(datePicker.Date.ToString("yyyy MM dd"));
            runSheetListView.IsRefreshing = false;
        }

        /// <summary>
        /// Only rows with a non-empty Action and a nonzero EventRecordID open the photo page. An
        /// Action of "0" is non-empty and passes this test.
        /// </summary>
        private async void RunSheetListView_ItemTapped(object sender, Xamarin.Forms.ItemTappedEventArgs e)
        {
            RunSheetClass item = e.Item as RunSheetClass;

            if (!String.IsNullOrEmpty(item.Action) && item.EventRecordID != 0)
            {
                await Navigation.PushAsync(new RunSheetPhotoOnly(item.ID, item.Summary, item.EventRecordID));
            }
        }

        /// <summary>
        /// Waits two seconds, shows an alert without awaiting it, then clears the refreshing flag,
        /// so the flag is cleared while the alert may still be open.
        /// </summary>
        private async void PullToRefresh_Refreshing(object sender, EventArgs e)
        {
            pullToRefresh.IsRefreshing = true;
            await Task.Delay(2000);
            DisplayAlert("Info", "List View is refreshing....", "OK");
            pullToRefresh.IsRefreshing = false;
        }

        /// <summary>
        /// Fetches and shows the run sheet for date. Everything before the first await runs
        /// synchronously in the caller: showing the spinner, moving to the middle child (which may
        /// rebuild the layout through OnCurrentPageChanged), and emptying runSheet, so the old rows
        /// vanish at once. The list, the search row and the empty-state image change only when the
        /// response is good and Result is a non-null list.
        /// </summary>
        async void GetRunSheetData(string date)
        {
            activityIndicator.IsRunning = true;
            activityIndicator.IsVisible = true;
            // Cleared before the page change below so that OnCurrentPageChanged handles that
            // change.
            firstLoad = false;
            CurrentPage = Children[1];

            runSheet.Clear();
            List<clsHaulageModel> haulageList = new List<clsHaulageModel>();
            List<ListItems> items = new List<ListItems>();
            List<string> summaryInList = new List<string>();
            ObservableCollection<ListItems> displayItems = new ObservableCollection<ListItems>();
            String summary = "";
            int count = 0;
            string result = "";
            // Settings.App decides which history URL is called; both URLs receive the same date
            // string.
            if (Settings.App.Contains("Haulage"))
            {
                result = await DependencyService.Get<CommonFunctionInterface>().CallWebService(ControllerUtil.SERVICE_GET, null, Settings.SessionBaseURI, ControllerUtil.getDownloadHaulageHistoryURL(date), this);
            }
            else
            {
                result = await DependencyService.Get<CommonFunctionInterface>().CallWebService(ControllerUtil.SERVICE_GET, null, Settings.SessionBaseURI, ControllerUtil.getDownloadTruckingHistoryURL(date), this);
            }
            // The response text is read twice: once as clsResponse for IsGood, and once as a
            // JObject for its Result array.
            clsResponse response = JsonConvert.DeserializeObject<clsResponse>(result);
            if(response.IsGood)
            {
                haulageList = JObject.Parse(result)["Result"].ToObject<List<clsHaulageModel>>();
                // Local records for this menu entry are deleted after any good response, before
                // the result is checked for null or empty.
                App.Database.deleteRecords(runSheetItem.Id);
                App.Database.deleteRecordSummary(runSheetItem.Id);
                if (haulageList != null)
                {
                    if (haulageList.Count > 0)
                    {
                        foreach (clsHaulageModel haulage in haulageList)
                        {
                            ListItems list = new ListItems();
                            list.Id = haulage.Id;
                            list.Background = haulage.BackColor;
                            list.Category = runSheetItem.Id;
                            list.Name = runSheetItem.Name;
                            list.TruckId = haulage.TruckId;
                            list.ReqSign = haulage.ReqSign;
                            list.Latitude = haulage.Latitude;
                            list.Longitude = haulage.Longitude;
                            list.TelNo = haulage.TelNo;
                            list.EventRecordId = haulage.EventRecordId;
                            list.TrailerId = haulage.TrailerId;
                            list.ContainerNo = haulage.ContainerNo;
                            list.MaxGrossWeight = haulage.MaxGrossWeight;
                            list.TareWeight = haulage.TareWeight;
                            list.CollectSeal = haulage.CollectSeal;
                            list.SealNo = haulage.SealNo;
                            list.ActionId = haulage.ActionId.ToString();
                            list.ActionMessage = haulage.ActionMessage;
                            list.Title = haulage.Title;
                            list.SealMode = haulage.SealMode;
                            list.Action = haulage.Action;

                            // Example: captions Truck and Job with values T1 and J9 give "Truck :
                            // T1\nJob :  J9". The counter detects the last pair, so no trailing
                            // newline is added.
                            foreach (clsCaptionValue summaries in haulage.Summary)
                            {
                                count += 1;
                                if (count == haulage.Summary.Count)
                                {
                                    summary += summaries.Caption + " :  " + summaries.Value;
                                }
                                else
                                {
                                    summary += summaries.Caption + " :  " + summaries.Value + "\n";
                                }
                                summaryInList.Add(summaries.Caption + " :  " + summaries.Value);
                            }
                            // Only an Action of exactly "" or "0" leaves AttachmentIcon null; any
                            // other value, including null, shows the attachment icon. The
                            // file-name string converts implicitly to an ImageSource.
                            if (haulage.Action == "")
                            {
                                runSheet.Add(new RunSheetClass { ID = haulage.Id, Action = haulage.Action, EventRecordID = haulage.EventRecordId, Summary = summary });
                            }
                            else if (haulage.Action == "0")
                            {
                                runSheet.Add(new RunSheetClass { ID = haulage.Id, Action = haulage.Action, EventRecordID = haulage.EventRecordId, Summary = summary });
                            }
                            else
                            {
                                runSheet.Add(new RunSheetClass { ID = haulage.Id, Action = haulage.Action, EventRecordID = haulage.EventRecordId, Summary = summary, AttachmentIcon = "runSheetAttachment.png" });

                            }

                            // Reset for each job so every summary holds only that job's pairs.
                            summary = "";
                            count = 0;
                        }
                        // ItemsSource and ItemTemplate are set again on every non-empty fetch. The
                        // template binds Summary and AttachmentIcon by name to RunSheetClass
                        // properties.
                        runSheetListView.ItemsSource = runSheet;
                        runSheetListView.ItemTemplate = new DataTemplate(() =>
                        {
                            StackLayout mainStackLayout = new StackLayout();
                            Frame frame = new Frame
                            {
                                HasShadow = true,
                                BackgroundColor = Color.White,
                                Margin = 5,
                            };
                            StackLayout layout = new StackLayout { Orientation = StackOrientation.Horizontal };

                            Label driverLabel = new Label { FontAttributes = FontAttributes.Bold, HorizontalOptions = LayoutOptions.FillAndExpand };
                            driverLabel.SetBinding(Label.TextProperty, new Binding("Summary"));
                            Image image = new Image { HeightRequest = 40, WidthRequest = 40, HorizontalOptions = LayoutOptions.End, VerticalOptions = LayoutOptions.End };
                            image.SetBinding(Image.SourceProperty, "AttachmentIcon", BindingMode.Default);

                            layout.Children.Add(driverLabel);
                            layout.Children.Add(image);
                            frame.Content = layout;
                            mainStackLayout.Children.Add(frame);
                            return new ViewCell
                            {
                                View = frame
                            };
                        });
                        runSheetListView.IsVisible = true; searchBarAndBarCodeStackLayout.IsVisible = true; noDataFound.IsVisible = false;
                        // Because this is a shared reference, the next fetch's runSheet.Clear also
                        // empties foundRunSheet.
                        foundRunSheet = runSheet;
                    }
                    else
                    {
                        // An empty result hides the list and the search row and shows the no-data
                        // image.
                        runSheetListView.IsVisible = false; searchBarAndBarCodeStackLayout.IsVisible = false; noDataFound.IsVisible = true;
                    }
                    activityIndicator.IsRunning = false;
                    activityIndicator.IsVisible = false;
                }
            }
        }
   
        /// <summary>
        /// Applies the same rule as RunSheetListView_ItemTapped for Syncfusion's list view, which
        /// passes the tapped row as ItemData.
        /// </summary>
        private async void Handle_ItemTapped(object sender, Syncfusion.ListView.XForms.ItemTappedEventArgs e)
        {
            RunSheetClass item = e.ItemData as RunSheetClass;

            if (!String.IsNullOrEmpty(item.Action) && item.EventRecordID != 0)
            {
                await Navigation.PushAsync(new RunSheetPhotoOnly(item.ID, item.Summary, item.EventRecordID));
            }
        }
        private void ImageButton_Clicked(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Raised by the picker itself and also by PreviousDate and NextDate, which change its
        /// Date.
        /// </summary>
        void DatePicker_DateSelected(object sender, DateChangedEventArgs e)
        {
            String date = e.NewDate.ToString("yyyy MM dd");
            GetRunSheetData(date);
        }

        /// <summary>
        /// Moves the picker one day back; the fetch then runs through DatePicker_DateSelected.
        /// </summary>
        void PreviousDate(object sender, EventArgs e)
        {
            datePicker.Date = datePicker.Date.AddDays(-1);
        }

        void NextDate(object sender, EventArgs e)
        {
            datePicker.Date = datePicker.Date.AddDays(1);
        }

        /// <summary>
        /// Assigning the upper-cased text raises TextChanged again. In that nested call the text is
        /// already upper-case, so the assignment changes nothing and no further event follows. The
        /// filter always searches runSheet, the rows of the last fetch. Example: the key J9 matches
        /// a row whose summary contains "Job :  J9".
        /// </summary>
        async void OnFilterTextChanged(object sender, TextChangedEventArgs e)
        {
            searchBar.Text = searchBar.Text.ToUpper();
            string searchKey = e.NewTextValue.ToUpper();

            if (String.IsNullOrEmpty(searchKey))
            {
                runSheetListView.ItemsSource = foundRunSheet;
            }
            else
            {
                // The key is upper-cased, so the summary is compared upper-cased too and any case
                // in a summary can match.
                runSheetListView.ItemsSource = new ObservableCollection<RunSheetClass>(runSheet.Where(x => x.Summary.ToUpper().Contains(searchKey)).ToList());
            }
        }

        /// <summary>
        /// Requests camera access and then checks it. The check task is read through Result, which
        /// blocks until it completes. If the status is not granted, nothing else happens.
        /// Exceptions thrown in this method are caught and ignored.
        /// </summary>
        async void ScanBarCode(object sender, EventArgs e)
        {
            try
            {
                await CrossPermissions.Current.RequestPermissionsAsync(Permission.Camera);
                var status = CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Camera);
                if (status.Result != PermissionStatus.Granted)
                {
                    return;
                }

                ZXing.Net.Mobile.Forms.ZXingScannerPage scanPage = new ZXing.Net.Mobile.Forms.ZXingScannerPage();
                // Navigate to our scanner page
                await Navigation.PushAsync(scanPage);

                scanPage.OnScanResult += (result) =>
                {
                    // Analysis stops at the first result, so a code still in view is not read
                    // again and the page is popped once.
                    scanPage.IsAnalyzing = false;
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        // Pop the page and show the result
                        Navigation.PopAsync();
                        // Setting the text runs OnFilterTextChanged, which upper-cases the scanned
                        // value and filters the list by it.
                        searchBar.Text = result.Text;
                    });
                };
            }
            catch (Exception)
            {
            }
        }            
    }

    /// <summary>
    /// One row of the run sheet list. Its properties raise no change notification, so changing a
    /// property after the row is shown does not update its cell.
    /// </summary>
    public class RunSheetClass
    {
        string id;
        string summary;
        string action;
        long eventRecordID;
        ImageSource imageSource;

        public RunSheetClass()
        {
        }

        public string ID
        {
            set { id = value; }
            get
            {
                return id;
            }
        }

        public string Action
        {
            set { action = value; }
            get
            {
                return action;
            }
        }

        public string Summary
        {
            set { summary = value; }
            get
            {
                return summary;
            }
        }

        public long EventRecordID
        {
            set { eventRecordID = value; }
            get
            {
                return eventRecordID;
            }
        }

        public ImageSource AttachmentIcon
        {
           set { imageSource = value; }
           get 
           {
               return imageSource;
           }
        }
    }

    /// <summary>
    /// Holds a run sheet collection. RunSheetInfo is null until GenerateBookInfo runs or a
    /// collection is assigned.
    /// </summary>
    public class RunSheetRepository
    {
        ObservableCollection<RunSheetClass> runSheet;
        public ObservableCollection<RunSheetClass> RunSheetInfo
        {
            get { return runSheet; }
            set { runSheet = value; }
        }
        public RunSheetRepository()
        {

        }
        /// <summary>
        /// Replaces the collection with five fixed rows that set only ID and Summary. Action is
        /// therefore null and EventRecordID is 0, so the page's tap rule would not open the photo
        /// page for them.
        /// </summary>
        internal void GenerateBookInfo()
        {
            runSheet = new ObservableCollection<RunSheetClass>();
            runSheet.Add(new RunSheetClass
            {
                ID = "Object-Oriented Programming in C#",
                Summary = "Object-oriented programming is "
                    + "a programming paradigm based on "
                    + "the concept of objects"
            });
            runSheet.Add(new RunSheetClass
            {
                ID = "C# Code Contracts",
                Summary = "Code Contracts provide a way "
                    + "to convey code assumptions"
            });
            runSheet.Add(new RunSheetClass
            {
                ID = "Machine Learning Using C#",
                Summary = "You’ll learn several different "
                    + "approaches to applying machine learning"
            });
            runSheet.Add(new RunSheetClass
            {
                ID = "Neural Networks Using C#",
                Summary = "Neural networks are an exciting "
                    + "field of software development"
            });
            runSheet.Add(new RunSheetClass
            {
                ID = "Visual Studio Code",
                Summary = "It is a powerful tool for editing "
                    + "code and serves for end-to-end programming"
            });
        }
    }
}
