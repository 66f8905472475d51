/*
 * Turns a unit's data set, given as Intel HEX text, into the numeric values of one variable.
 * ReadIntelHex builds a map from address to byte, and GetValues works out each element's offset
 * from the data set start. GetValues then gathers the element's bytes in little-endian order, with
 * GetSize giving the element width, and passes the raw number to ToValue for the sign handling of
 * its type. The map is rebuilt on every call to GetValues, and nothing is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using VALLAREX.BasicApplicationLayer.Defines;

namespace VALLAREX.DiagnosticLayer.VDDFile
{
    /// <summary>
    /// Reads data set variables out of the data set a unit holds, given as Intel HEX text whose
    /// addresses count from the start of the data set.
    /// </summary>
    public static class ECUData
    {
        /// <summary>
        /// The values of the variable at startAddress (an address in the unit's memory, where
        /// the data set begins at dataSetAddress): arraySize values of the given type, Intel byte
        /// order. A value outside the data set is Constants.i32Error, one the data set does not
        /// hold Constants.i32NotAvailable.
        /// </summary>
        public static ECUValue GetValues(int startAddress, int dataSetAddress, int arraySize, CVariables type, string intelHex)
        {
            ECUValue result = new ECUValue();
            // The whole HEX text is parsed again on each call, even when only one variable is
            // read.
            Dictionary<long, byte> memory = ReadIntelHex(intelHex);

            int size = GetSize(type);
            StringBuilder text = new StringBuilder();

            // Math.Max makes an array size of zero or below still read one value.
            for (int index = 0; index < Math.Max(arraySize, 1); index++)
            {
                // Example: startAddress 0x1010, dataSetAddress 0x1000, type U16 and index 2 give
                // 0x10 + 2 * 2 = 0x14; computing in long keeps the difference of two large ints
                // from overflowing.
                long offset = (long)startAddress - dataSetAddress + (long)index * size;
                int value;

                if (offset < 0)
                {
                    value = Constants.i32Error;
                }
                else
                {
                    long raw = 0;
                    bool complete = true;
                    for (int b = 0; b < size; b++)
                    {
                        byte data;
                        // One missing byte makes the whole value not available, so a variable
                        // running past the end of the HEX data gives i32NotAvailable rather than a
                        // partial number.
                        if (!memory.TryGetValue(offset + b, out data))
                        {
                            complete = false;
                            break;
                        }
                        // Bytes are assembled little-endian: 0x34 at offset 0x14 and 0x12 at 0x15
                        // build raw 0x1234.
                        raw |= (long)data << (8 * b);
                    }

                    if (!complete)
                    {
                        value = Constants.i32NotAvailable;
                    }
                    else
                    {
                        value = ToValue(raw, type);
                        // Only complete values reach DataString, each padded to two digits per
                        // byte (0x1234 as U16 gives "1234"), so DataString can hold fewer entries
                        // than valueList.
                        text.Append(raw.ToString("X" + (size * 2).ToString(CultureInfo.InvariantCulture), CultureInfo.InvariantCulture)).Append(' ');
                    }
                }

                result.valueList.Add(value);
            }

            result.DataString = text.ToString().Trim();
            return result;
        }

        /// <summary>
        /// Aliases share the values of the six types and land in the same cases; U32, S32 and any
        /// other value fall to 4 bytes.
        /// </summary>
        private static int GetSize(CVariables type)
        {
            switch (type)
            {
                case CVariables.U08:
                case CVariables.S08:
                    return 1;
                case CVariables.U16:
                case CVariables.S16:
                    return 2;
                default:
                    return 4;
            }
        }

        /// <summary>
        /// Signed types are cut to their width so the top bit gives the sign: raw 0xFF as S08 and
        /// 0xFFFF as S16 both give -1. U32 above 0x7FFFFFFF wraps negative too, so 0xFFFFFFFF gives
        /// -1, while U08 and U16 come back unchanged.
        /// </summary>
        private static int ToValue(long raw, CVariables type)
        {
            switch (type)
            {
                case CVariables.S08:
                    return (sbyte)raw;
                case CVariables.S16:
                    return (short)raw;
                case CVariables.S32:
                case CVariables.U32:
                    return unchecked((int)raw);
                default:
                    return (int)raw;
            }
        }

        /// <summary>The bytes of Intel HEX text by address (data, extended segment and linear address records).</summary>
        private static Dictionary<long, byte> ReadIntelHex(string intelHex)
        {
            Dictionary<long, byte> memory = new Dictionary<long, byte>();
            if (string.IsNullOrEmpty(intelHex))
            {
                return memory;
            }

            long upperAddress = 0;
            using (StringReader reader = new StringReader(intelHex))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    line = line.Trim();
                    // Eleven characters is a record without data: colon, count, address, type and
                    // checksum. Shorter lines and lines without the leading colon are skipped.
                    if (line.Length < 11 || line[0] != ':')
                    {
                        continue;
                    }

                    // A header field that is not hex makes int.Parse throw, and the exception
                    // leaves GetValues.
                    int count = int.Parse(line.Substring(1, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
                    int address = int.Parse(line.Substring(3, 4), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
                    int recordType = int.Parse(line.Substring(7, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
                    // A record shorter than its count claims is skipped whole.
                    if (line.Length < 11 + count * 2)
                    {
                        continue;
                    }

                    switch (recordType)
                    {
                        case 0:
                            for (int i = 0; i < count; i++)
                            {
                                // A later record for the same address overwrites the earlier byte.
                                memory[upperAddress + address + i] = byte.Parse(line.Substring(9 + i * 2, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
                            }
                            break;
                        case 2:
                            // Extended segment address: the value times 16 becomes the base for
                            // the data records that follow.
                            upperAddress = (long)int.Parse(line.Substring(9, 4), NumberStyles.HexNumber, CultureInfo.InvariantCulture) << 4;
                            break;
                        case 4:
                            // Extended linear address: 0001 sets base 0x10000, so a data record at
                            // 0x0020 lands at 0x10020. Other record types, end of file included,
                            // are ignored.
                            upperAddress = (long)int.Parse(line.Substring(9, 4), NumberStyles.HexNumber, CultureInfo.InvariantCulture) << 16;
                            break;
                    }
                }
            }

            return memory;
        }
    }
}
