/*
 * Records one despatch of an item to a vendor from a unit, with quantity as text and the shared
 * bookkeeping strings.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace LORVENEXClassLibrary
{
    public class DespatchEntry
    {
        /// <summary>
        /// [Key] marks DespatchId as the entity key.
        /// </summary>
        [Key]
        public int DespatchId { get; set; }
        public string UnitName { get; set; }
        /// <summary>
        /// date and CreatedDate are non-nullable DateTime, so an unset value becomes
        /// DateTime.MinValue rather than null.
        /// </summary>
        public DateTime date { get; set; }
        public string itemName { get; set; }
        public string qty { get; set; }
        public string VendorName { get; set; }
        public string Remarks { get; set; }
        public DateTime CreatedDate { get; set; }
        public string IsActive { get; set; }
        public string UserID { get; set; }
        public string FinalYear { get; set; }
        public string Status { get; set; }
    }
}
