/*
 * A clsDataRow carrying a list of type size strings, which starts empty.
 */
using System.Collections.Generic;

namespace EvnoTro.Models
{
    public class clsMTRepoModel : clsDataRow
    {
        public List<string> TypeSizeList { get; set; }
        public clsMTRepoModel()
        {
            TypeSizeList = new List<string>();
        }
    }
}
