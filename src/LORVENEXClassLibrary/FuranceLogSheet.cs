/*
 * One furnace log sheet per unit, date and shift, holding operator, meter readings, melting totals
 * and weights. FuranceLogSheetIRN1 and IRN2 rows carry the same FuranceId to attach to it.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace LORVENEXClassLibrary
{
    public class FuranceLogSheet
    {
        /// <summary>
        /// [Key] marks FuranceId as the entity key.
        /// </summary>
        [Key]
        public int FuranceId { get; set; }
        public string UnitName { get; set; }
        public DateTime Date { get; set; }
        public string DayShiftOperator { get; set; }
        public string Shift { get; set; }
        /// <summary>
        /// TotalUnits and UnitPerKg are stored as given; nothing here computes them from the meter
        /// readings or TotalMelting.
        /// </summary>
        public string StartMeterReading { get; set; }
        public string StopMeterReading { get; set; }
        public string TotalUnits { get; set; }
        public string TotalMelting { get; set; }
        public string UnitPerKg { get; set; }
        public string IsActive { get; set; }
        public string UserID { get; set; }
        public string FinalYear { get; set; }
        public string Status { get; set; }
        public string NetProduction { get; set; }
        public string FloorMetal { get; set; }
        public string Rejection { get; set; }
        public string Riserweight { get; set; }
        public string SlagWeight { get; set; }
        /// <summary>
        /// ShiftMasterid is an integer id kept alongside the free-text Shift, and the two are not
        /// kept in step here.
        /// </summary>
        public int ShiftMasterid { get; set; }
        /// <summary>
        /// BunchWeight is a non-nullable decimal, so an unset value reads as 0.
        /// </summary>
        public decimal BunchWeight { get; set; }
    }
}
