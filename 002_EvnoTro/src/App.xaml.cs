using System;
using System.IO;
using EvnoTro.Droid;
using Xamarin.Forms;

namespace EvnoTro
{
    public partial class App : Application
    {
        /// <summary>
        /// The local cache, in the phone's storage.
        /// </summary>
        public static AppDatabase Database { get; private set; }

        /// <summary>
        /// Screen width in device-independent units; set by the platform at start.
        /// </summary>
        public static double DisplayScreenWidth { get; set; }

        public App()
        {
            InitializeComponent();
            Database = new AppDatabase(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "EvnoTro.db3"));
            MainPage = new NavigationPage(new NewMainMenuAndroid());
        }
    }
}
