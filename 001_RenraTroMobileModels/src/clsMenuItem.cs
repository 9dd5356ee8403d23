/*
 * Describes one menu entry with id, caption, action, back color, logo and two caption-value lists
 * for summary and details. Both constructors leave Summary, Details and BackColor non-null; the
 * second takes id and caption and lets Action and Logo be omitted.
 */
using System.Collections.Generic;

namespace EvnoTro.Models
{
    public class clsMenuItem
    {
        public string Id { get; set; }
        public string Caption { get; set; }
        public string Action { get; set; }
        public string BackColor { get; set; }
        public string Logo { get; set; }
        public List<clsCaptionValue> Summary { get; set; }
        public List<clsCaptionValue> Details { get; set; }
        public clsMenuItem()
        {
            Id = string.Empty; Caption = string.Empty; Action = string.Empty;
            BackColor = string.Empty; Logo = string.Empty;
            Summary = new List<clsCaptionValue>(); Details = new List<clsCaptionValue>();
        }
        public clsMenuItem(string Id, string Caption, string Action = "", string Logo = "")
        {
            this.Id = Id; this.Caption = Caption; this.Action = Action;
            BackColor = string.Empty; this.Logo = Logo;
            Summary = new List<clsCaptionValue>(); Details = new List<clsCaptionValue>();
        }
    }
}
