/*
 * Tests the bus search, the scan list and starting devices against the card the base class opens;
 * Dispose clears the list and settings again after each test. The expected bus holds devices 5, 12
 * and 20, each with a fixed type and fixed input and output sizes; MAC ID 30 is a device that is
 * not on it. Searching fills a result read in two calls, first for the count and then for the
 * arrays. The scan list holds one entry per device and connection type. Master and device status
 * values are compared as exact codes.
 */
using I8124_CSharp_XPe;
using Xunit;

namespace I8124_CSharp_XPe.Tests
{
    /// <summary>Searching the bus, the scan list, running devices.</summary>
    public class DeviceTests : CardTest
    {
        [Fact]
        public void SearchesTheBusForAllOrGivenDevices()
        {
            Assert.Equal(0u, CI8124SDK.I8124_SearchAllDevices(Slot));
            // The test expects the search to be finished as soon as it returns, with no polling.
            Assert.Equal(0u, CI8124SDK.I8124_IsSearchOK(Slot));
            ushort total = 0;
            Assert.Equal(0u, CI8124SDK.I8124_GetSearchedDevices(Slot, ref total, null, null, null, null));
            // Three devices, so the later arrays are sized to exactly 3.
            Assert.Equal(3, total);
            byte[] macs = new byte[total], types = new byte[total];
            ushort[] inputs = new ushort[total], outputs = new ushort[total];
            Assert.Equal(0u, CI8124SDK.I8124_GetSearchedDevices(Slot, ref total, macs, types, inputs, outputs));
            Assert.Equal(new byte[] { 5, 12, 20 }, macs);
            Assert.Equal(new byte[] { 7, 12, 0 }, types);
            Assert.Equal(new ushort[] { 4, 8, 2 }, inputs);
            Assert.Equal(new ushort[] { 2, 8, 2 }, outputs);

            // Searches only the two MAC IDs given; 30 is not on the bus, so only 12 is found.
            Assert.Equal(0u, CI8124SDK.I8124_SearchSpecificDevice(Slot, 2, new byte[] { 12, 30 }));
            Assert.Equal(0u, CI8124SDK.I8124_GetSearchedDevices(Slot, ref total, macs, types, inputs, outputs));
            // The new search replaces the old result, and only the first slot of each array is
            // filled.
            Assert.Equal(1, total);
            Assert.Equal(12, macs[0]);
        }

        [Fact]
        public void BuildsReadsLoadsAndClearsTheScanList()
        {
            AddPolled(5, 4, 2);
            AddPolled(12, 8, 8);
            // A second connection type on device 12 adds a second entry rather than replacing the
            // poll one.
            Assert.Equal(0u, CI8124SDK.I8124_AddIOConnection(Slot, 12, Strobe, 1, 8, 20));
            Assert.Equal(Already, CI8124SDK.I8124_AddDevice(Slot, 5, 100));
            // Adding an existing device, or an existing connection type to a device, returns
            // Already and leaves the list as it was.
            Assert.Equal(Already, CI8124SDK.I8124_AddIOConnection(Slot, 12, Strobe, 1, 8, 20));

            ushort count = 0;
            Assert.Equal(0u, CI8124SDK.I8124_GetScanList(Slot, ref count, null, null, null, null, null));
            // Counts entries, not devices: 12 appears twice.
            Assert.Equal(3, count);
            byte[] macs = new byte[count], types = new byte[count];
            ushort[] inputs = new ushort[count], outputs = new ushort[count], eprs = new ushort[count];
            Assert.Equal(0u, CI8124SDK.I8124_GetScanList(Slot, ref count, macs, types, inputs, outputs, eprs));
            Assert.Equal(new byte[] { 5, 12, 12 }, macs);
            Assert.Equal(new byte[] { Poll, Poll, Strobe }, types);
            Assert.Equal(new ushort[] { 4, 8, 1 }, inputs);
            Assert.Equal(new ushort[] { 2, 8, 8 }, outputs);
            // The last AddIOConnection argument comes back here: 10 from AddPolled, 20 for the
            // strobe connection.
            Assert.Equal(new ushort[] { 10, 10, 20 }, eprs);

            Assert.Equal(0u, CI8124SDK.I8124_RemoveIOConnection(Slot, 12, Poll));
            // Only 12's strobe entry is left after its poll connection is removed.
            Assert.Equal(0u, CI8124SDK.I8124_GetDeviceInfoFromScanList(Slot, 12, ref count, types, inputs, outputs, eprs));
            Assert.Equal(1, count);
            Assert.Equal((Strobe, 1, 8, 20), (types[0], inputs[0], outputs[0], eprs[0]));
            Assert.Equal(0u, CI8124SDK.I8124_RemoveDevice(Slot, 5));
            // Removing device 5 removes its entry too, so asking about it gives NotInList.
            Assert.Equal(NotInList, CI8124SDK.I8124_GetDeviceInfoFromScanList(Slot, 5, ref count, null, null, null, null));

            // The import replaces the whole list, so 12's remaining entry is gone and the entries
            // keep the order given.
            Assert.Equal(0u, CI8124SDK.I8124_ImportEEPROM(Slot, 2, new byte[] { 20, 5 }, new byte[] { Poll, Strobe },
                new ushort[] { 2, 4 }, new ushort[] { 2, 2 }, new ushort[] { 30, 40 }));
            Assert.Equal(0u, CI8124SDK.I8124_GetScanList(Slot, ref count, macs, types, inputs, outputs, eprs));
            Assert.Equal(2, count);
            Assert.Equal(new byte[] { 20, 5 }, macs[..2]);
            Assert.Equal(new ushort[] { 30, 40 }, eprs[..2]);

            Assert.Equal(0u, CI8124SDK.I8124_ClearAllConfig(Slot));
            Assert.Equal(0u, CI8124SDK.I8124_GetScanList(Slot, ref count, null, null, null, null, null));
            Assert.Equal(0, count);
        }

