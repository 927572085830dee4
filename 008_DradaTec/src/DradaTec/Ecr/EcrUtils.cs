/*
 * Byte helpers for the terminal protocol: XOR checksums over whole arrays or ranges, a console
 * dump of traffic, and field readers that split reply bytes on the 0x1C separator the same way the
 * transaction parser does.
 */
using System.Text;

namespace DradaTec.Ecr
{
    public class EcrUtils
    {
        public const char FIELD_SEPARATOR = '\x1C';
        /// <summary>
        /// XOR of every byte starting from 0; for 0x31 and 0x32 the result is 0x03.
        /// </summary>
        public static byte CalculateLRC(byte[] data)
        {
            byte lrc = 0x00;
            foreach (var b in data)
            {
                lrc = (byte)(lrc ^ b);
            }
            return lrc;
        }

        /// <summary>
        /// Same XOR over data[offset] through data[offset + length - 1]; a range past the end
        /// throws IndexOutOfRangeException.
        /// </summary>
        public static byte CalculateLRC(byte[] data, int offset, int length)
        {
            byte lrc = 0x00;
            for (int i = offset; i < offset + length; i++)
            {
                lrc = (byte)(lrc ^ data[i]);
            }
            return lrc;
        }

        /// <summary>
        /// Bytes above 0x20 print as characters and the rest, space included, as two hex digits;
        /// the console colour is restored afterwards.
        /// </summary>
        public static void PrintByteArray(byte[] array, System.ConsoleColor color = System.ConsoleColor.White)
        {
            var cOld = System.Console.ForegroundColor;
            System.Console.ForegroundColor = color;
            foreach (var b in array)
            {
                if (b > 32)
                    System.Console.Write($"{(char)b} ");
                else
                    System.Console.Write($"{b:X2} ");
            }
            System.Console.ForegroundColor = cOld;
            System.Console.WriteLine();
        }

        /// <summary>
        /// With stopAtSeparator, stops before a separator without consuming it and reports readBytes,
        /// so the caller steps past the field and then the separator.
        /// </summary>
        public static void ParseArray(byte[] data, int offset, int length, bool stopAtSeparator, out string value, out int readBytes, out bool foundSeparator)
        {
            readBytes = 0;
            foundSeparator = false;
            System.Text.StringBuilder output = new System.Text.StringBuilder();
            for (int i = 0; i < length && offset + i < data.Length; i++)
            {
                if (stopAtSeparator && data[offset + i] == FIELD_SEPARATOR)
                {
                    foundSeparator = true;
                    break;
                }
                readBytes++;
                output.Append((char)data[offset + i]);
            }
            value = output.ToString();
        }

        public static int ParseNextFieldSeparator(byte[] data, int offset)
        {
            int i = 0;
            int length = data.Length - offset;
            for (i = 0; i < length; i++)
            {
                if (data[offset + i] == FIELD_SEPARATOR)
                {
                    return ++i;
                }
            }
            return i;
        }
    }
}
