using System;
using System.Linq;

namespace I8124_CSharp_XPe
{
    /// <summary>
    /// No member sets EntryPoint, so each C# method name is the exact symbol looked up in
    /// I8124_VCPP_XPe.dll when it is first called. Renaming or recasing a method makes that first
    /// call throw EntryPointNotFoundException.
    /// </summary>
    public class CI8124SDK
    {
        //Master's Function
        /// <summary>
        /// This function gets the number of Adam slots that have the 8124 module.
        /// </summary>
        /// <param name="TotalModules">
        /// Pointer to hold the number of modules inside the system that have installed I-8124 cards. The value will set to zero if there is no I-8124 card installed.
        /// </param>
        /// <param name="SlotNoList">
        /// User must allocate a unsigned char array to hold the slot number of I-8124 cards. This parameter is optional. Set it NULL if you don't need this list.
        /// </param>
        /// <returns>
        /// Error Code
        /// </returns>
        [System.Runtime.InteropServices.DllImport("I8124_VCPP_XPe.dll")]
        public static extern uint I8124_TotalI8124Module(ref byte TotalModules,
            [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] byte[] SlotNoList);

        /// <summary>
        /// This function opens the I-8124 master module.
        /// </summary>
        /// <param name="cSlot">
        /// Specify the slot of the I-8124 card using.
        /// </param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("I8124_VCPP_XPe.dll")]
        public static extern uint I8124_ActiveModule(Byte cSlot);


        /// <summary>
        /// This function closes an opened I-8124 master module.
        /// </summary>
        /// <param name="cSlot">
        /// Specify the slot of the I-8124 card using.
        /// </param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("I8124_VCPP_XPe.dll")]
        public static extern uint I8124_CloseModule(Byte cSlot);


        /// <summary>
        /// This function gets the version of the I-8124 SDK.
        /// </summary>
        /// <returns>
        /// Return a Word to hold the version of the SDK. Bit 12-15 represent the Major version, bit 8-11 is the Minor version, bit 4-7 is the sub
        /// version and bit 0-3 is the release version.
        /// </returns>
        [System.Runtime.InteropServices.DllImport("I8124_VCPP_XPe.dll")]
        public static extern uint I8124_GetDLLVersion();


        /// <summary>
        /// This function gets the version of the firmware inside the I-8124 module.
        /// </summary>
        /// <param name="cSlot">
        /// Specify the slot of the I-8124 card using.
        /// </param>
        /// <returns>
        /// Return a Word to hold the version of the firmware. Bit 12-15 represent the Major version, bit 8-11 is the Minor version, bit 4-7 is the sub
        /// version and bit 0-3 is the release version.
        /// </returns>
        [System.Runtime.InteropServices.DllImport("I8124_VCPP_XPe.dll")]
        public static extern uint I8124_GetFirmwareVersion(Byte cSlot);


        /// <summary>
        /// This function resets the firmware of the I-8124 module.
        /// </summary>
        /// <param name="cSlot">
        /// Specify the slot of the I-8124 card using.
        /// </param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("I8124_VCPP_XPe.dll")]
        public static extern uint I8124_ResetFirmware(Byte cSlot);


        /// <summary>
        /// This function retrieves the MAC ID of the master controller.
        /// </summary>
        /// <param name="cSlot">
        /// Specify the slot of the I-8124 card using.
        /// </param>
        /// <returns>
        /// Return the MAC ID of the master controller.
        /// </returns>
        [System.Runtime.InteropServices.DllImport("I8124_VCPP_XPe.dll")]
        public static extern uint I8124_GetMasterMACID(Byte cSlot);


        /// <summary>
        /// This function sets the MAC ID of the master controller.
        /// </summary>
        /// <param name="cSlot">
        /// Specify the slot of the I-8124 card using.
        /// </param>
        /// <param name="MasterMACID">
        /// The new MAC ID of the master controller.
        /// </param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("I8124_VCPP_XPe.dll")]
        public static extern uint I8124_SetMasterMACID(Byte cSlot, Byte MasterMACID);


        /// <summary>
        /// Retrieve the baud rate of the DeviceNet bus.
        /// </summary>
        /// <param name="cSlot">
        /// Specify the slot of the I-8124 card using.
        /// </param>
        /// <returns>
        /// Baud Rate Id
        /// 0 => 125 Kbaud
        /// 1 => 250 Kbaud
        /// 2 => 500 Kbaud
        /// </returns>
        [System.Runtime.InteropServices.DllImport("I8124_VCPP_XPe.dll")]
        public static extern uint I8124_GetBaudRate(Byte cSlot);


