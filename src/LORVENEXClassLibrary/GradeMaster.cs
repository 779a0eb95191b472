/*
 * Master list of grade names with the shared bookkeeping strings.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace LORVENEXClassLibrary
{
    public class GradeMaster
    {
        /// <summary>
        /// [Key] marks Grade_ID as the entity key.
        /// </summary>
        [Key]
        public int Grade_ID { get; set; }
        public string Grade_Name { get; set; }
        public string IsActive { get; set; }
        public string UserID { get; set; }
        public string FinalYear { get; set; }
        public string Status { get; set; }
    }
}
