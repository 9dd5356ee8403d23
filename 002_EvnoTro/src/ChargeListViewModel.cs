/*
 * Builds an observable collection of charge list items from charge code models, one item per
 * model, so a view can bind to it through an instance while other code reads it statically through
 * ChargedList. Each constructor call replaces the shared collection, so all instances see the list
 * from the latest construction.
 */
using EvnoTro.Models;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace EvnoTro
{
    public class ChargeListViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Static, so one collection is shared by every instance; the Charge setter writes here
        /// directly and raises no change notification.
        /// </summary>
        public static ObservableCollection<ChargeListItem> chargeList;

        public event PropertyChangedEventHandler PropertyChanged;
        void OnPropertyChanged([CallerMemberName] string name = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));            
        }
        public ObservableCollection<ChargeListItem> Charge
        {
            get
            {
                return chargeList;
            }
            set
            {
                chargeList = value;
            }           
        }

        public ChargeListViewModel(List<ChargeCodeListModel> listItems)
        {
            // Assigns a fresh collection before filling it; an empty input leaves it empty, and a
            // null input throws in the foreach.
            Charge = new ObservableCollection<ChargeListItem>();

            foreach (var item in listItems)            
                Charge.Add(AddNew(item.ChargeCode, item.Description, item.Remark, item.Status, item.IsSelected, item.IsEnabled, item.ShowApproved, item.ShowEditor, item.IsReadOnly, item.ShowAmount, item.IsSelectedByDefault, item.RecordId, item.Amount));

        }
        public static ObservableCollection<ChargeListItem> ChargedList => chargeList;

        ChargeListItem AddNew(string chargeCode,string description, string remark, string status,bool isSelected, bool isEnabled,bool showApproved, bool showEditor, bool isReadOnly, bool showAmount, bool isSelectedByDefault, long recordId,double amount)
        {          
            return new ChargeListItem(chargeCode, description, remark, status, isSelected, isEnabled, showApproved, showEditor, isReadOnly, showAmount, isSelectedByDefault, recordId, amount);
        }
    }
}