        /// <summary>
        /// Set the DeviceNet baud rate.
        /// </summary>
        /// <param name="cSlot">
        /// Specify the slot of the I-8124 card using.
        /// </param>
        /// <param name="BaudRate">
        /// Baud Rate Id
        /// 0 => 125 Kbaud
        /// 1 => 250 Kbaud
        /// 2 => 500 Kbaud
        /// </param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("I8124_VCPP_XPe.dll")]
        public static extern uint I8124_SetBaudRate(Byte cSlot, Byte BaudRate);


        /// <summary>
        /// This function reads out status of the master controller.
        /// </summary>
        /// <param name="cSlot">
        /// Specify the slot of the I-8124 card using.
        /// </param>
        /// <returns>
        /// Bit 0 : Found Duplicate MACID error if this bit is 1, else if the bit is 0.
        /// Bit 1 : Reserved 
        /// Bit 2 : Bus OFF error if this bit is 1 , else if the bit is 0.
        /// Bit 3 : Bus Link Power is OK.
        /// Bit 4 : Bus is at Idle mode or not.
        /// </returns>
        [System.Runtime.InteropServices.DllImport("I8124_VCPP_XPe.dll")]
        public static extern uint I8124_GetMasterStatus(Byte cSlot);


        /// <summary>
        /// This function reads the slave device status except the I/O data part. Because the I/O data part is read regularly, you don't need to call this function to read status for those slave devices that have I/O connection. But if you still call this function to those devices, it's also ok.
        /// </summary>
        /// <param name="cSlot">
        /// Specify the slot of the I-8124 card using.
        /// </param>
        /// <param name="DesMACID">
        /// Remote device's MACID.
        /// </param>
        /// <returns>
        /// 0xC0 : Connection Configuration Fault
        /// 0xC1 : Duplicate MAC ID check failed
        /// 0xC2 : No response from device
        /// 0x00 : OK, the device is online
        /// </returns>
        [System.Runtime.InteropServices.DllImport("I8124_VCPP_XPe.dll")]
        public static extern uint I8124_GetSlaveStatus(Byte cSlot, Byte DesMACID);


        /// <summary>
        /// This function will start communication with the specified device.
        /// </summary>
        /// <param name="cSlot">
        /// Specify the slot of the I-8124 card using.
        /// </param>
        /// <param name="DesMACID">
        /// Remote device's MACID.
        /// </param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("I8124_VCPP_XPe.dll")]
        public static extern uint I8124_StartDevice(Byte cSlot, Byte DesMACID);


        /// <summary>
        /// This function will stop communication with the specified device.
        /// </summary>
        /// <param name="cSlot">
        /// Specify the slot of the I-8124 card using.
        /// </param>
        /// <param name="DesMACID">
        /// Remote device's MACID.
        /// </param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("I8124_VCPP_XPe.dll")]
        public static extern uint I8124_StopDevice(Byte cSlot, Byte DesMACID);


        /// <summary>
        /// This function will start communication with all of the devices that have been added to scanlist.
        /// </summary>
        /// <param name="cSlot">
        /// Specify the slot of the I-8124 card using.
        /// </param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("I8124_VCPP_XPe.dll")]
        public static extern uint I8124_StartAllDevice(Byte cSlot);


        /// <summary>
        /// This function will stop communication with all of the devices that have been added to scanlist.
        /// </summary>
        /// <param name="cSlot">
        /// Specify the slot of the I-8124 card using.
        /// </param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("I8124_VCPP_XPe.dll")]
        public static extern uint I8124_StopAllDevice(Byte cSlot);


        /// <summary>
        /// This function will add a new device into scanlist.
        /// </summary>
        /// <param name="cSlot">
        /// Specify the slot of the I-8124 card using.
        /// </param>
        /// <param name="DesMACID">
        /// The MAC ID of assigned device.
        /// </param>
        /// <param name="Explicit_EPR">
        /// The timeout of explicit message response. The unit is ms.
        /// </param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("I8124_VCPP_XPe.dll")]
        public static extern uint I8124_AddDevice(Byte cSlot, Byte DesMACID, ushort Explicit_EPR);


