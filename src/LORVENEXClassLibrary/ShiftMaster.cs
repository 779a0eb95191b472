/*
 * Master list of shifts with name and hours as text plus the shared bookkeeping strings.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace LORVENEXClassLibrary
{
    public class ShiftMaster
    {
        /// <summary>
        /// [Key] marks Shift_ID as the entity key.
        /// </summary>
        [Key]
        public int Shift_ID { get; set; }
        public string ShiftName { get; set; }
        /// <summary>
        /// ShiftHours is free text, so any hour arithmetic needs parsing.
        /// </summary>
        public string ShiftHours { get; set; }
        public string IsActive { get; set; }
        public string UserID { get; set; }
        public string FinalYear { get; set; }
        public string Status { get; set; }
    }
}
