// Stand-in for the control processor's Crestron.Logos.SplusLibrary namespace: the SIMPL+ functions the module calls.
using System.Threading;
using Crestron.Logos.SplusObjects;

namespace Crestron.Logos.SplusLibrary
{
    public static class Functions
    {
        /// <summary>
        /// Waits the given number of hundredths of a second.
        /// </summary>
        public static void Delay(int nHundredths)
        {
            Thread.Sleep(nHundredths * 10);
        }

        public static bool TestForTrue(int nValue)
        {
            return nValue != 0;
        }

        public static int BoolToInt(bool bValue)
        {
            return bValue ? 1 : 0;
        }

        /// <summary>
        /// The 1-based position of the input that fired inside its array.
        /// </summary>
        public static int GetLastModifiedArrayIndex(SignalEventArgs args)
        {
            return (int)(args.Signal.Join - args.Signal.ArrayBase + 1);
        }
    }
}
