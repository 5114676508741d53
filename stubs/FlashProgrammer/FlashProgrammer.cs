// Stand-in for the flash programmer that the Update menu starts (another program): it writes
// nothing to a board. It takes "-i <port> -b <baud> <file>", reads the file as Intel HEX, checks
// each record's checksum and prints the port, the baud rate and the number of data bytes that it
// would program.
using System;
using System.IO;

namespace FlashProgrammer
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length != 5 || args[0] != "-i" || args[2] != "-b")
            {
                Console.WriteLine("Usage: -i <port> -b <baud> <file>");
                return 2;
            }
            int dataBytes = 0;
            try
            {
                string[] lines = File.ReadAllLines(args[4]);
                for (int row = 0; row < lines.Length; row++)
                {
                    string record = lines[row].Trim();
                    if (record.Length == 0)
                    {
                        continue;
                    }
                    // ":" then byte count, address (2 bytes), type, data and checksum, in hex.
                    if (!record.StartsWith(":") || record.Length < 11 || record.Length % 2 == 0)
                    {
                        Console.WriteLine("Not an Intel HEX record in line " + (row + 1));
                        return 1;
                    }
                    int sum = 0;
                    for (int index = 1; index < record.Length; index += 2)
                    {
                        sum += Convert.ToByte(record.Substring(index, 2), 16);
                    }
                    int count = Convert.ToByte(record.Substring(1, 2), 16);
                    if (record.Length != 11 + 2 * count || (sum & 0xFF) != 0)
                    {
                        Console.WriteLine("Bad length or checksum in line " + (row + 1));
                        return 1;
                    }
                    if (record.Substring(7, 2) == "00")
                    {
                        dataBytes += count;
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Could not read " + args[4] + ": " + ex.Message);
                return 1;
            }
            Console.WriteLine("Port: " + args[1]);
            Console.WriteLine("Baud rate: " + args[3]);
            Console.WriteLine("Data bytes to program: " + dataBytes);
            return 0;
        }
    }
}
