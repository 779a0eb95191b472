/*
 * One item row of a CASTINGHARDNES sheet, joined to its header by Casting_Id, carrying production
 * details and hardness readings all kept as strings.
 */
using System;

namespace LORVENEXClassLibrary
{
    public class CASTINGHARDNESItems
    {
        public int CastingHardnessItem_ID { get; set; }
        /// <summary>
        /// Same name and type as CASTINGHARDNES.Casting_Id, which links this row to its header.
        /// </summary>
        public int Casting_Id { get; set; }
        public string Item { get; set; }
        public string ProductionDate { get; set; }
        public string TotalProductionpcs { get; set; }
        public string RequiredHardness { get; set; }
        public string AvgCheckPoint { get; set; }
        public string HeatNo { get; set; }
        /// <summary>
        /// Sample1 to Sample6 are six fixed reading slots; AvgCheckPoint is stored as entered and
        /// is not computed from them here.
        /// </summary>
        public string Sample1 { get; set; }
        public string Sample2 { get; set; }
        public string Sample3 { get; set; }
        public string Sample4 { get; set; }
        public string Sample5 { get; set; }
        public string Sample6 { get; set; }
        public string Remarks { get; set; }
        /// <summary>
        /// Other1 to Other4 are spare free-text fields with no fixed meaning in this class.
        /// </summary>
        public string Other1 { get; set; }
        public string Other2 { get; set; }
        public string Other3 { get; set; }
        public string Other4 { get; set; }
    }
}
