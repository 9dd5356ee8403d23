/*
 * Bindable value-added charge row with a code, description, unit, quantity and selected flag. Each
 * setter goes through SetProperty of PropertyChange, so bound views see quantity and selection
 * edits. Unlike ChargeListItem, selection here has no side effects on other properties.
 */
namespace EvnoTro.Models
{
    public class VASChargeListItem : PropertyChange
    {
        string chargeCode;
        string description;
        string uom;
        int qty;
        bool isSelected;
        public string ChargeCode
        {
            get { return chargeCode; }
            set { SetProperty(ref chargeCode, value); }
        }

        public string Description
        {
            get { return description; }
            set { SetProperty(ref description, value); }
        }

        public string Uom
        {
            get { return uom; }
            set { SetProperty(ref uom, value); }
        }

        /// <summary>
        /// The quantity is a whole number; no range is enforced here, so zero or negative values
        /// are stored as given.
        /// </summary>
        public int Qty
        {
            get { return qty; }
            set { SetProperty(ref qty, value); }
        }

        public bool IsSelected
        {
            get { return isSelected; }
            set { SetProperty(ref isSelected, value); }
        }

        /// <summary>
        /// The constructor assigns through the properties, not the fields, so each initial value
        /// passes through SetProperty just as later edits do.
        /// </summary>
        public VASChargeListItem(string chargeCode, string description, string uom, int qty, bool isSelected)
        {
            ChargeCode = chargeCode;
            Description = description;
            Uom = uom;
            Qty = qty;
            IsSelected = isSelected;
        }
    }
}
