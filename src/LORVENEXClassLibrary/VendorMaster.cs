/*
 * A vendor record for one supplier. It holds the firm's and its contact person's details, plus
 * job-work, item, status, pin and GST fields, all as text except the integer key.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace LORVENEXClassLibrary
{
    public class VendorMaster
    {
        /// <summary>
        /// [Key] marks Vendor_Id as the primary key, because its name fits neither of the Id or
        /// VendorMasterId conventions.
        /// </summary>
        [Key]
        public int Vendor_Id { get; set; }
        public string NameOfVendor { get; set; }
        public string Address { get; set; }
        public string Mobile { get; set; }
        public string EmailId { get; set; }
        public string Website { get; set; }
        public string NameOfContactPerson { get; set; }
        public string Designation { get; set; }
        public string ContPersonEmailID { get; set; }
        public string ContPersonMobile { get; set; }
        public string JobWork { get; set; }
        public string ItemName { get; set; }
        public string IsActive { get; set; }
        public string UserId { get; set; }
        public string FinalYear { get; set; }
        public string Status { get; set; }
        public string Pin { get; set; }
        public string GSTNo { get; set; }
    }
}
