/*
 * Order header keyed by Order_Id, carrying LORVENEXNo, customer contacts, process, unit, shift and
 * planning dates.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace LORVENEXClassLibrary
{
    public class OrderMaster
    {
        /// <summary>
        /// [Key] marks Order_Id as the entity key.
        /// </summary>
        [Key]
        public int Order_Id { get; set; }
        public string LORVENEXNo { get; set; }
        public string CustomerName { get; set; }
        public string MobileNo { get; set; }
        public string EmailId { get; set; }
        public string EmailId2 { get; set; }
        public string NameOfProcess { get; set; }
        public string Unit { get; set; }
        public string Shift { get; set; }
        /// <summary>
        /// Both planning dates are non-nullable, and nothing here checks that PaningFromDate falls
        /// on or before PaningToDate.
        /// </summary>
        public DateTime PaningFromDate { get; set; }
        public DateTime PaningToDate { get; set; }
        public string CustomerOrderNo { get; set; }
        public string Remark { get; set; }
        public string UserId { get; set; }
        public string Status { get; set; }
        public string FinalYear { get; set; }
        /// <summary>
        /// Uses Active where most classes here use IsActive.
        /// </summary>
        public string Active { get; set; }
    }
}
