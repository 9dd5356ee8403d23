/*
 * Builds an observable collection of VAS charge items from VAS models, copying code, description,
 * unit, quantity and selection into one item per model.
 */
using EvnoTro.Models.Warehouse;
using EvnoTro.Models;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace EvnoTro
{
    public class VASListViewModel : PropertyChange
    {
        /// <summary>
        /// Static and shared by all instances, so each new view model replaces the list that
        /// earlier instances and VASList expose.
        /// </summary>
        public static ObservableCollection<VASChargeListItem> vasList;

        public ObservableCollection<VASChargeListItem> VAS
        {
            get
            {
                return vasList;
            }
            set
            {
                SetProperty(ref vasList, value);
            }
        }

        public VASListViewModel(List<clsVasModel> listItems)
        {
            VAS = new ObservableCollection<VASChargeListItem>();

            foreach (var item in listItems)            
                VAS.Add(AddNew(item.ChargeCode, item.Description, item.Uom,item.Qty,item.IsSelected));

        }
        public static ObservableCollection<VASChargeListItem> VASList => vasList;

        VASChargeListItem AddNew(string chargeCode, string description, string uom,int qty, bool isSelected)
        {
            return new VASChargeListItem(chargeCode, description, uom,qty,isSelected);
        }
    }
}
