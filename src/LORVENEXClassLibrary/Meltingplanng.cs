/*
 * Header of a melting plan: document number, entry and planning dates, unit, metal type, operators
 * and charge materials with their quantities.
 */
using System;

namespace LORVENEXClassLibrary
{
    public class Meltingplanng
    {
        public int Id { get; set; }
        public string DocNo { get; set; }
        public DateTime Date { get; set; }
        public int Unitid { get; set; }
        public int Metaltypeid { get; set; }
        /// <summary>
        /// Planningdate is separate from Date, so a plan can be entered on one day for another.
        /// </summary>
        public DateTime Planningdate { get; set; }
        /// <summary>
        /// Operator fields are integer ids, so an unassigned operator reads as 0.
        /// </summary>
        public int Meltingopid { get; set; }
        public int Grindingopid { get; set; }
        public int Punchingopid { get; set; }
        public string Remarks { get; set; }
        public string Furnse { get; set; }
        /// <summary>
        /// Material names and quantities are paired as text fields, such as Ingot with Ingotqty;
        /// Turning and Rejection have no quantity partner.
        /// </summary>
        public string Allowmetergrade { get; set; }
        public string Allowmetergradeqty { get; set; }
        public string Ingot { get; set; }
        public string Ingotqty { get; set; }
        public string Riser { get; set; }
        public string Riserqty { get; set; }
        public string Turning { get; set; }
        public string Rejection { get; set; }
        public string Anyothermetal { get; set; }
        public string Anyothermetalqty { get; set; }
    }
}
