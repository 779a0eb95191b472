/*
 * Per-heat melting row of a FuranceLogSheet, linked by FuranceId, recording panel readings,
 * chemistry, pouring details and timing as text plus a few optional decimal additions.
 */
using System;

namespace LORVENEXClassLibrary
{
    public class FuranceLogSheetIRN1
    {
        public int IRN1ID { get; set; }
        /// <summary>
        /// Matches FuranceLogSheet.FuranceId by name and type.
        /// </summary>
        public int FuranceId { get; set; }
        public string HeatNo { get; set; }
        public string CuNo { get; set; }
        public string MetalGrade { get; set; }
        public string LiningHtNo { get; set; }
        public string StartNo { get; set; }
        public string StopTime { get; set; }
        public string VoltageInPanel { get; set; }
        public string KWInPanel { get; set; }
        public string CE { get; set; }
        public string Carbon { get; set; }
        public string Silicon { get; set; }
        public string AddedSilicon { get; set; }
        public string PouredBoxNo { get; set; }
        public string DrgNo { get; set; }
        public string TappingTemp { get; set; }
        public string Other1 { get; set; }
        public string Other2 { get; set; }
        public string Other3 { get; set; }
        public string Other4 { get; set; }
        /// <summary>
        /// startdate, enddate, totaltime and totalminit are independent strings; no total is
        /// derived from the start and end here.
        /// </summary>
        public string startdate { get; set; }
        public string enddate { get; set; }
        public string totaltime { get; set; }
        public string totalminit { get; set; }
        /// <summary>
        /// These decimals are nullable, so null marks a value not entered, distinct from 0.
        /// </summary>
        public decimal? AddedCarbon { get; set; }
        public decimal? AddedFerroSilicon { get; set; }
        public decimal? BunchWeight { get; set; }
        public decimal? AddedCrcScrap { get; set; }
    }
}
