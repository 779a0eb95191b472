/*
 * Item master record with design, metal, stock levels, weights, grade, hardness and material type,
 * plus the shared bookkeeping strings. Numeric values such as stock levels and weights are
 * strings, so comparisons like stock against MinimumLevel or MaxLevel need parsing first.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace LORVENEXClassLibrary
{
    public class ItemMaster
    {
        /// <summary>
        /// [Key] marks Item_Id as the entity key.
        /// </summary>
        [Key]
        public int Item_Id { get; set; }
        public string DesignName { get; set; }
        public string Type { get; set; }
        public string MetalType { get; set; }
        /// <summary>
        /// Op_Stock, MinimumLevel and MaxLevel are not checked against each other here.
        /// </summary>
        public string Op_Stock { get; set; }
        public string MinimumLevel { get; set; }
        public string MaxLevel { get; set; }
        public string MeasurementUnitName { get; set; }
        public string CastWeight { get; set; }
        public string FinishedWeight { get; set; }
        public string DrawingWeight { get; set; }
        public string IsActive { get; set; }
        public string UserID { get; set; }
        public string FinalYear { get; set; }
        public string Status { get; set; }
        /// <summary>
        /// CreatedDate is non-nullable and defaults to DateTime.MinValue if never set.
        /// </summary>
        public DateTime CreatedDate { get; set; }
        public string PatttenOnPlate { get; set; }
        public string BoxWeight { get; set; }
        public string MetalGrade { get; set; }
        public string RequiredHardness { get; set; }
        /// <summary>
        /// ItemForIRN2 is a string, not a bool, so its accepted values are set by whoever writes
        /// it.
        /// </summary>
        public string ItemForIRN2 { get; set; }
        public string MaterialType { get; set; }
        public string GalvanizeWeight { get; set; }
    }
}
