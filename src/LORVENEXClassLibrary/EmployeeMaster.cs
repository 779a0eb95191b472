/*
 * Employee master record with contact details, login fields and the shared bookkeeping strings.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace LORVENEXClassLibrary
{
    public class EmployeeMaster
    {
        /// <summary>
        /// [Key] marks EmployeeId as the entity key.
        /// </summary>
        [Key]
        public int EmployeeId { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
        public string Designation { get; set; }
        public string MobileNo { get; set; }
        public string EmailId { get; set; }
        public string Password { get; set; }
        public string IsActive { get; set; }
        public string UserID { get; set; }
        public string FinalYear { get; set; }
        public string Status { get; set; }
        /// <summary>
        /// UserName sits after the bookkeeping fields but pairs with Password for login.
        /// </summary>
        public string UserName { get; set; }
    }
}
