using System;

namespace SkinSelect
{
    /// <summary>
    /// A champion's .inibin (version 2, little-endian): byte 0 the version, a u16 the length of
    /// the string data at the file's end, a u16 of flags. Where flag 0x0001 is set, the first
    /// segment follows: a u16 count, then count u32 keys, then count u32 values.
    /// </summary>
    public static class inibin
    {
        /// <summary>
        /// The key of recommended item #1. Items #2 to #6 follow it.
        /// </summary>
        public const uint RecommendedItem1 = 73050088;

        /// <summary>
        /// Writes items[0..5] into the values of the recommended item keys of the inibin held in
        /// data[offset..offset+length], in place. Only keys the data holds are written.
        /// </summary>
        public static void SetRecommendedItems(int[] items, byte[] data, int offset, int length)
        {
            int flags = BitConverter.ToUInt16(data, offset + 3);
            if ((flags & 0x0001) == 0)
            {
                return;
            }

            int count = BitConverter.ToUInt16(data, offset + 5);
            int keys = offset + 7;
            int values = keys + count * 4;
            if (values + count * 4 > offset + length)
            {
                return;
            }

            for (int i = 0; i < count; i++)
            {
                uint key = BitConverter.ToUInt32(data, keys + i * 4);
                if (key >= RecommendedItem1 && key < RecommendedItem1 + items.Length)
                {
                    BitConverter.GetBytes(items[key - RecommendedItem1]).CopyTo(data, values + i * 4);
                }
            }
        }
    }
}
