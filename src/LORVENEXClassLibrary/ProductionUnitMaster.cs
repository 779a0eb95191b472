/*
 * Master list of production unit names with the shared bookkeeping strings.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace LORVENEXClassLibrary
{
    public class ProductionUnitMaster
    {
        /// <summary>
        /// [Key] marks ProductionId as the entity key.
        /// </summary>
        [Key]
        public int ProductionId { get; set; }
        public string UnitName { get; set; }
        public string IsActive { get; set; }
        public string UserID { get; set; }
        public string FinalYear { get; set; }
        public string Status { get; set; }
    }
}
