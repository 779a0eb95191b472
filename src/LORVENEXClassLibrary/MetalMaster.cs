/*
 * Master list of metal names with the shared bookkeeping strings.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace LORVENEXClassLibrary
{
    public class MetalMaster
    {
        /// <summary>
        /// [Key] marks Metal_ID as the entity key.
        /// </summary>
        [Key]
        public int Metal_ID { get; set; }
        public string Metal_Name { get; set; }
        public string IsActive { get; set; }
        public string UserID { get; set; }
        public string FinalYear { get; set; }
        public string Status { get; set; }
    }
}
