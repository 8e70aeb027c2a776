using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Telerik.WinControls.UI.Barcode.Symbology
{
    public class UTF8 : Telerik.WinControls.UI.Barcode.Symbology.ECIBase
    {

        Encoder encoder;
        public UTF8()
        {
            encoder = Encoding.UTF8.GetEncoder();
        }

        /// <summary>
        /// Keys are char indices 0 to Length-1, and empty input gives an empty dictionary. Example:
        /// 'é' encodes as bytes C3 A9, stored as 1100001110101001.
        /// </summary>
        public override Dictionary<int, string> EncodeData(string dataToEncode)
        {
            Dictionary<int, string> returnValue = new Dictionary<int, string>();

            for (int i = 0; i < dataToEncode.Length; i++)
            {
                char[] charValue = new char[] { dataToEncode[i] };
                // Each char is encoded alone and flushed, except a high surrogate that starts a pair:
                // it is held by the encoder and the pair's bytes are stored at the low surrogate's index.
                bool flush = !char.IsSurrogatePair(dataToEncode, i);
                int byteCount = encoder.GetByteCount(charValue, 0, 1, flush);
                byte[] byteValue = new byte[byteCount];
                int bytesEncodedCount = encoder.GetBytes(charValue, 0, 1, byteValue, 0, flush);

                if (bytesEncodedCount == 1) // If the character was a single byte character, simply add it to the dictionary.
                    returnValue.Add(i, Convert.ToString(byteValue[0], 2).PadLeft(8, '0'));
                else // If the character was a multi-byte character, extract all the individual bytes and combine them into an 8-bit string.
                {
                    StringBuilder builder = new StringBuilder();
                    foreach (byte byteFormOfChar in byteValue)
                    {
                        // PadLeft keeps every byte exactly 8 bits wide, so 5 becomes 00000101.
                        builder.Append(Convert.ToString(byteFormOfChar, 2).PadLeft(8, '0'));
                    }
                    returnValue.Add(i, builder.ToString());
                }
            }
            return returnValue;
        }

        public override string ValidateData(string valueToValidate)
        {
            return valueToValidate;
        }
    }
}