        [Fact]
        public void StartsAndStopsDevicesAndWatchesTheirStatus()
        {
            AddPolled(5, 4, 2);
            AddPolled(12, 8, 8);
            Assert.Equal(0u, CI8124SDK.I8124_StartDevice(Slot, 5));
            // Starting one device moves the master status off 0x18; once no device runs it goes
            // back to 0x18.
            Assert.Equal(0x08u, CI8124SDK.I8124_GetMasterStatus(Slot));   // no longer idle
            Assert.Equal(0u, CI8124SDK.I8124_StopDevice(Slot, 5));
            Assert.Equal(0x18u, CI8124SDK.I8124_GetMasterStatus(Slot));

            Assert.Equal(0u, CI8124SDK.I8124_StartAllDevice(Slot));
            Assert.Equal(0u, CI8124SDK.I8124_StopDevice(Slot, 5));
            Assert.Equal(0x08u, CI8124SDK.I8124_GetMasterStatus(Slot));   // 12 still runs
            // A running device whose sizes match reports status 0.
            Assert.Equal(0x00u, CI8124SDK.I8124_GetSlaveStatus(Slot, 12));
            Assert.Equal(0u, CI8124SDK.I8124_StopAllDevice(Slot));
            Assert.Equal(0x18u, CI8124SDK.I8124_GetMasterStatus(Slot));
        }

        [Fact]
        public void TellsDevicesThatAreMissingMisconfiguredOrTheMaster()
        {
            // Connections and starts need the device to be in the scan list first.
            Assert.Equal(NotInList, CI8124SDK.I8124_AddIOConnection(Slot, 5, Poll, 4, 2, 10));
            Assert.Equal(NotInList, CI8124SDK.I8124_StartDevice(Slot, 5));

            AddPolled(30, 1, 1);   // not on the bus
            AddPolled(20, 4, 2);   // the device has 2 and 2
            // Starting all succeeds even though neither device can exchange data; the trouble
            // shows only in each device's status and on reads.
            Assert.Equal(0u, CI8124SDK.I8124_StartAllDevice(Slot));
            // An absent device and one with wrong sizes report different status codes.
            Assert.Equal(0xC2u, CI8124SDK.I8124_GetSlaveStatus(Slot, 30));
            Assert.Equal(0xC0u, CI8124SDK.I8124_GetSlaveStatus(Slot, 20));
            ushort length = 0;
            Assert.Equal(Offline, CI8124SDK.I8124_ReadInputData(Slot, 30, Poll, ref length, new byte[8]));
            Assert.Equal(Offline, CI8124SDK.I8124_ReadInputData(Slot, 20, Poll, ref length, new byte[8]));

            // Giving the master a MAC ID that a device on the bus already has changes that
            // device's status.
            Assert.Equal(0u, CI8124SDK.I8124_SetMasterMACID(Slot, 5));
            Assert.Equal(0xC1u, CI8124SDK.I8124_GetSlaveStatus(Slot, 5));
        }
    }
}
