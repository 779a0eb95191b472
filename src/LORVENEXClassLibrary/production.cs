/*
 * One production entry under a GalvanizId. DrawingNo is an int, while quantity, the two weights
 * and coating thickness are strings with no numeric check.
 */
using System;

namespace LORVENEXClassLibrary
{
    public class production
    {
        public int GalvanizproductId { get; set; }
        public int DrawingNo { get; set; }
        public string Qty { get; set; }
        public string mcweight { get; set; }
        public string glweight { get; set; }
        public string coatingthickness { get; set; }
        public int GalvanizId { get; set; }
    }
}
