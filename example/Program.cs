/*
 * Runs one whole session against the first card reported, printing each step with Ok. Main gives
 * up with exit code 1 only when no card is found or the card cannot be opened; any later error is
 * printed and the run goes on. Asynchronous steps (the bus search and the attribute read) are
 * started first, then polled through WaitFor until they answer or time out. The order matters:
 * open the card, search, build the scan list from the search result, start the devices, exchange
 * data, then stop before closing.
 */
using System;
using System.Linq;
using I8124_CSharp_XPe;

// A program of the kind that uses CI8124SDK: it opens the first I-8124 card, sets up the master,
// searches the bus, scans every device found, exchanges I/O data with them and reads their types.
static class Program
{
    const byte Poll = 1;       // the connection type given to every device
    const byte Baud500K = 2;

    static int Main()
    {
        byte total = 0;
        var slots = new byte[16];
        // Fills total with the card count and slots with their slot numbers, so slots must be
        // large enough for every card.
        CI8124SDK.I8124_TotalI8124Module(ref total, slots);
        if (total == 0)
        {
            Console.WriteLine("No I-8124 card found.");
            return 1;
        }
        // Only the first reported slot is used from here on, and every later call needs it to be
        // active.
        byte slot = slots[0];
        Console.WriteLine($"I-8124 cards in slots {string.Join(", ", slots.Take(total))}; using slot {slot}");
        if (!Ok("Open the card", CI8124SDK.I8124_ActiveModule(slot)))
            return 1;

        Console.WriteLine($"Driver version {Version(CI8124SDK.I8124_GetDLLVersion())}, " +
                          $"firmware version {Version(CI8124SDK.I8124_GetFirmwareVersion(slot))}");
        // The result is printed but not checked, so the session continues even if the rate is
        // refused.
        Ok("Set the baud rate to 500 Kbaud", CI8124SDK.I8124_SetBaudRate(slot, Baud500K));
        Console.WriteLine($"Master MAC ID {CI8124SDK.I8124_GetMasterMACID(slot)}, " +
                          $"status 0x{CI8124SDK.I8124_GetMasterStatus(slot):X2}");

        ushort count = 0;
        uint searched = CI8124SDK.I8124_SearchAllDevices(slot);
        // A search that starts with 0 is polled until it reports done; a nonzero start code is
        // reported as it is, without polling.
        Ok("Search the bus", searched == 0 ? WaitFor(() => CI8124SDK.I8124_IsSearchOK(slot)) : searched);
        // Null arrays ask only for the count, which sizes the arrays for the second call; with
        // count 0 the loops below do nothing.
        CI8124SDK.I8124_GetSearchedDevices(slot, ref count, null, null, null, null);
        byte[] macs = new byte[count], types = new byte[count];
        ushort[] inputs = new ushort[count], outputs = new ushort[count];
        Ok($"Read the {count} devices found", CI8124SDK.I8124_GetSearchedDevices(slot, ref count, macs, types, inputs, outputs));
        for (int i = 0; i < count; i++)
        {
            Console.WriteLine($"  MAC ID {macs[i]}: type {types[i]}, {inputs[i]} input bytes, {outputs[i]} output bytes");
            // The connection is added only when the device itself was added, and a failure at
            // either step is reported under the same line.
            uint code = CI8124SDK.I8124_AddDevice(slot, macs[i], 1000);
            if (code == 0)
                code = CI8124SDK.I8124_AddIOConnection(slot, macs[i], Poll, inputs[i], outputs[i], 10);
            Ok($"  Add MAC ID {macs[i]} to the scan list", code);
        }

        Ok("Start all devices", CI8124SDK.I8124_StartAllDevice(slot));
        foreach (byte mac in macs)
            Console.WriteLine($"  MAC ID {mac}: status 0x{CI8124SDK.I8124_GetSlaveStatus(slot, mac):X2}");

        for (int i = 0; i < count; i++)
        {
            // Each device gets distinct bytes mac+1, mac+2 and so on; for MAC ID 5 with 2 output
            // bytes this gives 06 07, and the byte cast wraps past 255.
            byte[] output = Enumerable.Range(1, outputs[i]).Select(b => (byte)(macs[i] + b)).ToArray();
            Ok($"  Write {Hex(output)} to MAC ID {macs[i]}",
               CI8124SDK.I8124_WriteOutputData(slot, macs[i], Poll, outputs[i], output));
            // Goes in as the buffer size and comes back as the number of bytes read, so only that
            // many are printed.
            ushort length = inputs[i];
            var input = new byte[inputs[i]];
            if (Ok($"  Read the input of MAC ID {macs[i]}", CI8124SDK.I8124_ReadInputData(slot, macs[i], Poll, ref length, input)))
                Console.WriteLine($"    {Hex(input.Take(length))}");
        }
        // Sized as the sum of every device's input bytes and read from offset 0, which assumes the
        // image holds the inputs back to back.
        var image = new byte[inputs.Sum(n => n)];
        if (Ok("Read the input image", CI8124SDK.I8124_ReadInputArea(slot, 0, (ushort)image.Length, image)))
            Console.WriteLine($"    {Hex(image)}");

        foreach (byte mac in macs)
        {
            ushort length = 0;
            var value = new byte[2];
            // Three steps, each run only if the one before returned 0: send the request, wait for
            // the answer, then fetch its value.
            uint code = CI8124SDK.I8124_GetAttribute(slot, mac, 1, 1, 2);   // identity: device type
            if (code == 0)
                code = WaitFor(() => CI8124SDK.I8124_IsGetAttributeOK(slot, mac));
            if (code == 0)
                code = CI8124SDK.I8124_GetAttributeValue(slot, mac, ref length, value);
            if (Ok($"  Read the device type of MAC ID {mac}", code))
                Console.WriteLine($"    {value[0] | value[1] << 8}");
        }

        Ok("Stop all devices", CI8124SDK.I8124_StopAllDevice(slot));
        Ok("Close the card", CI8124SDK.I8124_CloseModule(slot));
        return 0;
    }

    /// <summary>
    /// Any nonzero code counts as an error and is printed as a number.
    /// </summary>
    static bool Ok(string step, uint code)
    {
        Console.WriteLine(code == 0 ? $"{step}: ok" : $"{step}: error {code}");
        return code == 0;
    }

    // A search or a request is answered over the bus, after a while: ask again for up to five seconds.
    static uint WaitFor(Func<uint> isOk)
    {
        uint code = isOk();
        // The first try is immediate; then up to 500 more tries 10 ms apart, and the last code is
        // returned, still nonzero if the wait ran out.
        for (int tries = 0; code != 0 && tries < 500; tries++)
        {
            System.Threading.Thread.Sleep(10);
            code = isOk();
        }
        return code;
    }

    /// <summary>
    /// Prints the low 16 bits as four 4-bit fields, highest first: 0x1100 gives 1.1.0.0.
    /// </summary>
    static string Version(uint word) => $"{word >> 12 & 15}.{word >> 8 & 15}.{word >> 4 & 15}.{word & 15}";

    /// <summary>
    /// Each byte becomes two uppercase hex digits, separated by spaces.
    /// </summary>
    static string Hex(System.Collections.Generic.IEnumerable<byte> bytes) =>
        string.Join(" ", bytes.Select(b => b.ToString("X2")));
}