        /// <summary>
        /// This function will remove the selected device from scanlist.
        /// </summary>
        /// <param name="cSlot">
        /// Specify the slot of the I-8124 card using.
        /// </param>
        /// <param name="DesMACID">
        /// Remote device's MACID.
        /// </param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("I8124_VCPP_XPe.dll")]
        public static extern uint I8124_RemoveDevice(Byte cSlot, Byte DesMACID);


        /// <summary>
        /// Add the specific I/O configuration for a device.
        /// </summary>
        /// <param name="cSlot">
        /// Specify the slot of the I-8124 card using.
        /// </param>
        /// <param name="DesMACID">
        /// Remote device's MACID.
        /// </param>
        /// <param name="ConType">
        /// Connection Configuration:
        /// NCC_POLL_NON_BLK.
        /// NCC_STROBE_BLK.
        /// NCC_CHANGE_OF_STATE_BLK.
        /// NCC_CHANGE_OF_STATE_NON_BLK.
        /// NCC_CYCLIC_BLK.
        /// NCC_CYCLIC_NON_BLK.
        /// NCC_BLK_TRANSFER_BLK.
        /// NCC_BLK_TRANSFER_NON_BLK.
        /// OCC_EXPLICIT.
        /// OCC_POLL_NON_BLK.
        /// OCC_STROBE_BLK.
        /// OCC_CHANGE_OF_STATE_BLK.
        /// OCC_CHANGE_OF_STATE_NON_BLK.
        /// OCC_CYCLIC_BLK.
        /// OCC_CYCLIC_NON_BLK.
        /// OCC_MULTICAST_POLL_NON_BLK.
        /// OCC_MULTICAST_POLL_BLK.
        /// OCC_BLK_TRANSFER_BLK.
        /// OCC_BLK_TRANSFER_NON_BLK.
        /// </param>
        /// <param name="DeviceInputLen">
        /// The input size of the specific I/O connection.
        /// </param>
        /// <param name="DeviceOutputLen">
        /// The output size of the specific I/O connection.
        /// </param>
        /// <param name="EPR">
        /// Expected Packet Rate of the specific I/O connection. The unit is ms.
        /// For Cyclic connection, the define value of EPR_OF_CYCLIC can be used.
        /// For Change of State connection, the
        /// define value of EPR_OF_CHANGE_OF_STATE can be used.
        /// </param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("I8124_VCPP_XPe.dll")]
        public static extern uint I8124_AddIOConnection(Byte cSlot, Byte DesMACID, Byte ConType, ushort DeviceInputLen, ushort DeviceOutputLen, ushort EPR);


        /// <summary>
        /// Remove the specific I/O configuration for a device.
        /// </summary>
        /// <param name="cSlot">
        /// Specify the slot of the I-8124 card using.
        /// </param>
        /// <param name="DesMACID">
        /// Remote device's MACID.
        /// </param>
        /// <param name="ConType">
        /// Connection Configuration:
        /// NCC_POLL_NON_BLK.
        /// NCC_STROBE_BLK.
        /// NCC_CHANGE_OF_STATE_BLK.
        /// NCC_CHANGE_OF_STATE_NON_BLK.
        /// NCC_CYCLIC_BLK.
        /// NCC_CYCLIC_NON_BLK.
        /// NCC_BLK_TRANSFER_BLK.
        /// NCC_BLK_TRANSFER_NON_BLK.
        /// OCC_EXPLICIT.
        /// OCC_POLL_NON_BLK.
        /// OCC_STROBE_BLK.
        /// OCC_CHANGE_OF_STATE_BLK.
        /// OCC_CHANGE_OF_STATE_NON_BLK.
        /// OCC_CYCLIC_BLK.
        /// OCC_CYCLIC_NON_BLK.
        /// OCC_MULTICAST_POLL_NON_BLK.
        /// OCC_MULTICAST_POLL_BLK.
        /// OCC_BLK_TRANSFER_BLK.
        /// OCC_BLK_TRANSFER_NON_BLK.
        /// </param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("I8124_VCPP_XPe.dll")]
        public static extern uint I8124_RemoveIOConnection(Byte cSlot, Byte DesMACID, Byte ConType);


