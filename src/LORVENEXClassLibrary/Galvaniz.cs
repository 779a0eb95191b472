/*
 * Records one Galvaniz run: document number, integer metal type, date, furnace times, temperatures
 * and energy readings, all but the first fields kept as text.
 */
using System;

namespace LORVENEXClassLibrary
{
    public class Galvaniz
    {
        public int GalvanizId { get; set; }
        public string DocNo { get; set; }
        public int MetalType { get; set; }
        public DateTime Date { get; set; }
        public string furancestarttime { get; set; }
        public string furancemelttime { get; set; }
        public string stoptime { get; set; }
        public string tempwhenstartrts { get; set; }
        public string tempwhenmelt { get; set; }
        public string tempwhenstops { get; set; }
        /// <summary>
        /// Energy readings are separate strings; any consumption figure has to be worked out by
        /// callers.
        /// </summary>
        public string energymtroread { get; set; }
        public string energymtrmeltread { get; set; }
        public string cread { get; set; }
    }
}
