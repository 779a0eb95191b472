/*
 * Links an item to a machine and stage process by integer ids, with machine and clamping times
 * kept as text.
 */
using System;

namespace LORVENEXClassLibrary
{
    public class DrawingItemMaster
    {
        public int Id { get; set; }
        public int ItemId { get; set; }
        public int MachinMasterId { get; set; }
        public int StageProcessId { get; set; }
        public string MachineTime { get; set; }
        public string ClampintTime { get; set; }
    }
}
