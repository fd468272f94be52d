/*
 * Returns a new random GUID as a 36-character hyphenated string on each call.
 */
using System;

namespace SmartPOS
{
    public class SerialKeyControler
    {
        public string GenerateGuid()
        {
            return Guid.NewGuid().ToString();
        }
    }
}
