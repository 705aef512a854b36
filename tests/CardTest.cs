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
        protected const byte Slot = 1;

        // The stand-in's error codes (stubs/i8124/i8124.c).
        protected const uint NoCard = 101, NotActive = 102, BadArgument = 103;

        protected CardTest()
        {
            Assert.Equal(0u, CI8124SDK.I8124_ActiveModule(Slot));
        }

        public void Dispose()
        {
            CI8124SDK.I8124_ActiveModule(Slot);
            CI8124SDK.I8124_SetMasterMACID(Slot, 0);
            CI8124SDK.I8124_SetBaudRate(Slot, 0);
            CI8124SDK.I8124_CloseModule(Slot);
        }
    }
}
