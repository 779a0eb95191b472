/*
 * Master list of type names with the shared bookkeeping strings.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace LORVENEXClassLibrary
{
    public class TypeMaster
    {
        /// <summary>
        /// [Key] marks Type_ID as the entity key.
        /// </summary>
        [Key]
        public int Type_ID { get; set; }
        public string TypeName { get; set; }
        public string IsActive { get; set; }
        public string UserID { get; set; }
        public string FinalYear { get; set; }
        public string Status { get; set; }
    }
}
