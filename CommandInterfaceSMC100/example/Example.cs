using System;
using System.Threading;
using CommandInterfaceSMC100;

namespace Example
{
    /// <summary>
    /// Lists the devices, opens the first, homes the controller at address 1, moves it to 5 and
    /// prints its position and state as it goes, then closes the device.
    /// </summary>
    class Program
    {
        private const int ADDRESS = 1;

        static int Main()
        {
            SMC100 smc = new SMC100();
            string[] devices = smc.GetDevices();
            Console.WriteLine("Devices: {0}", string.Join(" ", devices));
            if (devices.Length == 0 || smc.OpenInstrument(devices[0]) != 0)
            {
                Console.WriteLine("No device could be opened");
                return 1;
            }
            string errors, state, errstring;
            smc.TS(ADDRESS, out errors, out state, out errstring);
            // A home search starts only from a not referenced state (TS codes 0A to 11).
            if (string.CompareOrdinal(state, "11") > 0)
            {
                smc.RS(ADDRESS, out errstring);
                WaitForState(smc, "0A");
            }
            smc.OR(ADDRESS, out errstring);
            WaitForState(smc, "32");
            smc.PA_Set(ADDRESS, 5, out errstring);
            WaitForState(smc, "33");
            smc.CloseInstrument();
            return 0;
        }

        /// <summary>
        /// Prints position and state every 100 ms until the state is reached, for at most 30 s.
        /// </summary>
        static void WaitForState(SMC100 smc, string state)
        {
            string errors, current, errstring;
            double position;
            for (int i = 0; i < 300; i++)
            {
                smc.TP(ADDRESS, out position, out errstring);
                smc.TS(ADDRESS, out errors, out current, out errstring);
                Console.WriteLine("Position {0,10:F4}   state {1}   errors {2}", position, current, errors);
                if (current == state)
                {
                    break;
                }
                Thread.Sleep(100);
            }
        }
    }
}
