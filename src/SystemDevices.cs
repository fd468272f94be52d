/*
 * Holds a port name string and one boolean device flag, with no logic.
 */
using System;

namespace SmartPOS
{
    public class SystemDevices
    {

        public string COMPort { get; set; }
        public Boolean CustomerDisplayWindows { get; set; }
    }
}
