/*
 * Master list of rejection reason names, lacking the UserID field the other masters carry.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace LORVENEXClassLibrary
{
    public class REJECTIONREASON
    {
        /// <summary>
        /// [Key] marks RejectionReasionId as the entity key.
        /// </summary>
        [Key]
        public int RejectionReasionId { get; set; }
        public string ReasonName { get; set; }
        public string IsActive { get; set; }
        public string Status { get; set; }
        public string FinalYear { get; set; }
    }
}
