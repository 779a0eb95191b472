/*
 * Records a rejection of an item in a unit and process, with quantity, reason and remarks as text
 * and the shared bookkeeping strings.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace LORVENEXClassLibrary
{
    public class RejectionEntry
    {
        /// <summary>
        /// [Key] marks Rejection_Id as the entity key, unlike RejactionentryOne.
        /// </summary>
        [Key]
        public int Rejection_Id { get; set; }
        public DateTime Date { get; set; }
        public string UnitName { get; set; }
        public string ProcessName { get; set; }
        public string ItemName { get; set; }
        public string RejectQty { get; set; }
        public string Reason { get; set; }
        public string Remarks { get; set; }
        public string IsActive { get; set; }
        public string UserID { get; set; }
        public string FinalYear { get; set; }
        public string Status { get; set; }
        /// <summary>
        /// MainId is an int with no [Key] role, left to callers to fill.
        /// </summary>
        public int MainId { get; set; }
    }
}
