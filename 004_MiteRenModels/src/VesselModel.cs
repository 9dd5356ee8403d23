/*
 * Holds a vessel's code, name, voyage and arrival time plus two optional later dates as public
 * fields; ETA is not nullable, so an unset value reads as DateTime.MinValue.
 */
using MiteRen.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace MiteRen.Models
{
    public class VesselModel
    {
        
        /// <summary>
        /// With ConvertEmptyStringToNull false, an empty string stays empty instead of becoming
        /// null wherever this attribute is honored.
        /// </summary>
        [DisplayFormat(ConvertEmptyStringToNull = false)]
        public string Code;

        [DisplayFormat(ConvertEmptyStringToNull = false)]
        public string Name;

        [DisplayFormat(ConvertEmptyStringToNull = false)]
        public string VoyageNo;

        [DisplayFormat(ConvertEmptyStringToNull = false)]
        public string SCN;

        /// <summary>
        /// Estimated Time of Arrival
        /// </summary>
        [DisplayFormat(ConvertEmptyStringToNull = false)]
        public DateTime ETA;

        /// <summary>
        /// Available Time Expiry
        /// </summary>
        [DisplayFormat(ConvertEmptyStringToNull = false)]
        public DateTime? AvailableTimeExp;

        [DisplayFormat(ConvertEmptyStringToNull = false)]
        public DateTime? ClosingDate;

    }

}
