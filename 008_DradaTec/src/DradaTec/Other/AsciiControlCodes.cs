/*
 * The ASCII control bytes that frame and acknowledge terminal messages.
 */
namespace DradaTec.Other
{
    public static class AsciiControlCodes
    {
        public const byte STX = 0x02;
        public const byte ETX = 0x03;
        public const byte ACK = 0x06;
    }
}
