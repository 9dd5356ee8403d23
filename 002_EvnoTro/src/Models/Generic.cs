/*
 * Base record for SQLite tables: an auto-incremented tableID key plus owner, update time, upload
 * and done fields.
 */
using System;
using SQLite;

namespace EvnoTro.Models
{
    public class Generic
    {
        [PrimaryKey, AutoIncrement]
        public int tableID { get; set; }

        public string owner { get; set; }

        public DateTime? updatedDate { get; set; }

        public bool Uploaded { get; set; }

        public int Done { get; set; }
    }
}
