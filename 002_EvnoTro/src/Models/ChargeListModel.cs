/*
 * Two forms of the same charge row. ChargeListItem derives from PropertyChange and sets every
 * field through SetProperty, so bound views can see each change. Its selection setter also drives
 * editor visibility. ChargeCodeListModel has the same thirteen members as plain auto-properties,
 * with no change notification and no linked behaviour.
 */
namespace EvnoTro.Models
{
    /// <summary>
    /// Bindable charge row whose IsSelected setter also decides ShowEditor, with a one-time remark
    /// rule controlled by IsSelectedByDefault.
    /// </summary>
    public class ChargeListItem : PropertyChange
    {
        string chargeCode;
        string description;
        string remark;
        string status;
        bool isSelected;
        bool isEnabled;
        bool showApproved;
        bool showEditor;
        bool isReadOnly;
        long recordId;
        bool showAmount;
        double amount;
        bool isSelectedByDefault;

        public string ChargeCode
        {
            get { return chargeCode; }
            set
            {
                SetProperty(ref chargeCode, value);
            }
        }

        public string Description
        {
            get { return description; }
            set { SetProperty(ref description, value); }
        }

        public string Remark
        {
            get { return remark; }
            set { SetProperty(ref remark, value); }
        }

        public string Status
        {
            get { return status; }
            set { SetProperty(ref status, value); }
        }

        public bool IsSelected
        {
            get { return isSelected; }
            set
            {
                SetProperty(ref isSelected, value);
                // These two notifications are raised on every assignment, even when SetProperty
                // found no change. ShowEditor is announced here before the branches below assign
                // it.
                OnPropertyChanged("IsSelected");
                OnPropertyChanged("ShowEditor");
                // IsSelectedByDefault makes only the next selection change use the remark rule,
                // and the flag is then cleared. For example, with the flag true and Remark empty,
                // setting IsSelected true leaves ShowEditor false. Setting it true again shows the
                // editor, because the flag is now false.
                if (IsSelectedByDefault)
                {

                    if (IsSelected && !string.IsNullOrEmpty(Remark))
                    {
                        ShowEditor = true;
                    }
                    else
                    {
                        ShowEditor = false;
                    }
                    IsSelectedByDefault = false;
                }
                else
                {
                    if (IsSelected)
                    {
                        ShowEditor = true;
                    }
                    else
                    {
                        ShowEditor = false;
                    }
                }

            }
        }

        public bool IsEnabled
        {
            get { return isEnabled; }
            set { SetProperty(ref isEnabled, value); }
        }

        public bool ShowApproved
        {
            get { return showApproved; }
            set { SetProperty(ref showApproved, value); }
        }

        public bool ShowEditor
        {
            get { return showEditor; }
            set { SetProperty(ref showEditor, value); }
        }

        public bool IsReadOnly
        {
            get { return isReadOnly; }
            set { SetProperty(ref isReadOnly, value); }
        }

        public bool ShowAmount
        {
            get { return showAmount; }
            set { SetProperty(ref showAmount, value); }
        }

        public bool IsSelectedByDefault
        {
            get { return isSelectedByDefault; }
            set { SetProperty(ref isSelectedByDefault, value); }
        }

        public long RecordId
        {
            get { return recordId; }
            set { SetProperty(ref recordId, value); }
        }

        public double Amount
        {
            get { return amount; }
            set { SetProperty(ref amount, value); }
        }

        public ChargeListItem(string chargeCode, string description, string remark,
                              string status, bool isSelected, bool isEnabled, bool showApproved, bool showEditor,
            bool isReadOnly, bool showAmount, bool isSelectedByDefault, long recordId,
            double amount)
        {
            ChargeCode = chargeCode;
            Description = description;
            Remark = remark;
            Status = status;
            IsSelected = isSelected;
            IsEnabled = isEnabled;
            ShowApproved = showApproved;
            ShowEditor = showEditor;
            IsReadOnly = isReadOnly;
            ShowAmount = showAmount;
            // This is assigned after IsSelected, so the remark rule first applies to the next
            // selection change after construction, not to the constructor's own assignment.
            IsSelectedByDefault = isSelectedByDefault;
            RecordId = recordId;
            Amount = amount;
        }
    }

    /// <summary>
    /// Plain charge row with the same members as ChargeListItem: no notifications, and ShowEditor
    /// does not follow IsSelected.
    /// </summary>
    public class ChargeCodeListModel
    {
        public string ChargeCode { get; set; }

        public string Description { get; set; }

        public string Remark { get; set; }

        public string Status { get; set; }

        public bool IsSelected { get; set; }

        public bool IsEnabled { get; set; }

        public bool ShowApproved { get; set; }

        public bool ShowEditor { get; set; }

        public bool IsReadOnly { get; set; }

        public bool ShowAmount { get; set; }

        public bool IsSelectedByDefault { get; set; }

        public long RecordId { get; set; }

        public double Amount { get; set; }
    }
}
