/*
 * Per-item planning line of an order keyed by LORVENEXNo, holding weights, quantities, box and
 * shift counts as text.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace LORVENEXClassLibrary
{
    public class OrderItemMaster
    {
        /// <summary>
        /// [Key] marks Item_ID as the entity key.
        /// </summary>
        [Key]
        public int Item_ID { get; set; }
        public string LORVENEXNo { get; set; }
        public string Item { get; set; }
        public string Spacification { get; set; }
        public string CastWeight { get; set; }
        public string FinishedWeight { get; set; }
        /// <summary>
        /// OrderQty, StockOnFloor and BalanceForProduction are stored separately; no balance is
        /// computed from the other two here.
        /// </summary>
        public string OrderQty { get; set; }
        public string StockOnFloor { get; set; }
        public string BalanceForProduction { get; set; }
        public string NoofPattenrnsforplate { get; set; }
        /// <summary>
        /// Box and shift counts are stored as given and are not derived from BoxWeight or the order
        /// weight in this class.
        /// </summary>
        public string NoOfBoxNeeded { get; set; }
        public string BoxPerin150KG { get; set; }
        public string NoOfBoxPerShift { get; set; }
        public string NoOfShiftForTotalOrder { get; set; }
        public string TotalNoOfShift12hours { get; set; }
        public string BoxWeight { get; set; }
        public string TotalOredWeight { get; set; }
        public string MetalGrade { get; set; }
        /// <summary>
        /// Column1 is a spare text field with no fixed meaning here.
        /// </summary>
        public string Column1 { get; set; }
    }
}
