/*
 * Holds a warehouse header derived from clsDataRow, with its list of clsWhsItem lines and a
 * key-value list named ItemColumns. Both lists start empty, EventRecordId zero and IsCheckList
 * false.
 */
using System.Collections.Generic;

namespace EvnoTro.Models.Warehouse
{
    public class clsWhsHeader : clsDataRow
    {
        public clsWhsHeader()
        {
            Items = new List<clsWhsItem>();
            ItemColumns = new List<clsKeyValue>();
            EventRecordId = 0;
            FilterType = string.Empty; IsCheckList = false;
        }

        public List<clsWhsItem> Items { get; set; }
        public List<clsKeyValue> ItemColumns { get; set; }
        public long EventRecordId { get; set; }
        public string FilterType { get; set; }
        public bool IsCheckList { get; set; }
    }
}
