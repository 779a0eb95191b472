using System;

namespace LORVENEXClassLibrary
{
    /// <summary>
    /// Names one machine type under an integer id.
    /// </summary>
    public class MachinTypeMaster
    {
        public int Id { get; set; }
        public string MachineType { get; set; }
    }
}
