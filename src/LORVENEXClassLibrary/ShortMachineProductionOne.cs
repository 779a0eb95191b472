/*
 * Detail row of a ShortMachineProduction entry, linked by ShortMachineProductionId, adding a
 * machine number to vendor, item and weights.
 */
using System;

namespace LORVENEXClassLibrary
{
    public class ShortMachineProductionOne
    {
        public int Id { get; set; }
        public int ShortMachineProductionId { get; set; }
        public string VendorId { get; set; }
        public string MachineNo { get; set; }
        public string itemId { get; set; }
        /// <summary>
        /// Quantity is a decimal here, whereas FettlingProductionOne uses an int.
        /// </summary>
        public decimal Quantity { get; set; }
        public decimal ActualWeight { get; set; }
        public decimal StdWeight { get; set; }
        public string PoNumber { get; set; }
    }
}
