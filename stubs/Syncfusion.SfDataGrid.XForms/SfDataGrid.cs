// Stands in for Syncfusion's SfDataGrid, its columns and event arguments (Syncfusion.SfDataGrid.XForms).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Syncfusion.Data;
using Xamarin.Forms;

[assembly: InternalsVisibleTo("Host")]

namespace Syncfusion.SfDataGrid.XForms
{
    public enum ColumnSizer { None, Star, Auto, LastColumnFill, SizeToHeader }

    public class GridColumn : BindableObject
    {
        public static readonly BindableProperty MappingNameProperty = BindableProperty.Create(nameof(MappingName), typeof(string), typeof(GridColumn), null);
        public static readonly BindableProperty HeaderTextProperty = BindableProperty.Create(nameof(HeaderText), typeof(string), typeof(GridColumn), null);
        public static readonly BindableProperty MinimumWidthProperty = BindableProperty.Create(nameof(MinimumWidth), typeof(double), typeof(GridColumn), double.NaN);
        public static readonly BindableProperty HeaderTemplateProperty = BindableProperty.Create(nameof(HeaderTemplate), typeof(DataTemplate), typeof(GridColumn), null);

        public string MappingName { get => (string)GetValue(MappingNameProperty); set => SetValue(MappingNameProperty, value); }
        public string HeaderText { get => (string)GetValue(HeaderTextProperty); set => SetValue(HeaderTextProperty, value); }
        /// <summary>
        /// This stub only stores MinimumWidth and never lays anything out with it, unlike
        /// Syncfusion's grid.
        /// </summary>
        public double MinimumWidth { get => (double)GetValue(MinimumWidthProperty); set => SetValue(MinimumWidthProperty, value); }
        public DataTemplate HeaderTemplate { get => (DataTemplate)GetValue(HeaderTemplateProperty); set => SetValue(HeaderTemplateProperty, value); }

        internal string Header()
        {
            if (HeaderText != null) return HeaderText;
            var content = HeaderTemplate?.CreateContent();
            var view = content is ViewCell cell ? cell.View : content as Element;
            var text = view == null ? null : string.Join(" ", Texts.Of(view));
            return string.IsNullOrEmpty(text) ? MappingName : text;
        }
    }

    public class GridTextColumn : GridColumn
    {
    }

    public class GridTappedEventsArgs : EventArgs
    {
        public object RowData { get; internal set; }
        public int RowIndex { get; internal set; }
    }

    public class GridTappedEventArgs : GridTappedEventsArgs
    {
    }

    public class QueryRowStyleEventArgs : EventArgs
    {
        public int RowIndex { get; internal set; }
        public object RowData { get; internal set; }
    }

    public class SfDataGrid : View
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(object), typeof(SfDataGrid), null);
        public static readonly BindableProperty AutoGenerateColumnsProperty = BindableProperty.Create(nameof(AutoGenerateColumns), typeof(bool), typeof(SfDataGrid), true);
        /// <summary>
        /// This stub only stores ColumnSizer and nothing reads it, whereas Syncfusion's grid uses
        /// it to size the columns.
        /// </summary>
        public static readonly BindableProperty ColumnSizerProperty = BindableProperty.Create(nameof(ColumnSizer), typeof(ColumnSizer), typeof(SfDataGrid), ColumnSizer.None);

        public event EventHandler<GridTappedEventArgs> GridTapped;
        public event EventHandler<QueryRowStyleEventArgs> QueryRowStyle;

        public object ItemsSource { get => GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        public bool AutoGenerateColumns { get => (bool)GetValue(AutoGenerateColumnsProperty); set => SetValue(AutoGenerateColumnsProperty, value); }
        public ColumnSizer ColumnSizer { get => (ColumnSizer)GetValue(ColumnSizerProperty); set => SetValue(ColumnSizerProperty, value); }
        public ObservableCollection<GridColumn> Columns { get; } = new ObservableCollection<GridColumn>();

        List<object> Rows => (ItemsSource as IEnumerable)?.Cast<object>().ToList() ?? new List<object>();

        // The columns shown: the declared ones, else (when generating) one per public property of the rows.
        List<GridColumn> Shown()
        {
            var shown = Columns.ToList();
            var first = Rows.FirstOrDefault();
            if (AutoGenerateColumns && first != null)
                foreach (var p in first.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
                    if (p.GetIndexParameters().Length == 0 && !shown.Any(c => c.MappingName == p.Name))
                        shown.Add(new GridTextColumn { MappingName = p.Name });
            return shown;
        }

        /// <summary>The user taps data row index (0-based).</summary>
        internal void TapRow(int index)
        {
            var rows = Rows;
            if (index < 0 || index >= rows.Count) throw new ArgumentOutOfRangeException(nameof(index), "the grid has " + rows.Count + " rows");
            GridTapped?.Invoke(this, new GridTappedEventArgs { RowData = rows[index], RowIndex = index + 1 });
        }

        internal string Describe() => string.Join(" | ", Shown().Select(c => c.Header()));

        internal IEnumerable<string> DescribeRows()
        {
            var columns = Shown();
            var rows = Rows;
            for (int i = 0; i < rows.Count; i++)
            {
                QueryRowStyle?.Invoke(this, new QueryRowStyleEventArgs { RowIndex = i + 1, RowData = rows[i] });
                yield return string.Join(" | ", columns.Select(c => Texts.Flat(ItemProperties.GetValue(rows[i], c.MappingName)?.ToString())));
            }
        }
    }

    static class Texts
    {
        internal static string Flat(string s) => s?.Replace("\r\n", " ").Replace('\n', ' ') ?? "";

        /// <summary>The texts a view shows, in order.</summary>
        internal static IEnumerable<string> Of(Element e)
        {
            if (e is VisualElement v && !v.IsVisible) yield break;
            string text = e is Label l ? (l.FormattedText?.ToString() ?? l.Text) : e is Entry en ? en.Text : e is Editor ed ? ed.Text : e is Button b ? b.Text : null;
            if (!string.IsNullOrEmpty(text)) yield return Flat(text);
            foreach (var child in ((IElementController)e).LogicalChildren)
                foreach (var t in Of(child)) yield return t;
        }
    }
}
