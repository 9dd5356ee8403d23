using EvnoTro.Droid;
using EvnoTro.Models;
using EvnoTro.Ultis;
using EvnoTro.Utils;
using Xamarin.Forms;

namespace EvnoTro.TransportScreen
{
    /// <summary>
    /// The trucking job list: the list screen on the menu item's "Trucking/List" rows, which open
    /// NewJobDetails like the haulage job list. The master job list adds the "+" for a new master job.
    /// </summary>
    public class JobList : ListViewTemplateAndroid
    {
        public JobList(string action, string name) : base(new ListItems { Id = "JobList", Name = name, Action = action }, ControllerUtil.getTruckingListURL(action))
        {
            if (Settings.List == "MasterJobList")
                DependencyService.Get<CommonFunctionInterface>().CreateToolBarItem(this);
        }
    }
}
