/*
 * Records metal issued to a process and unit, with quantity as text and the shared bookkeeping
 * strings.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace LORVENEXClassLibrary
{
    public class OtherMetalIssue
    {
        /// <summary>
        /// [Key] marks MetalIssueId as the entity key.
        /// </summary>
        [Key]
        public int MetalIssueId { get; set; }
        public DateTime date { get; set; }
        public string NameOfProcess { get; set; }
        public string UnitName { get; set; }
        public string Item { get; set; }
        public string Qty { get; set; }
        public string Remarks { get; set; }
        public string IsActive { get; set; }
        public string UserID { get; set; }
        public string FinalYear { get; set; }
        public string Status { get; set; }
    }
}
