/*
 * Header of a CASTINGHARDNES sheet, with CASTINGHARDNESItems rows sharing its Casting_Id; Date is
 * stored as text rather than DateTime.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace LORVENEXClassLibrary
{
    public class CASTINGHARDNES
    {
        /// <summary>
        /// [Key] marks Casting_Id as the entity key for data-annotation aware mappers.
        /// </summary>
        [Key]
        public int Casting_Id { get; set; }
        public string Date { get; set; }
        public string Unit { get; set; }
        public string ProcessName { get; set; }
        public string IsActive { get; set; }
        public string UserID { get; set; }
        public string FinalYear { get; set; }
        public string Status { get; set; }
    }
}
