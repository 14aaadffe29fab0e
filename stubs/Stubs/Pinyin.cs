// Stand-in for the outside library NPinyin (not served here): a small working replacement with only the
// members the office console calls. The initials come from the characters' GB2312 codes: the first-level
// characters (0xB0A1-0xD7F9) are ordered by pinyin, so each initial letter covers one range of codes.
// Other characters (second-level characters, letters, digits) are kept as they are.
using System.Text;

namespace NPinyin
{
    public static class Pinyin
    {
        private static readonly Encoding Gb2312 = Encoding.GetEncoding("gb2312");

        private const string Letters = "ABCDEFGHJKLMNOPQRSTWXYZ";

        /// <summary>
        /// First GB2312 code of each letter in Letters; the last entry ends the first level.
        /// </summary>
        private static readonly int[] Starts =
        {
            0xB0A1, 0xB0C5, 0xB2C1, 0xB4EE, 0xB6EA, 0xB7A2, 0xB8C1, 0xB9FE, 0xBBF7, 0xBFA6, 0xC0AC, 0xC2E8,
            0xC4C3, 0xC5B6, 0xC5BE, 0xC6DA, 0xC8BB, 0xC8F6, 0xCBFA, 0xCDDA, 0xCEF4, 0xD1B9, 0xD4D1, 0xD7FA
        };

        /// <summary>
        /// The text as it reads after a round trip through the two encodings.
        /// </summary>
        public static string ConvertEncoding(string text, Encoding srcEncoding, Encoding dstEncoding)
        {
            return dstEncoding.GetString(Encoding.Convert(srcEncoding, dstEncoding, srcEncoding.GetBytes(text)));
        }

        /// <summary>
        /// The upper-case initials of the text's Chinese characters (text in the given encoding), e.g. "客房部" -> "KFB".
        /// </summary>
        public static string GetInitials(string text, Encoding encoding)
        {
            StringBuilder initials = new StringBuilder();
            foreach (char ch in text)
            {
                byte[] code = Encoding.Convert(encoding, Gb2312, encoding.GetBytes(ch.ToString()));
                char initial = ch;
                if (code.Length == 2)
                {
                    int value = code[0] * 256 + code[1];
                    for (int i = 0; i < Letters.Length; i++)
                    {
                        if (value >= Starts[i] && value < Starts[i + 1])
                        {
                            initial = Letters[i];
                            break;
                        }
                    }
                }
                initials.Append(initial);
            }
            return initials.ToString();
        }
    }
}
