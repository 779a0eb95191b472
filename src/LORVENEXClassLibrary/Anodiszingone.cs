/*
 * Detail row under an Anodiszing header, linked by Anodiszingid; times, counts and measurements
 * are all strings, so callers must parse them before any arithmetic.
 */
using System;

namespace LORVENEXClassLibrary
{
    public class Anodiszingone
    {
        public int Anodiszingidone { get; set; }
        /// <summary>
        /// Matches Anodiszing.Anodiszingid by name and type, tying this row to its header.
        /// </summary>
        public int Anodiszingid { get; set; }
        public string StartTime { get; set; }
        public string FinishTime { get; set; }
        public string Temp { get; set; }
        public string Qty { get; set; }
        public string WeightPerPices { get; set; }
        public string ThicknessMicron { get; set; }
        public string OkPices { get; set; }
        public string Rework { get; set; }
        public string Remark { get; set; }
    }
}
