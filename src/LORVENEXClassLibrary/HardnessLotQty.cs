/*
 * Lot quantity and hardness obtained for one lot, linked to a HardnessRecord by HrId.
 */
using System;

namespace LORVENEXClassLibrary
{
    public class HardnessLotQty
    {
        public int HlId { get; set; }
        public string PerLotQty { get; set; }
        public string HardnesObtain { get; set; }
        public int HrId { get; set; }
    }
}
