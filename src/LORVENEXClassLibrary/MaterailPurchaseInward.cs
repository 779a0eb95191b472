/*
 * Records one material purchase inward: vendor, unit, item, quantity, rate and amount, with the
 * shared bookkeeping strings.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace LORVENEXClassLibrary
{
    public class MaterailPurchaseInward
    {
        /// <summary>
        /// [Key] marks MaterialPurchaseInword_ID as the entity key.
        /// </summary>
        [Key]
        public int MaterialPurchaseInword_ID { get; set; }
        public DateTime Date { get; set; }
        public string VendorName { get; set; }
        public string UnitName { get; set; }
        public string Item { get; set; }
        public string Qty { get; set; }
        /// <summary>
        /// Amount is stored independently; it is not derived from Qty and Rate here.
        /// </summary>
        public string Rate { get; set; }
        public string Amount { get; set; }
        public string Remarks { get; set; }
        public string IsActive { get; set; }
        public string UserID { get; set; }
        public string FinalYear { get; set; }
        public string Status { get; set; }
    }
}
