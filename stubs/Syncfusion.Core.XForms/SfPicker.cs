// Stands in for Syncfusion's SfPicker and its SelectionChangedEventArgs (Syncfusion.SfPicker.XForms): a picker of one item per column.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Xamarin.Forms;

namespace Syncfusion.SfPicker.XForms
{
    public enum PickerMode { Default, Dialog }

    public class SelectionChangedEventArgs : EventArgs
    {
        public object OldValue { get; internal set; }
        public object NewValue { get; internal set; }
    }

    public class SfPicker : View
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(object), typeof(SfPicker), null);
        public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(SfPicker), null, BindingMode.TwoWay);
        public static readonly BindableProperty IsOpenProperty = BindableProperty.Create(nameof(IsOpen), typeof(bool), typeof(SfPicker), false, BindingMode.TwoWay);
        public static readonly BindableProperty PickerModeProperty = BindableProperty.Create(nameof(PickerMode), typeof(PickerMode), typeof(SfPicker), PickerMode.Default);

        /// <summary>
        /// Only OkButtonClicked is raised here, unlike Syncfusion's picker, which also raises
        /// SelectionChanged as the user moves a column, an event this stub lacks.
        /// </summary>
        public event EventHandler<SelectionChangedEventArgs> OkButtonClicked;

        public object ItemsSource { get => GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        public object SelectedItem { get => GetValue(SelectedItemProperty); set => SetValue(SelectedItemProperty, value); }
        public bool IsOpen { get => (bool)GetValue(IsOpenProperty); set => SetValue(IsOpenProperty, value); }
        public PickerMode PickerMode { get => (PickerMode)GetValue(PickerModeProperty); set => SetValue(PickerModeProperty, value); }

        /// <summary>The user picks one item per column (value split on spaces) and taps OK.</summary>
        internal void Pick(string value)
        {
            var parts = value.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            var columns = (ItemsSource as IEnumerable)?.Cast<object>().ToList();
            var chosen = new ObservableCollection<object>();
            for (int i = 0; i < parts.Length; i++)
            {
                if (columns != null && i < columns.Count && columns[i] is IEnumerable column && !(columns[i] is string))
                {
                    var item = column.Cast<object>().FirstOrDefault(x => x?.ToString() == parts[i]);
                    if (item == null) throw new ArgumentException("column " + (i + 1) + " has no " + parts[i]);
                    chosen.Add(item);
                }
                else chosen.Add(parts[i]);
            }
            var old = SelectedItem;
            SelectedItem = chosen;
            var args = new SelectionChangedEventArgs { OldValue = old, NewValue = chosen };
            OkButtonClicked?.Invoke(this, args);
            IsOpen = false;
        }

        internal string Describe()
        {
            var items = SelectedItem is IEnumerable e && !(SelectedItem is string) ? e.Cast<object>() : new[] { SelectedItem };
            return string.Join(" ", items.Where(x => x != null)) + (IsOpen ? " (open)" : "");
        }
    }
}
