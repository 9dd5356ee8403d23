/*
 * Bindable checklist entry made of a category, a name and a selected flag. Each setter goes
 * through SetProperty of PropertyChange, so views bound to an item can follow selection toggles
 * and renames.
 */
namespace EvnoTro.Models
{
    public class CheckListItem : PropertyChange
    {
        string category;
        string name;
        bool isSelected;

        public string Category
        {
            get { return category; }
            set { SetProperty(ref category, value); }
        }

        public string Name
        {
            get { return name; }
            set
            {
                SetProperty(ref name, value);
            }
        }

        public bool IsSelected
        {
            get { return isSelected; }
            set
            {
                SetProperty(ref isSelected, value);
            }
        }

        /// <summary>
        /// The constructor assigns through the properties, so the initial values also pass through
        /// SetProperty.
        /// </summary>
        public CheckListItem(string category, string name, bool isSelected)
        {
            Category = category;
            Name = name;
            IsSelected = isSelected;
        }
    }
}
