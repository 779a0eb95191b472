/*
 * Header record of an Anodiszing log, holding a date, a metal type code and readings kept as free
 * text; Anodiszingone rows refer back to it through a matching Anodiszingid.
 */
using System;

namespace LORVENEXClassLibrary
{
    public class Anodiszing
    {
        public int Anodiszingid { get; set; }
        /// <summary>
        /// Metaltype is an integer code, while several other classes in this library keep metal
        /// type as a string.
        /// </summary>
        public int Metaltype { get; set; }
        public DateTime Date { get; set; }
        public string Aluwire { get; set; }
        public string Titaniumbolts { get; set; }
        public string Dmwater { get; set; }
        public string SulphuricAcid { get; set; }
        public string Nitricacid { get; set; }
        public string CausticSoda { get; set; }
        public string Starttimeofchillingplant { get; set; }
        public string StartEnergyreading { get; set; }
        public string CloseEnergyreading { get; set; }
    }
}
