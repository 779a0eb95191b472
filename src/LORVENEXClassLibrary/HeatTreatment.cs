/*
 * Records one heat treatment cycle: drawing, piece count, weight, cycle type, temperature, soaking
 * time, start, finish and quenching, all as text except the key, metal type and date.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace LORVENEXClassLibrary
{
    public class HeatTreatment
    {
        /// <summary>
        /// [Key] marks HeatId as the entity key.
        /// </summary>
        [Key]
        public int HeatId { get; set; }
        public string DocNo { get; set; }
        public int Metaltype { get; set; }
        public DateTime Date { get; set; }
        public string DrawingNo { get; set; }
        public string Noofpcs { get; set; }
        public string wtg { get; set; }
        public string Typeofcycle { get; set; }
        public string Tempsetting { get; set; }
        /// <summary>
        /// Soaking time is split into Sokinghour and SokingMinutes; TotalHours is stored as given
        /// and not computed from Startcycle and Finishcycle here.
        /// </summary>
        public string Sokinghour { get; set; }
        public string SokingMinutes { get; set; }
        public string Startcycle { get; set; }
        public string Finishcycle { get; set; }
        public string TotalHours { get; set; }
        public string Quenchingtypeof { get; set; }
        public string Remarks { get; set; }
    }
}
