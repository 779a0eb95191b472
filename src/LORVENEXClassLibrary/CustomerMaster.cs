/*
 * Customer master record holding contact details, a contact person, login credentials and GST
 * number, plus the bookkeeping strings shared by many classes here.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace LORVENEXClassLibrary
{
    public class CustomerMaster
    {
        /// <summary>
        /// [Key] marks CustomerId as the entity key.
        /// </summary>
        [Key]
        public int CustomerId { get; set; }
        public string Name { get; set; }
        public string MobileNo { get; set; }
        public string EmailId { get; set; }
        public string Address { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Country { get; set; }
        public string Pin { get; set; }
        public string Website { get; set; }
        /// <summary>
        /// NameOfContactPerson, Designation, ContPersonEmailId and ContPersonMobile describe a
        /// second contact, distinct from the customer's own MobileNo and EmailId.
        /// </summary>
        public string NameOfContactPerson { get; set; }
        public string Designation { get; set; }
        public string ContPersonEmailId { get; set; }
        public string ContPersonMobile { get; set; }
        /// <summary>
        /// UserName and Password are the customer's own login fields, separate from AdminLogin and
        /// EmployeeMaster.
        /// </summary>
        public string UserName { get; set; }
        public string Password { get; set; }
        /// <summary>
        /// IsActive, UserID, FinalYear and Status recur as strings across many master and entry
        /// classes in this library.
        /// </summary>
        public string IsActive { get; set; }
        public string UserID { get; set; }
        public string FinalYear { get; set; }
        public string Status { get; set; }
        public string GSTNo { get; set; }
    }
}
