/*
 * Received and issued amounts for one item under a GalvanizId. Both are strings, so nothing here
 * keeps them numeric.
 */
using System;

namespace LORVENEXClassLibrary
{
    public class materiyalstock
    {
        public int GalvanizMaterialId { get; set; }
        public int GalvanizId { get; set; }
        public string Itemname { get; set; }
        public string received { get; set; }
        public string issue { get; set; }
    }
}
