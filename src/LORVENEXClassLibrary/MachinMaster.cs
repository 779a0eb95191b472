/*
 * Names a machine and refers to a machine type by integer id.
 */
using System;

namespace LORVENEXClassLibrary
{
    public class MachinMaster
    {
        public int Id { get; set; }
        public int MachinTypeId { get; set; }
        public string MachinName { get; set; }
    }
}
