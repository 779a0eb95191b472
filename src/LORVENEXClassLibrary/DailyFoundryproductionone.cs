/*
 * Per-heat detail row of a DailyFoundryproduction entry, linked by FpId, holding ingot, rejection,
 * riser, turning and additive figures as strings.
 */
using System;

namespace LORVENEXClassLibrary
{
    public class DailyFoundryproductionone
    {
        /// <summary>
        /// FqId1 is this row's own identifier; FpId links it to the header.
        /// </summary>
        public int FqId1 { get; set; }
        public int FpId { get; set; }
        public string HeatNo { get; set; }
        public string AlloyIngotWeight { get; set; }
        public string AlloyIngotPcs { get; set; }
        public string RejectionWeight { get; set; }
        public string ReasonForRejection { get; set; }
        public string RiserWeight { get; set; }
        public string TurningWeight { get; set; }
        public string PouringEndTime { get; set; }
        public string MetalTemp { get; set; }
        public string AtbrenorFive { get; set; }
        public string AsrtenNoofPc { get; set; }
        public string Magnesium { get; set; }
        public string N2DeGassingTime { get; set; }
        public string Gr530 { get; set; }
        public string CoverAlFlux { get; set; }
        public string RejectionNo { get; set; }
        /// <summary>
        /// MetalgradId is the only integer besides the identifiers, so an unset grade reads as 0.
        /// </summary>
        public int MetalgradId { get; set; }
        public string Atb { get; set; }
        public string Atbqty { get; set; }
    }
}
