/*
 * Extends a status event with an extra date, a remark and a list of changes, each holding a field
 * name with its old and new value.
 */
using System;
using System.Collections.Generic;

namespace MiteRen.Models
{
    public class StatusResultModel: StatusModel
    {
        public DateTime? RfcDate { get; set; }
        public string RfcRemark { get; set; }
        public List<ChangeLogDetails> ChangeLog { get; set; }

        public StatusResultModel()
        {
            ChangeLog = new List<ChangeLogDetails>();
        }
    }

    public class ChangeLogDetails
    {
        public string Id { get; set; }
        public string FieldName { get; set; }
        public string OldValue { get; set; }
        public string NewValue { get; set; }
    }


}
