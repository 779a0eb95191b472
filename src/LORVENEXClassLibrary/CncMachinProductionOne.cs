/*
 * Detail row of a CncMachinProduction entry, joined by CncId, recording times, operator, targets,
 * dimension checks and meter readings. Each value except the identifiers and two integer codes is
 * free text, so totals and comparisons have to be parsed and worked out by callers.
 */
using System;

namespace LORVENEXClassLibrary
{
    public class CncMachinProductionOne
    {
        /// <summary>
        /// CncId1 is this row's own identifier; the CncId property further down is the link to the
        /// header.
        /// </summary>
        public int CncId1 { get; set; }
        public string TimeFromTo { get; set; }
        /// <summary>
        /// DrawingNo and JobTitle are integers, so an unset value reads as 0 rather than empty.
        /// </summary>
        public int DrawingNo { get; set; }
        public string OperatorName { get; set; }
        public int JobTitle { get; set; }
        public string CycleTimeMachin { get; set; }
        public string CycleTimeClamp { get; set; }
        /// <summary>
        /// TotalTime and CycleTotalTime are stored as given; nothing here derives them from the
        /// cycle or from-to times.
        /// </summary>
        public string TotalTime { get; set; }
        public string TargetQuantity { get; set; }
        public string TargetActual { get; set; }
        public string Remarks { get; set; }
        /// <summary>
        /// RequiredDimensions through RequiredDimensionsfive pair with ActualDimensions through
        /// ActualDimensionsfive; the first of each set has no number suffix.
        /// </summary>
        public string RequiredDimensions { get; set; }
        public string RequiredDimensionstwo { get; set; }
        public string RequiredDimensionsthree { get; set; }
        public string ActualDimensions { get; set; }
        /// <summary>
        /// TotalReading is kept separately and is not derived from ReadingOpening and
        /// ReadingClosing in this class.
        /// </summary>
        public string ReadingOpening { get; set; }
        public string ReadingClosing { get; set; }
        public string TotalReading { get; set; }
        public int CncId { get; set; }
        public string TimeFromEnd { get; set; }
        public string CycleTotalTime { get; set; }
        public string RequiredDimensionsfour { get; set; }
        public string RequiredDimensionsfive { get; set; }
        public string ActualDimensionstwo { get; set; }
        public string ActualDimensionsthree { get; set; }
        public string ActualDimensionsfour { get; set; }
        public string ActualDimensionsfive { get; set; }
    }
}
