/*
 * Turns up to four raw track buffers into one string. Each non-null buffer is read into bytes,
 * bytes in 0x21..0x5F between shift-out 0x0E and shift-in 0x0F get their high bit set, the result
 * is decoded as Shift_JIS, and control characters are stripped. The tracks' texts are then joined
 * in order 1 to 4.
 */
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using Windows.Storage.Streams;

namespace MagEditWin10.ControlClass
{
    /// <summary>
    /// トラックバッファ整形クラス
    /// </summary>
    public partial class clsDataProcess
    {
        /// <summary>
        /// トラック処理
        /// </summary>
        /// <param name="track1"></param>
        /// <param name="track2"></param>
        /// <param name="track3"></param>
        /// <param name="track4"></param>
        /// <returns></returns>
        public static string DataProcessing(IBuffer track1, IBuffer track2, IBuffer track3, IBuffer track4)
        {
            // Tracks are appended with no separator. A null track adds nothing, and four null
            // tracks give an empty string.
            var builder = new StringBuilder();
            if (track1 != null)
            {
                builder.Append(IBufferToString(track1));
            }
            if (track2 != null)
            {
                builder.Append(IBufferToString(track2));
            }
            if (track3 != null)
            {
                builder.Append(IBufferToString(track3));
            }
            if (track4 != null)
            {
                builder.Append(IBufferToString(track4));
            }
            return builder.ToString();
        }

        /// <summary>
        /// IBufferをシフトJISの文字列に変換する
        /// </summary>
        /// <param name="buffer">トラックバッファ</param>
        /// <returns></returns>
        private static string IBufferToString(IBuffer buffer)
        {
            using (var dataReader = DataReader.FromBuffer(buffer))
            {
                // The array is sized from buffer.Length so that ReadBytes fills it with the whole
                // buffer in one call.
                var bytes = new byte[buffer.Length];
                dataReader.ReadBytes(bytes);
                return DeleteControlCode(ArrayToSjisText(Jis7ToJis8(bytes)));
            }
        }

        /// <summary>
        /// JIS7コード変換
        /// </summary>
        /// <param name="data">トラックバッファ</param>
        /// <returns></returns>
        private static byte[] Jis7ToJis8(byte[] data)
        {
            var isKanji = false;
            var list = new List<byte>();
            foreach (var c in data)
            {
                // The shift bytes only toggle the mode, and the else branch copies them unchanged
                // because neither lies in 0x21..0x5F. DeleteControlCode removes them later as
                // control characters.
                if (c == 0x0E)
                {
                    isKanji = true;
                }
                else if (c == 0x0F)
                {
                    isKanji = false;
                }

                // Example: 0x0E 0x31 0x0F 0x31 becomes 0x0E 0xB1 0x0F 0x31, so only the first 0x31
                // moves into the half-width katakana range of Shift_JIS.
                if (isKanji && (0x21 <= c && c <= 0x5F))
                {
                    list.Add((byte)(c | 0x80));
                }
                else
                {
                    list.Add(c);
                }
            }

            return list.ToArray();
        }

        /// <summary>
        /// SJISコード出力
        /// </summary>
        /// <param name="data">トラックバッファ</param>
        /// <returns></returns>
        private static string ArrayToSjisText(byte[] data)
        {
            return Encoding.GetEncoding("Shift_JIS").GetString(data);
        }

        /// <summary>
        /// 制御コード削除
        /// </summary>
        /// <param name="input">トラックバッファ</param>
        /// <returns></returns>
        private static string DeleteControlCode(string input)
        {
            // \p{Cc} matches every Unicode control character, so CR, LF and tab are removed along
            // with the leftover shift bytes.
            var pattern = @"\p{Cc}";
            var replacement = "";
            var options = RegexOptions.Singleline;

            return Regex.Replace(input, pattern, replacement, options);
        }
    }
}
