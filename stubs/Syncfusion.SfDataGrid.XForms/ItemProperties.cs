// Stands in for Syncfusion.Data's property access: reads a row's value by its mapping name.
using System.Reflection;

namespace Syncfusion.Data
{
    public static class ItemProperties
    {
        /// <summary>Value of a (dotted) property path of the item, or null.</summary>
        public static object GetValue(object item, string path)
        {
            if (string.IsNullOrEmpty(path)) return null;
            foreach (var name in path.Split('.'))
            {
                if (item == null) return null;
                var p = item.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
                item = p?.GetValue(item);
            }
            return item;
        }
    }
}
