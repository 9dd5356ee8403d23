using EvnoTro.Models;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace EvnoTro
{
    /// <summary>
    /// Check list items (Key = category, Value = name), all unticked. Like ChargeListViewModel, the
    /// collection is static: CheckedList is the one the last view model built.
    /// </summary>
    public class CheckListViewModel
    {
        public static ObservableCollection<CheckListItem> checkList;

        public ObservableCollection<CheckListItem> Check
        {
            get { return checkList; }
            set { checkList = value; }
        }

        public CheckListViewModel(List<clsKeyValue> listItems)
        {
            Check = new ObservableCollection<CheckListItem>();
            foreach (var item in listItems)
                Check.Add(new CheckListItem(item.Key, item.Value, false));
        }

        public static ObservableCollection<CheckListItem> CheckedList => checkList;
    }
}