        /// <summary>
        /// This function will get a GetAttribute request and send to the selected device. Call the
        /// "I8124_IsGetAttributeOK" function to check if this attribute is ready to be read, and
        /// "I8124_GetAttributeValue" to get this attribute's value.
        /// </summary>
        /// <param name="cSlot">
        /// Specify the slot of the I-8124 card using.
        /// </param>
        /// <param name="DesMACID">
        /// Remote device's MACID.
        /// </param>
        /// <param name="ClassID">
        /// Object's Class ID.
        /// </param>
        /// <param name="InstanceID">
        /// Object's Instance ID.
        /// </param>
        /// <param name="AttributeID">
        /// Attribute ID.
        /// </param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("I8124_VCPP_XPe.dll")]
        public static extern uint I8124_GetAttribute(Byte cSlot, Byte DesMACID, Byte ClassID, Byte InstanceID, Byte AttributeID);
      

        /// <summary>
        /// This function will get a GetAttribute request and send to the selected device. Call the "I8124_IsGetAttributeOK" function to check if this attribute is ready to be read, and "I8124_GetAttributeValue" to get this attribute's value.
        /// </summary>
        /// <param name="cSlot">
        /// Specify the slot of the I-8124 card using.
        /// </param>
        /// <param name="DesMACID">
        /// Remote device's MACID.
        /// </param>
        /// <param name="ClassID">
        /// Object's Class ID.
        /// </param>
        /// <param name="InstanceID">
        /// Object's Instance ID.
        /// </param>
        /// <param name="AttributeID">
        /// Attribute ID.
        /// </param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("I8124_VCPP_XPe.dll")]
        public static extern uint I8124_GetAttributeW(Byte cSlot, Byte DesMACID, ushort ClassID, ushort InstanceID, Byte AttributeID);
       
        
        /// <summary>
        /// This function is used to check if Explicit Request processing for attribute is completed.
        /// </summary>
        /// <param name="cSlot">
        /// Specify the slot of the I-8124 card using.
        /// </param>
        /// <param name="DesMACID">
        /// Remote device's MACID.
        /// </param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("I8124_VCPP_XPe.dll")]
        public static extern uint I8124_IsGetAttributeOK(Byte cSlot, Byte DesMACID);


        /// <summary>
        /// This function is used to check if Explicit Response processing for attribute is completed.
        /// </summary>
        /// <param name="cSlot">
        /// Specify the slot of the I-8124 card using.
        /// </param>
        /// <param name="DesMACID">
        /// Remote device's MACID.
        /// </param>
        /// <param name="DataLen">
        /// The data length of the Explicit Response message.
        /// </param>
        /// <param name="DATA">
        /// Pointer to hold the response message.
        /// </param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("I8124_VCPP_XPe.dll")]
        public static extern uint I8124_GetAttributeValue(Byte cSlot, Byte DesMACID, ref ushort DataLen, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] Byte[] DATA);


        /// <summary>
        /// This function will get a SetAttribute request and send to the selected device. Call the
        /// "I8124_IsSetAttributeOK" to check if the attribute have been written to the device successfully.
        /// </summary>
        /// <param name="cSlot">
        /// Specify the slot of the I-8124 card using.
        /// </param>
        /// <param name="DesMACID">
        /// Remote device's MACID.
        /// </param>
        /// <param name="ClassID">
        /// Object's Class ID.
        /// </param>
        /// <param name="InstanceID">
        /// Object's Instance ID.
        /// </param>
        /// <param name="AttributeID">
        /// Attribute ID.
        /// </param>
        /// <param name="DataLen">
        /// Data Length of the value of attribute must be set.
        /// </param>
        /// <param name="DATA">
        /// Pointer to hold the new attribute value.
        /// </param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("I8124_VCPP_XPe.dll")]
        public static extern uint I8124_SetAttribute(Byte cSlot, Byte DesMACID, Byte ClassID, Byte InstanceID, Byte AttributeID, ushort DataLen,
            [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] Byte[] DATA);


        /// <summary>
        /// This function will get a SetAttribute request and send to the selected device. Call the "I8124_IsSetAttributeOK" to check if the attribute have been written to the device successfully.
        /// </summary>
        /// <param name="cSlot">
        /// Specify the slot of the I-8124 card using.
        /// </param>
        /// <param name="DesMACID">
        /// Remote device's MACID.
        /// </param>
        /// <param name="ClassID">
        /// Object's Class ID.
        /// </param>
        /// <param name="InstanceID">
        /// Object's Instance ID.
        /// </param>
        /// <param name="AttributeID">
        /// Attribute ID.
        /// </param>
        /// <param name="DataLen">
        /// Data Length of the value of attribute must be set.
        /// </param>
        /// <param name="DATA">
        /// Pointer to hold the new attribute value.
        /// </param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("I8124_VCPP_XPe.dll")]
        public static extern uint I8124_SetAttributeW(Byte cSlot, Byte DesMACID, ushort ClassID, ushort InstanceID, Byte AttributeID, ushort DataLen,
            [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] Byte[] DATA);


