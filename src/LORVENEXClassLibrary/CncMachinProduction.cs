/*
 * Header of a CncMachinProduction entry; CncMachinProductionOne and CncMachinProductiontwo rows
 * carry the same CncId to attach to it.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace LORVENEXClassLibrary
{
    public class CncMachinProduction
    {
        [Key]
        public int CncId { get; set; }
        public string DocNo { get; set; }
        public string MetalType { get; set; }
        public DateTime Date { get; set; }
        /// <summary>
        /// dayShift and NightShift are plain ints with no range check; an unset value reads as 0.
        /// </summary>
        public int dayShift { get; set; }
        public int NightShift { get; set; }
        public int MachinMasterId { get; set; }
    }
}
