/*
 * Records one disposal of an item from a unit, with quantity and weight as text and the shared
 * bookkeeping strings.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace LORVENEXClassLibrary
{
    public class DisposalEntry
    {
        /// <summary>
        /// [Key] marks DisposalId as the entity key.
        /// </summary>
        [Key]
        public int DisposalId { get; set; }
        public string UnitName { get; set; }
        /// <summary>
        /// date and CreatedDate default to DateTime.MinValue when not set.
        /// </summary>
        public DateTime date { get; set; }
        public string item { get; set; }
        public string Qty { get; set; }
        public string Weight { get; set; }
        public string Remarks { get; set; }
        public DateTime CreatedDate { get; set; }
        public string IsActive { get; set; }
        public string UserID { get; set; }
        public string FinalYear { get; set; }
        public string Status { get; set; }
    }
}
