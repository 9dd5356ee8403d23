/*
 * Describes a generic list row with an id, caption, action string, background colour text and two
 * lists of caption/value pairs; clsInventory and clsWorkOrder build on it.
 */
using System;
using System.Collections.Generic;

namespace EvnoTro.Models
{
    public class clsDataRow
    {
        public string Id { get; set; }
        public string Caption { get; set; }

        public string Action { get; set; }

        public string BackColor { get; set; }

        public List<clsCaptionValue> Summary { get; set; }
        public List<clsCaptionValue> Details { get; set; }

        public clsDataRow()
        {
            Id = string.Empty;
            Caption = string.Empty;
            Action = string.Empty;
            BackColor = string.Empty;
            Summary = new List<clsCaptionValue>();
            Details = new List<clsCaptionValue>();
        }

        /// <summary>
        /// Both constructors create empty Summary and Details lists, so these are never null on a
        /// new row. Action defaults to an empty string.
        /// </summary>
        public clsDataRow(string Id, string Caption, string Action = "")
        {
            this.Id = Id;
            this.Caption = Caption;
            this.Action = Action;
            this.BackColor = string.Empty;
            Summary = new List<clsCaptionValue>();
            Details = new List<clsCaptionValue>();
        }
    }
}
