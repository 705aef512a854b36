using System;
using I8124_CSharp_XPe;
using Xunit;

// The tests share the stand-in's one native card state: they run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace I8124_CSharp_XPe.Tests
{
    /// <summary>
    /// Opens the card in slot 1 (see bus.runsettings) for a test and leaves it as it was found.
    /// </summary>
    public abstract class CardTest : IDisposable
    {
        /// <summary>
        /// Cards sit in slots 1 and 3; only slot 1 is opened here.
        /// </summary>
        protected const byte Slot = 1;

        // The stand-in's error codes (stubs/i8124/i8124.c).
        protected const uint NoCard = 101, NotActive = 102, BadArgument = 103, NotInList = 104, Already = 105,
            NotRunning = 107, Offline = 108, NoAttribute = 109, BadService = 110;

        // Connection types: any numbers, the stand-in keeps them as given.
        protected const byte Poll = 1, Strobe = 2;

        protected CardTest()
        {
            // A test starts only with the card open. A failure here fails the test before its body
            // runs.
            Assert.Equal(0u, CI8124SDK.I8124_ActiveModule(Slot));
        }

        /// <summary>Puts a device into the scan list with a poll connection of the sizes given.</summary>
        protected static void AddPolled(byte mac, ushort input, ushort output)
        {
            Assert.Equal(0u, CI8124SDK.I8124_AddDevice(Slot, mac, 100));
            Assert.Equal(0u, CI8124SDK.I8124_AddIOConnection(Slot, mac, Poll, input, output, 10));
        }

        public void Dispose()
        {
            // A test may have closed the card, so it is opened again before its settings can be
            // cleared. Return codes are ignored so every reset step runs.
            CI8124SDK.I8124_ActiveModule(Slot);
            CI8124SDK.I8124_ClearAllConfig(Slot);
            // A fresh card reports MAC ID 0 and baud rate 0, and the tests check those values.
            CI8124SDK.I8124_SetMasterMACID(Slot, 0);
            CI8124SDK.I8124_SetBaudRate(Slot, 0);
            CI8124SDK.I8124_CloseModule(Slot);
        }
    }
}
