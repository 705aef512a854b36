/*
 * Tests exchanging I/O data with running devices, one connection at a time and through the card's
 * input and output images. The images place each device's data in scan-list order: device 5 first,
 * then 12. Reads report their length through a ref parameter, and the tests compare only that many
 * bytes. Writes and reads are checked against the connection sizes, the image bounds and the
 * device's running state.
 */
using I8124_CSharp_XPe;
using Xunit;

namespace I8124_CSharp_XPe.Tests
{
    /// <summary>I/O data by connection and through the card's I/O image.</summary>
    public class IoDataTests : CardTest
    {
        [Fact]
        public void ExchangesIoDataWithOneConnection()
        {
            AddPolled(5, 4, 2);
            Assert.Equal(0u, CI8124SDK.I8124_StartDevice(Slot, 5));
            Assert.Equal(0u, CI8124SDK.I8124_WriteOutputData(Slot, 5, Poll, 2, new byte[] { 0xA1, 0xB2 }));

            ushort length = 0;
            var data = new byte[8];
            Assert.Equal(0u, CI8124SDK.I8124_ReadInputData(Slot, 5, Poll, ref length, data));
            // The reported length is the connection's 4 input bytes, not the 8-byte buffer size.
            Assert.Equal(4, length);
            Assert.Equal(new byte[] { 0xA1, 0xB2, 0, 0 }, data[..4]);   // the device echoes its outputs
            Assert.Equal(0u, CI8124SDK.I8124_ReadbackOutputData(Slot, 5, Poll, ref length, data));
            Assert.Equal(2, length);
            Assert.Equal(new byte[] { 0xA1, 0xB2 }, data[..2]);
        }

        [Fact]
        public void ExchangesIoDataThroughTheImage()
        {
            AddPolled(5, 4, 2);
            AddPolled(12, 8, 8);
            Assert.Equal(0u, CI8124SDK.I8124_StartAllDevice(Slot));
            // 10 bytes cover the whole output image: 2 for device 5, then 8 for device 12.
            Assert.Equal(0u, CI8124SDK.I8124_WriteOutputArea(Slot, 0, 10, new byte[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 }));

            var data = new byte[12];
            Assert.Equal(0u, CI8124SDK.I8124_ReadInputArea(Slot, 0, 12, data));
            // The 12-byte input image holds 5's four bytes (its two echoed outputs and two zeros),
            // then 12's eight echoed bytes 3 to 10.
            Assert.Equal(new byte[] { 1, 2, 0, 0, 3, 4, 5, 6, 7, 8, 9, 10 }, data);
            // Offset 1, length 3 spans the end of 5's outputs and the start of 12's.
            Assert.Equal(0u, CI8124SDK.I8124_ReadbackOutputArea(Slot, 1, 3, data));
            Assert.Equal(new byte[] { 2, 3, 4 }, data[..3]);
            ushort length = 0;
            Assert.Equal(0u, CI8124SDK.I8124_ReadbackOutputData(Slot, 12, Poll, ref length, data));
            Assert.Equal(new byte[] { 3, 4, 5, 6, 7, 8, 9, 10 }, data[..8]);
        }

        [Fact]
        public void RefusesAWrongLengthARangePastTheImageAndAStoppedDevice()
        {
            AddPolled(5, 4, 2);
            ushort length = 0;
            // Writing 3 bytes to a 2-byte output is refused.
            Assert.Equal(BadArgument, CI8124SDK.I8124_WriteOutputData(Slot, 5, Poll, 3, new byte[3]));
            // The device was added but never started.
            Assert.Equal(NotRunning, CI8124SDK.I8124_ReadInputData(Slot, 5, Poll, ref length, new byte[4]));
            // The input image is 4 bytes, and offset 2 plus length 3 runs past it.
            Assert.Equal(BadArgument, CI8124SDK.I8124_ReadInputArea(Slot, 2, 3, new byte[3]));
            Assert.Equal(BadArgument, CI8124SDK.I8124_WriteOutputArea(Slot, 0, 3, new byte[3]));
        }

        [Fact]
        public void ResetFirmwareStopsDevicesAndZeroesOutputsKeepingTheScanList()
        {
            AddPolled(5, 4, 2);
            Assert.Equal(0u, CI8124SDK.I8124_StartDevice(Slot, 5));
            Assert.Equal(0u, CI8124SDK.I8124_WriteOutputData(Slot, 5, Poll, 2, new byte[] { 7, 7 }));
            // After the reset, device 5 is still in the scan list, so its outputs can still be
            // read back, now as zeros.
            Assert.Equal(0u, CI8124SDK.I8124_ResetFirmware(Slot));

            Assert.Equal(0x18u, CI8124SDK.I8124_GetMasterStatus(Slot));
            ushort length = 0;
            var data = new byte[2];
            Assert.Equal(0u, CI8124SDK.I8124_ReadbackOutputData(Slot, 5, Poll, ref length, data));
            Assert.Equal(new byte[] { 0, 0 }, data);
        }
    }
}
