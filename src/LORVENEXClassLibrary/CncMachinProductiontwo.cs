/*
 * Tool change row of a CncMachinProduction entry, linked by CncId, recording tool, insert, make
 * and reason as text.
 */
using System;

namespace LORVENEXClassLibrary
{
    public class CncMachinProductiontwo
    {
        public int CncId2 { get; set; }
        public string ToolType { get; set; }
        public string InsertCorner { get; set; }
        public string Insert { get; set; }
        public string Make { get; set; }
        public string Reason { get; set; }
        public int CncId { get; set; }
    }
}
