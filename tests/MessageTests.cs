/*
 * Tests reading and writing device attributes and sending explicit messages, each as a request
 * followed by a poll and a fetch. The W calls take 16-bit class and instance IDs; the plain ones
 * take 8-bit IDs. A request can be accepted when it is sent and still fail when its answer is
 * checked. One test uses reflection to check which native library every call binds to.
 */
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using I8124_CSharp_XPe;
using Xunit;

namespace I8124_CSharp_XPe.Tests
{
    /// <summary>Attributes and explicit messages, with 8-bit and 16-bit IDs.</summary>
    public class MessageTests : CardTest
    {
        private const byte GetAttributeSingle = 0x0E, SetAttributeSingle = 0x10;

        /// <summary>
        /// Asserts that the answer is ready, fetches it into a 16-byte buffer and trims it to the
        /// reported length.
        /// </summary>
        private static byte[] AttributeValue(byte mac)
        {
            ushort length = 0;
            var data = new byte[16];
            Assert.Equal(0u, CI8124SDK.I8124_IsGetAttributeOK(Slot, mac));
            Assert.Equal(0u, CI8124SDK.I8124_GetAttributeValue(Slot, mac, ref length, data));
            return data[..length];
        }

        private static byte[] ExplicitReply(byte mac)
        {
            ushort length = 0;
            var data = new byte[16];
            Assert.Equal(0u, CI8124SDK.I8124_IsExplicitMSGRespOK(Slot, mac));
            Assert.Equal(0u, CI8124SDK.I8124_GetExplicitMSGRespValue(Slot, mac, ref length, data));
            return data[..length];
        }

        [Fact]
        public void ReadsAndWritesAttributesWith8And16BitIds()
        {
            AddPolled(5, 4, 2);
            Assert.Equal(0u, CI8124SDK.I8124_GetAttribute(Slot, 5, 1, 1, 2));
            // Matches the type 7 that the search reports for device 5.
            Assert.Equal(new byte[] { 7, 0 }, AttributeValue(5));   // the identity's device type

            Assert.Equal(0u, CI8124SDK.I8124_SetAttributeW(Slot, 5, 0x0164, 0x0101, 3, 2, new byte[] { 0xAB, 0xCD }));
            Assert.Equal(0u, CI8124SDK.I8124_IsSetAttributeOK(Slot, 5));
            Assert.Equal(0u, CI8124SDK.I8124_GetAttributeW(Slot, 5, 0x0164, 0x0101, 3));
            Assert.Equal(new byte[] { 0xAB, 0xCD }, AttributeValue(5));
            // Class 0x64 and instance 0x01 differ from 0x0164 and 0x0101, so the earlier value is
            // not found.
            Assert.Equal(0u, CI8124SDK.I8124_GetAttribute(Slot, 5, 0x64, 0x01, 3));   // not the same IDs
            Assert.Equal(NoAttribute, CI8124SDK.I8124_IsGetAttributeOK(Slot, 5));

            Assert.Equal(0u, CI8124SDK.I8124_SetAttribute(Slot, 5, 0x64, 2, 1, 1, new byte[] { 0x42 }));
            Assert.Equal(0u, CI8124SDK.I8124_IsSetAttributeOK(Slot, 5));
            // A value set with 8-bit IDs can be read with the W call, since 0x64 and 2 widen to
            // the same 16-bit IDs.
            Assert.Equal(0u, CI8124SDK.I8124_GetAttributeW(Slot, 5, 0x64, 2, 1));
            Assert.Equal(new byte[] { 0x42 }, AttributeValue(5));
        }

        [Fact]
        public void EveryCallBindsToTheDesktopDriver()
        {
            // Looks only at public methods with a DllImport attribute, and takes the library name
            // from each.
            var libraries = typeof(CI8124SDK).GetMethods()
                .Select(m => m.GetCustomAttribute<DllImportAttribute>()?.Value).Where(v => v != null);
            Assert.All(libraries, library => Assert.Equal("I8124_VCPP_XPe.dll", library));
        }

        [Fact]
        public void SendsExplicitRequestsAndTakesTheirReplies()
        {
            AddPolled(12, 8, 8);
            // The first data byte is the attribute ID and the rest is the value; the count
            // argument is the data length, 3 here.
            Assert.Equal(0u, CI8124SDK.I8124_SendExplicitMSG(Slot, 12, SetAttributeSingle, 0x65, 1, 3, new byte[] { 5, 0x11, 0x22 }));
            // A set request answers with no data.
            Assert.Empty(ExplicitReply(12));
            Assert.Equal(0u, CI8124SDK.I8124_SendExplicitMSG_W(Slot, 12, GetAttributeSingle, 0x65, 1, 1, new byte[] { 5 }));
            Assert.Equal(new byte[] { 0x11, 0x22 }, ExplicitReply(12));

            Assert.Equal(0u, CI8124SDK.I8124_SendExplicitMSG_W(Slot, 12, GetAttributeSingle, 1, 1, 1, new byte[] { 2 }));
            // Attribute 2 of class 1 returns 12, the type the search reports for device 12.
            Assert.Equal(new byte[] { 12, 0 }, ExplicitReply(12));
        }

        [Fact]
        public void AnswersAnUnsetAttributeAMissingDeviceAndAnUnknownService()
        {
            AddPolled(5, 4, 2);
            AddPolled(30, 1, 1);   // not on the bus
            ushort length = 0;
            Assert.Equal(0u, CI8124SDK.I8124_GetAttributeW(Slot, 5, 0x0170, 1, 9));
            Assert.Equal(NoAttribute, CI8124SDK.I8124_IsGetAttributeOK(Slot, 5));
            // The error is reported both when checking the answer and when fetching the value.
            Assert.Equal(NoAttribute, CI8124SDK.I8124_GetAttributeValue(Slot, 5, ref length, new byte[8]));

            Assert.Equal(0u, CI8124SDK.I8124_GetAttribute(Slot, 30, 1, 1, 2));
            // The request to the absent device is accepted, and only the answer reports Offline.
            Assert.Equal(Offline, CI8124SDK.I8124_IsGetAttributeOK(Slot, 30));
            Assert.Equal(0u, CI8124SDK.I8124_SetAttribute(Slot, 30, 1, 1, 7, 1, new byte[] { 1 }));
            Assert.Equal(Offline, CI8124SDK.I8124_IsSetAttributeOK(Slot, 30));
            // Device 12 is on the bus but not in this test's scan list, so the request is refused
            // at once.
            Assert.Equal(NotInList, CI8124SDK.I8124_GetAttribute(Slot, 12, 1, 1, 2));

            Assert.Equal(0u, CI8124SDK.I8124_SendExplicitMSG(Slot, 5, 0x05, 1, 1, 1, new byte[] { 2 }));
            // Service 0x05 is accepted when sent and refused in the answer.
            Assert.Equal(BadService, CI8124SDK.I8124_IsExplicitMSGRespOK(Slot, 5));
        }
    }
}
