/*
 * Detail row of a FettlingProduction entry, linked by FettlingProductionId.
 */
using System;

namespace LORVENEXClassLibrary
{
    public class FettlingProductionOne
    {
        public int Id { get; set; }
        public int FettlingProductionId { get; set; }
        public string VendorId { get; set; }
        public string itemId { get; set; }
        public int Quantity { get; set; }
        /// <summary>
        /// ActualWeight and StdWeight are decimals, so they default to 0 and need no parsing,
        /// unlike most weights here.
        /// </summary>
        public decimal ActualWeight { get; set; }
        public decimal StdWeight { get; set; }
        public string PoNumber { get; set; }
    }
}
