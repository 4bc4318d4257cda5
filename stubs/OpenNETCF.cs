// Stand-in for the device library's notification LED (OpenNETCF on Windows Mobile), which no
// registry serves and which drives hardware this machine does not have. BaseClass.vibrateMe
// turns LED 1 on and off through it; here each change is printed on the console.
using System;

namespace OpenNETCF.WindowsCE.Notification
{
    public class Led
    {
        public enum LedState
        {
            Off,
            On,
        }

        public void SetLedStatus(int led, LedState state)
        {
            Console.WriteLine(string.Format("LED {0}: {1}", led, state));
        }
    }
}
