/*
 * Holds a notice with a link id, subject, content, workshop and customer flags, creator and
 * creation time; both flags start false.
 */
using System;


namespace EvnoTro.Models
{
    public class clsNoticeModel
    {
        public clsNoticeModel()
        {
            LinkId  =  string.Empty;
            Subject =  string.Empty;
            Content =  string.Empty;
            IsWorkshop =  false;
            IsCustomer =  false;
            CreateBy =  string.Empty;
        }

        public string  LinkId { get; set; }
        public string  Subject { get; set; }
        public string  Content { get; set; }
        public bool    IsWorkshop { get; set; }
        public bool    IsCustomer { get; set; }
        /// <summary>
        /// Not set in the constructor, so it stays DateTime.MinValue until assigned.
        /// </summary>
        public DateTime CreateTime { get; set; }
        public string  CreateBy { get; set; }
    }
}
