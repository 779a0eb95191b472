/*
 * Per-heat item row of a DailyFoundryproduction entry, linked by FpId, recording pieces, weight,
 * rejections and reason.
 */
using System;

namespace LORVENEXClassLibrary
{
    public class DailyFoundryproductiontwo
    {
        public int FqId2 { get; set; }
        public int FpId { get; set; }
        public string HeatNo { get; set; }
        public string InsertCorner { get; set; }
        /// <summary>
        /// ItemNo is an integer id; counts and weights beside it are strings.
        /// </summary>
        public int ItemNo { get; set; }
        public string NoofPcs { get; set; }
        public string WeightInKg { get; set; }
        public string RejectionPcs { get; set; }
        public string No { get; set; }
        public string Reason { get; set; }
    }
}
