/*
 * Header of a daily foundry production entry: date, document number, unit and metal ids,
 * operators, meter readings and inward weights. DailyFoundryproductionone, two and three rows
 * carry the same FpId to attach to it.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace LORVENEXClassLibrary
{
    public class DailyFoundryproduction
    {
        /// <summary>
        /// [Key] marks FpId as the entity key that the detail classes reference.
        /// </summary>
        [Key]
        public int FpId { get; set; }
        public DateTime Date { get; set; }
        public string DocNo { get; set; }
        public int Unitid { get; set; }
        public int MetalId { get; set; }
        /// <summary>
        /// Operator slots hold integer ids, so an empty slot reads as 0.
        /// </summary>
        public int Meltingoperatorone { get; set; }
        public int Meltingoperatortwo { get; set; }
        public int Dieoperatorone { get; set; }
        public int Dieoperatortwo { get; set; }
        public int Dieoperatorthree { get; set; }
        /// <summary>
        /// Opening and closing readings are text; any difference between them is left to callers.
        /// </summary>
        public string Opreading { get; set; }
        public string Clreading { get; set; }
        public string FcStarttime { get; set; }
        public string FcFinishtime { get; set; }
        public string PowerAverage { get; set; }
        public string DrossWeight { get; set; }
        public string InwardRiserWeight { get; set; }
        public string InwardTurningWeight { get; set; }
        public string InwardRejectionWeight { get; set; }
        /// <summary>
        /// Dieoperatorfour to Dieoperatorsix are strings while Dieoperatorone to Dieoperatorthree
        /// are ints, so the six slots cannot be handled by one typed loop.
        /// </summary>
        public string Dieoperatorfour { get; set; }
        public string Dieoperatorfive { get; set; }
        public string Dieoperatorsix { get; set; }
    }
}
