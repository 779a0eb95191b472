/*
 * Planned and produced quantity per drawing and die operator, linked to a Meltingplanng by
 * MaltingplanId.
 */
using System;

namespace LORVENEXClassLibrary
{
    public class MeltingPlanningone
    {
        public int Maltingplanning1 { get; set; }
        public string DrawingNo { get; set; }
        public int DieoperatorName { get; set; }
        /// <summary>
        /// Planqty and Prodqty are ints, so the plan-versus-production gap can be taken directly
        /// without parsing.
        /// </summary>
        public int Planqty { get; set; }
        public int Prodqty { get; set; }
        public int MaltingplanId { get; set; }
    }
}