        /// <summary>
        /// This function is used to check if Explicit Request processing for attribute is completed.
        /// </summary>
        /// <param name="cSlot">
        /// Specify the slot of the I-8124 card using.
        /// </param>
        /// <param name="DesMACID">
        /// Remote device's MACID.
        /// </param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("I8124_VCPP_XPe.dll")]
        public static extern uint I8124_IsSetAttributeOK(Byte cSlot, Byte DesMACID);


        /// <summary>
        /// This function will clear all of the device settings.
        /// </summary>
        /// <param name="cSlot">
        /// Specify the slot of the I-8124 card using.
        /// </param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("I8124_VCPP_XPe.dll")]
        public static extern uint I8124_ClearAllConfig(Byte cSlot);


        /// <summary>
        /// This function will invoke the UCMM Explicit Request "Scan All Nodes" for network scan.
        /// </summary>
        /// <param name="cSlot">
        /// Specify the slot of the I-8124 card using.
        /// </param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("I8124_VCPP_XPe.dll")]
        public static extern uint I8124_SearchAllDevices(Byte cSlot);


        /// <summary>
        /// This function will invoke the UCMM Explicit Request "Scan Specific Nodes" for network scan. The timeout is about 640ms.
        /// </summary>
        /// <param name="cSlot">
        /// Specify the slot of the I-8124 card using.
        /// </param>
        /// <param name="ListCount">
        /// The length of specific node attempting to find.
        /// </param>
        /// <param name="DesMACIDList">
        /// The specific node list attempting to find.
        /// </param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("I8124_VCPP_XPe.dll")]
        public static extern uint I8124_SearchSpecificDevice(Byte cSlot, ushort ListCount, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] Byte[] DesMACIDList);


        /// <summary>
        /// This function polls the search device status.
        /// </summary>
        /// <param name="cSlot">
        /// Specify the slot of the I-8124 card using.
        /// </param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("I8124_VCPP_XPe.dll")]
        public static extern uint I8124_IsSearchOK(Byte cSlot);


        /// <summary>
        /// This function will acquire all devices that have replied to the UCMM Explicit Request "Scan All Nodes/Individual".
        /// </summary>
        /// <param name="cSlot">
        /// Specify the slot of the I-8124 card using.
        /// </param>
        /// <param name="TotalDevices">
        /// The total device number has been searched.
        /// </param>
        /// <param name="DesMACID">
        /// Store the MAC ID of founded devices.
        /// </param>
        /// <param name="Type">
        /// Store the type ID of founded devices.
        /// </param>
        /// <param name="DeviceInputLen">
        /// Store the input size by bytes of the founded devices.
        /// </param>
        /// <param name="DeviceOutputLen">
        /// Store the output size by bytes of the founded devices.
        /// </param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("I8124_VCPP_XPe.dll")]
        public static extern uint I8124_GetSearchedDevices(Byte cSlot, ref ushort TotalDevices,
            [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] Byte[] DesMACID,
            [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] Byte[] Type,
            [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ushort[] DeviceInputLen,
            [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ushort[] DeviceOutputLen);


        /// <summary>
        /// Acquire the device information of the specified device from the result of scanlist.
        /// </summary>
        /// <param name="cSlot">
        /// Specify the slot of the I-8124 card using.
        /// </param>
        /// <param name="DesMACID">
        /// Remote device's MACID.
        /// </param>
        /// <param name="ListCount">
        /// The number of connection configuration in scanlist.
        /// </param>
        /// <param name="ConnectionTypeList">
        /// The connection configuration of the specific device.
        /// </param>
        /// <param name="InputDataLenList">
        /// Specify the input connection size for each connection configuration. The unit is byte.
        /// </param>
        /// <param name="OutputDataLenList">
        /// Specify the output connection size for each connection configuration. The unit is byte.
        /// </param>
        /// <param name="EPRList">
        /// Specify the expected packet rate of a connection. The unit is ms.
        /// </param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("I8124_VCPP_XPe.dll")]
        public static extern uint I8124_GetDeviceInfoFromScanList(Byte cSlot, Byte DesMACID, ref ushort ListCount,
            [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] Byte[] ConnectionTypeList,
            [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ushort[] InputDataLenList,
            [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ushort[] OutputDataLenList,
            [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ushort[] EPRList);


        /// <summary>
        /// This function will read back the scanlist from the I-8124 module. The application
        /// should call this function two times to get the entire scan list.
        /// </summary>
        /// <param name="cSlot">
        /// Specify the slot of the I-8124 card using.
        /// </param>
        /// <param name="TotalDevices">
        /// Store the device number of the scan list.
        /// </param>
        /// <param name="DesMACIDList">
        /// Pointer to hold the MAC ID list of the scan list.
        /// </param>
        /// <param name="ConnectionTypeList">
        /// Pointer to hold the connection type list of the scan list.
        /// </param>
        /// <param name="InputDataLenList">
        /// Pointer to hold the input size list of the scan list. The unit is byte.
        /// </param>
        /// <param name="OutputDataLenList">
        /// Pointer to hold the output size list of the scan list. The unit is byte.
        /// </param>
        /// <param name="EPR_List">
        /// Pointer to hold the expected packet rate list of the scan list. The unit is ms.
        /// </param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("I8124_VCPP_XPe.dll")]
        public static extern uint I8124_GetScanList(Byte cSlot, ref ushort TotalDevices,
            [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] Byte[] DesMACIDList,
            [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] Byte[] ConnectionTypeList,
            [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ushort[] InputDataLenList,
            [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ushort[] OutputDataLenList,
            [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ushort[] EPR_List);


        /// <summary>
        /// This function will set the scanlist of the I-8124 module.
        /// </summary>
        /// <param name="cSlot">
        /// Specify the slot of the I-8124 card using.
        /// </param>
        /// <param name="ListCount">
        /// The length of the scan list.
        /// </param>
        /// <param name="DesMACIDList">
        /// Pointer to the MAC ID list of the scan list.
        /// </param>
        /// <param name="ConnectionTypeList">
        /// Pointer to the connection type list of the scan list.
        /// </param>
        /// <param name="InputDataLenList">
        /// Pointer to the input size list of the scan list. The unit is byte.
        /// </param>
        /// <param name="OutputDataLenList">
        /// Pointer to the output size list of the scan list. The unit is byte.
        /// </param>
        /// <param name="EPR_List">
        /// Pointer to the expected packet rate list of the scan list. The unit is ms.
        /// </param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("I8124_VCPP_XPe.dll")]
        public static extern uint I8124_ImportEEPROM(Byte cSlot, ushort ListCount,
            [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] Byte[] DesMACIDList,
            [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] Byte[] ConnectionTypeList,
            [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ushort[] InputDataLenList,
            [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ushort[] OutputDataLenList,
            [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ushort[] EPR_List);
     

        /// <summary>
        /// Read Sampled Data from remote I/O device.
        /// </summary>
        /// <param name="cSlot">
        /// Specify the slot of the I-8124 card using.
        /// </param>
        /// <param name="DesMACID">
        /// Remote device's MACID.
        /// </param>
        /// <param name="ConType">
        /// Connection Configuration:
        /// NCC_POLL_NON_BLK.
        /// NCC_STROBE_BLK.
        /// NCC_CHANGE_OF_STATE_BLK.
        /// NCC_CHANGE_OF_STATE_NON_BLK.
        /// NCC_CYCLIC_BLK.
        /// NCC_CYCLIC_NON_BLK.
        /// NCC_BLK_TRANSFER_BLK.
        /// NCC_BLK_TRANSFER_NON_BLK.
        /// OCC_EXPLICIT.
        /// OCC_POLL_NON_BLK.
        /// OCC_STROBE_BLK.
        /// OCC_CHANGE_OF_STATE_BLK.
        /// OCC_CHANGE_OF_STATE_NON_BLK.
        /// OCC_CYCLIC_BLK.
        /// OCC_CYCLIC_NON_BLK.
        /// OCC_MULTICAST_POLL_NON_BLK.
        /// OCC_MULTICAST_POLL_BLK.
        /// OCC_BLK_TRANSFER_BLK.
        /// OCC_BLK_TRANSFER_NON_BLK.
        /// </param>
        /// <param name="IOLen">
        /// The data length of an Input Connection available for receiving.
        /// </param>
        /// <param name="IODATA">
        /// The input data received from the I/O device.
        /// </param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("I8124_VCPP_XPe.dll")]
        public static extern uint I8124_ReadInputData(Byte cSlot, Byte DesMACID, Byte ConType, ref ushort IOLen,
            [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] Byte[] IODATA);


        /// <summary>
        /// Write Output Data to remote I/O device.
        /// </summary>
        /// <param name="cSlot">
        /// Specify the slot of the I-8124 card using.
        /// </param>
        /// <param name="DesMACID">
        /// Remote device's MACID.
        /// </param>
        /// <param name="ConType">
        /// Connection Configuration:
        /// NCC_POLL_NON_BLK.
        /// NCC_STROBE_BLK.
        /// NCC_CHANGE_OF_STATE_BLK.
        /// NCC_CHANGE_OF_STATE_NON_BLK.
        /// NCC_CYCLIC_BLK.
        /// NCC_CYCLIC_NON_BLK.
        /// NCC_BLK_TRANSFER_BLK.
        /// NCC_BLK_TRANSFER_NON_BLK.
        /// OCC_EXPLICIT.
        /// OCC_POLL_NON_BLK.
        /// OCC_STROBE_BLK.
        /// OCC_CHANGE_OF_STATE_BLK.
        /// OCC_CHANGE_OF_STATE_NON_BLK.
        /// OCC_CYCLIC_BLK.
        /// OCC_CYCLIC_NON_BLK.
        /// OCC_MULTICAST_POLL_NON_BLK.
        /// OCC_MULTICAST_POLL_BLK.
        /// OCC_BLK_TRANSFER_BLK.
        /// OCC_BLK_TRANSFER_NON_BLK.
        /// </param>
        /// <param name="IOLen">
        /// The data length of an Output Connection available for sending.
        /// </param>
        /// <param name="IODATA">
        /// Output data send to I/O device.
        /// </param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("I8124_VCPP_XPe.dll")]
        public static extern uint I8124_WriteOutputData(Byte cSlot, Byte DesMACID, Byte ConType, ushort IOLen,
            [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] Byte[] IODATA);


        /// <summary>
        /// Sends Explicit Request Message to device.
        /// </summary>
        /// <param name="cSlot">
        /// Specify the slot of the I-8124 card using.
        /// </param>
        /// <param name="DesMACID">
        /// Remote device's MACID.
        /// </param>
        /// <param name="ServiceID">
        /// Service ID.
        /// </param>
        /// <param name="ClassID">
        /// Object's Class ID.
        /// </param>
        /// <param name="InstanceID">
        /// Object's Instance ID.
        /// </param>
        /// <param name="DataLen">
        /// Length of DATA.
        /// </param>
        /// <param name="DATA">
        /// Data to be sent in the explicit request message.
        /// </param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("I8124_VCPP_XPe.dll")]
        public static extern uint I8124_SendExplicitMSG(Byte cSlot, Byte DesMACID, Byte ServiceID, Byte ClassID, Byte InstanceID, ushort DataLen,
            [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] Byte[] DATA);


        /// <summary>
        /// Sends Explicit Request Message to device.
        /// </summary>
        /// <param name="cSlot">
        /// Specify the slot of the I-8124 card using.
        /// </param>
        /// <param name="DesMACID">
        /// Remote device's MACID.
        /// </param>
        /// <param name="ServiceID">
        /// Service ID.
        /// </param>
        /// <param name="ClassID">
        /// Object's Class ID.
        /// </param>
        /// <param name="InstanceID">
        /// Object's Instance ID.
        /// </param>
        /// <param name="DataLen">
        /// Length of DATA.
        /// </param>
        /// <param name="DATA">
        /// Data to be sent in the explicit request message.
        /// </param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("I8124_VCPP_XPe.dll")]
        public static extern uint I8124_SendExplicitMSG_W(Byte cSlot, Byte DesMACID, Byte ServiceID, ushort ClassID, ushort InstanceID, ushort DataLen,
            [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] Byte[] DATA);


        /// <summary>
        /// This function is used to check if response message of the Explicit Request being processed is received.
        /// </summary>
        /// <param name="cSlot">
        /// Specify the slot of the I-8124 card using.
        /// </param>
        /// <param name="DesMACID">
        /// Remote device's MACID.
        /// </param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("I8124_VCPP_XPe.dll")]
        public static extern uint I8124_IsExplicitMSGRespOK(Byte cSlot, Byte DesMACID);


        /// <summary>
        /// This function is used to acquire the value of explicit response message of the specific device.
        /// </summary>
        /// <param name="cSlot">
        /// Specify the slot of the I-8124 card using.
        /// </param>
        /// <param name="DesMACID">
        /// Remote device's MACID.
        /// </param>
        /// <param name="DataLen">
        /// The data length of the Explicit Response message.
        /// </param>
        /// <param name="DATA">
        /// Pointer to hold the response message.
        /// </param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("I8124_VCPP_XPe.dll")]
        public static extern uint I8124_GetExplicitMSGRespValue(Byte cSlot, Byte DesMACID, ref ushort DataLen,
            [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] Byte[] DATA);


        /// <summary>
        /// Read Sampled Output Data from remote I/O device.
        /// </summary>
        /// <param name="cSlot">
        /// Specify the slot of the I-8124 card using.
        /// </param>
        /// <param name="DesMACID">
        /// Remote device's MACID.
        /// </param>
        /// <param name="ConType">
        /// Connection Configuration:
        /// NCC_POLL_NON_BLK.
        /// NCC_STROBE_BLK.
        /// NCC_CHANGE_OF_STATE_BLK.
        /// NCC_CHANGE_OF_STATE_NON_BLK.
        /// NCC_CYCLIC_BLK.
        /// NCC_CYCLIC_NON_BLK.
        /// NCC_BLK_TRANSFER_BLK.
        /// NCC_BLK_TRANSFER_NON_BLK.
        /// OCC_EXPLICIT.
        /// OCC_POLL_NON_BLK.
        /// OCC_STROBE_BLK.
        /// OCC_CHANGE_OF_STATE_BLK.
        /// OCC_CHANGE_OF_STATE_NON_BLK.
        /// OCC_CYCLIC_BLK.
        /// OCC_CYCLIC_NON_BLK.
        /// OCC_MULTICAST_POLL_NON_BLK.
        /// OCC_MULTICAST_POLL_BLK.
        /// OCC_BLK_TRANSFER_BLK.
        /// OCC_BLK_TRANSFER_NON_BLK.
        /// </param>
        /// <param name="IOLen">
        /// The data length of an Output Connection available for reading back.
        /// </param>
        /// <param name="IODATA">
        /// The output data read back from the I/O device.
        /// </param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("I8124_VCPP_XPe.dll")]
        public static extern uint I8124_ReadbackOutputData(Byte cSlot, Byte DesMACID, Byte ConType, ref ushort IOLen,
            [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] Byte[] IODATA);


        /// <summary>
        /// This function will read I/O data from I/O data image of input area directly.
        /// </summary>
        /// <param name="cSlot">
        /// Specify the slot of the I-8124 card using.
        /// </param>
        /// <param name="Offset">
        /// Data Offset in the I/O data image.
        /// </param>
        /// <param name="DataLen">
        /// The data length which can be read.
        /// </param>
        /// <param name="DataArray">
        /// The data buffer for holing the data which are read from the I/O data image.
        /// </param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("I8124_VCPP_XPe.dll")]
        public static extern uint I8124_ReadInputArea(Byte cSlot, ushort Offset, ushort DataLen,
            [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] Byte[] DataArray);


        /// <summary>
        /// This function will write I/O data to I/O data image of output area directly.
        /// </summary>
        /// <param name="cSlot">
        /// Specify the slot of the I-8124 card using.
        /// </param>
        /// <param name="Offset">
        /// Data Offset in the I/O data image.
        /// </param>
        /// <param name="DataLen">
        /// The data length which can be written.
        /// </param>
        /// <param name="DataArray">
        /// The data buffer for holing the data to be written to the I/O data image.
        /// </param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("I8124_VCPP_XPe.dll")]
        public static extern uint I8124_WriteOutputArea(Byte cSlot, ushort Offset, ushort DataLen,
            [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] Byte[] DataArray);


        /// <summary>
        /// This function will read back I/O data from I/O data image of output area directly.
        /// </summary>
        /// <param name="cSlot">
        /// Specify the slot of the I-8124 card using.
        /// </param>
        /// <param name="Offset">
        /// Data Offset in the I/O data image.
        /// </param>
        /// <param name="DataLen">
        /// The data length which can be read back.
        /// </param>
        /// <param name="DataArray">
        /// The data buffer for holing the data which are read back from the I/O data image.
        /// </param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("I8124_VCPP_XPe.dll")]
        public static extern uint I8124_ReadbackOutputArea(Byte cSlot, ushort Offset, ushort DataLen,
            [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] Byte[] DataArray);
    }
}
