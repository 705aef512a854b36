/*
 * Tests finding cards, opening and closing one, the versions, and the master's MAC ID, baud rate
 * and status. Getters return the value itself when the card is open, and an error code when it is
 * not. Settings that are refused leave the earlier values unchanged.
 */
using I8124_CSharp_XPe;
using Xunit;

namespace I8124_CSharp_XPe.Tests
{
    /// <summary>The cards, the versions, the master's set-up.</summary>
    public class MasterTests : CardTest
    {
        [Fact]
        public void FindsTheCardsOpensAndClosesOne()
        {
            byte total = 0;
            var slots = new byte[8];
            Assert.Equal(0u, CI8124SDK.I8124_TotalI8124Module(ref total, slots));
            Assert.Equal(2, total);
            // The test expects cards in slots 1 and 3 only, so slot 2 has none.
            Assert.Equal(new byte[] { 1, 3 }, slots[..2]);

            Assert.Equal(0u, CI8124SDK.I8124_GetMasterMACID(Slot));
            Assert.Equal(0u, CI8124SDK.I8124_CloseModule(Slot));
            // The same return value carries either the MAC ID or an error code, so a closed card
            // gives NotActive here.
            Assert.Equal(NotActive, CI8124SDK.I8124_GetMasterMACID(Slot));
        }

        [Fact]
        public void TellsVersionsAndResetsFirmwareKeepingTheConfiguration()
        {
            Assert.Equal(0x1000u, CI8124SDK.I8124_GetDLLVersion());
            Assert.Equal(0x1100u, CI8124SDK.I8124_GetFirmwareVersion(Slot));
            Assert.Equal(0u, CI8124SDK.I8124_SetBaudRate(Slot, 1));
            Assert.Equal(0u, CI8124SDK.I8124_ResetFirmware(Slot));
            // The baud rate set before the reset survives it.
            Assert.Equal(1u, CI8124SDK.I8124_GetBaudRate(Slot));
        }

        [Fact]
        public void SetsUpTheMasterAndReadsItsStatus()
        {
            Assert.Equal(0u, CI8124SDK.I8124_SetMasterMACID(Slot, 10));
            Assert.Equal(10u, CI8124SDK.I8124_GetMasterMACID(Slot));
            Assert.Equal(0u, CI8124SDK.I8124_SetBaudRate(Slot, 2));
            Assert.Equal(2u, CI8124SDK.I8124_GetBaudRate(Slot));
            Assert.Equal(0x18u, CI8124SDK.I8124_GetMasterStatus(Slot));   // bus power, idle

            Assert.Equal(0u, CI8124SDK.I8124_SetMasterMACID(Slot, 5));    // a device's MAC ID
            // MAC ID 5 belongs to a device found on the bus.
            Assert.Equal(0x19u, CI8124SDK.I8124_GetMasterStatus(Slot));   // duplicate MAC ID
        }

        [Fact]
        public void RefusesASlotWithNoCardAnInactiveCardAndBadSettings()
        {
            Assert.Equal(NoCard, CI8124SDK.I8124_ActiveModule(2));
            // Slot 3 has a card, but this test never opened it.
            Assert.Equal(NotActive, CI8124SDK.I8124_SetBaudRate(3, 1));
            Assert.Equal(BadArgument, CI8124SDK.I8124_SetMasterMACID(Slot, 64));
            Assert.Equal(BadArgument, CI8124SDK.I8124_SetBaudRate(Slot, 3));
            // Neither refused setting changed the values, which are still 0.
            Assert.Equal(0u, CI8124SDK.I8124_GetMasterMACID(Slot));
            Assert.Equal(0u, CI8124SDK.I8124_GetBaudRate(Slot));
        }
    }
}
