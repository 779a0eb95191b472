/*
 * Header of a hardness record for a drawing, whose lots are HardnessLotQty rows sharing its HrId.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace LORVENEXClassLibrary
{
    public class HardnessRecord
    {
        /// <summary>
        /// [Key] marks HrId as the entity key.
        /// </summary>
        [Key]
        public int HrId { get; set; }
        public string DocNo { get; set; }
        public int MetalType { get; set; }
        public DateTime Date { get; set; }
        public string TypeofTretmentHt { get; set; }
        public string TypeofTretmentCast { get; set; }
        public string MateriyalGrade { get; set; }
        /// <summary>
        /// DrawingNo is an int here but a string in HeatTreatment, so values cannot be passed
        /// between the two without conversion.
        /// </summary>
        public int DrawingNo { get; set; }
        public string LotQty { get; set; }
        public string Remarks { get; set; }
    }
}
