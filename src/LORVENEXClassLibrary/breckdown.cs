/*
 * One stoppage under a GalvanizId, with its start and stop times, reason and part change as
 * strings, so no time format or order is checked.
 */
using System;

namespace LORVENEXClassLibrary
{
    public class breckdown
    {
        public int GalvanizbreakkId { get; set; }
        public int GalvanizId { get; set; }
        public string Starttime { get; set; }
        public string StopTime { get; set; }
        public string Reason { get; set; }
        public string partchange { get; set; }
    }
}
