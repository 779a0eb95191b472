/*
 * Degassing time row per heat, linked to a DailyFoundryproduction header by FpId.
 */
using System;

namespace LORVENEXClassLibrary
{
    public class DailyFoundryproductionthree
    {
        public int Id { get; set; }
        public int FpId { get; set; }
        public string HeatNo { get; set; }
        public string DgasStartTime { get; set; }
        public string DgasEndTime { get; set; }
    }
}
