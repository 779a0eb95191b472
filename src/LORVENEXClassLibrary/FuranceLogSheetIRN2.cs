/*
 * Charge composition for one heat, all text except an integer Bunchweight. It has neither its own
 * id nor a FuranceId, so nothing in the class ties it to a log sheet; it mirrors IRN2, whose
 * Bunchweight is int? rather than int and which spells FERROSILICON where this class has
 * Fesilicon.
 */
using System;

namespace LORVENEXClassLibrary
{
    public class FuranceLogSheetIRN2
    {
        public string HeatNo { get; set; }
        public string CuNo { get; set; }
        public string CRCScarp { get; set; }
        public string Riser { get; set; }
        public string FloorMetal { get; set; }
        public string Turning { get; set; }
        public string RejectionScarp { get; set; }
        public string Carburiser { get; set; }
        public string Fesilicon { get; set; }
        public string FeSiMagnesium { get; set; }
        public string Innoculant { get; set; }
        public string MsScrap { get; set; }
        public string Cooper { get; set; }
        public string FeManganase { get; set; }
        public string OtherMetal { get; set; }
        public string ChargeInKG { get; set; }
        public string Nikal { get; set; }
        public string Boron { get; set; }
        public string BismuthMetal { get; set; }
        public string SorelMetal { get; set; }
        public string Other1 { get; set; }
        public string Other2 { get; set; }
        public string Other3 { get; set; }
        public string Other4 { get; set; }
        /// <summary>
        /// Non-nullable int, so a missing bunch weight reads as 0 here.
        /// </summary>
        public int Bunchweight { get; set; }
        public string Carbon { get; set; }
    }
}
