// Stand-in for the converter board (a device), not a model of its firmware. It reads packets
// "u <address> <value>" and "u <address> ?" on standard input and answers each one on standard
// output as "u <address> <value>\r". Start values are given on the command line as
// address=value, e.g. 0=9400 1=600 15=7 18=1 19=0.
using System;
using System.Collections.Generic;
using System.Text;

namespace Board
{
    static class Program
    {
        static void Main(string[] args)
        {
            Dictionary<string, string> memory = new Dictionary<string, string>();
            foreach (string arg in args)
            {
                string[] pair = arg.Split('=');
                memory[pair[0]] = pair[1];
            }
            StringBuilder packet = new StringBuilder();
            int c;
            while ((c = Console.Read()) != -1)
            {
                if (c != '\r' && c != '\n')
                {
                    packet.Append((char)c);
                    continue;
                }
                string[] words = packet.ToString().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                packet.Clear();
                // Anything that is not a "u" packet is ignored.
                if (words.Length != 3 || words[0] != "u")
                {
                    continue;
                }
                string address = words[1];
                if (words[2] != "?")
                {
                    memory[address] = words[2];
                }
                // The switching frequency and the duty cycle come back from what was sent: the
                // period written to 14 and the count written to 7.
                else if (address == "0" && memory.ContainsKey("14"))
                {
                    address = "14";
                }
                else if (address == "5" && memory.ContainsKey("7"))
                {
                    address = "7";
                }
                string value;
                if (!memory.TryGetValue(address, out value))
                {
                    value = "0";
                }
                Console.Write("u " + words[1] + " " + value + "\r");
                Console.Out.Flush();
            }
        }
    }
}
