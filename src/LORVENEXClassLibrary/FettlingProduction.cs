/*
 * Header of a fettling production entry holding a date and a unit id kept as a string.
 */
using System;

namespace LORVENEXClassLibrary
{
    public class FettlingProduction
    {
        public int Id { get; set; }
        public DateTime Date { get; set; }
        public string UnitId { get; set; }
    }
}
