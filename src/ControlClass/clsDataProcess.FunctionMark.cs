using MagEditWin10.Common;
using System;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Security.Cryptography;
using Windows.Storage.Streams;

namespace MagEditWin10.ControlClass
{
    /// <summary>
    /// リーダーから読み込んだデータを加工する。
    /// </summary>
    public partial class clsDataProcess
    {        /// <summary>
             /// データをファンクションマーク付のデータ形式に加工する。
             /// </summary>
             /// <param name="track1"></param>
             /// <param name="track2"></param>
             /// <param name="track3"></param>
             /// <param name="track4"></param>
             /// <returns></returns>
        public static string DataProcessingWithFunctionMark(IBuffer track1, IBuffer track2, IBuffer track3, IBuffer track4)
        {
            //リーダから送られてきたトラックごとのデータを取得する。            
            var track1String = BufferToString(track1);
            // Each track is decoded on its own, so a multi-byte UTF-8 character cannot span two
            // tracks.
            var track2String = BufferToString(track2);
            var track3String = BufferToString(track3);
            var track4String = BufferToString(track4);
            
            //先頭にファクションマークを付加する。
            track1String = Constants.FUNCTION_MARK + track1String;
            // An empty track still gets its mark, so the result always holds one marked section
            // per track, in order 1 to 4.
            track2String = Constants.FUNCTION_MARK + track2String;
            track3String = Constants.FUNCTION_MARK + track3String;
            track4String = Constants.FUNCTION_MARK + track4String;
            
            // Carriage returns are stripped after the mark is added, so a CR anywhere in a track
            // section is removed.
            track1String = track1String.Replace("\r","");
            track2String = track2String.Replace("\r", "");
            track3String = track3String.Replace("\r", "");
            track4String = track4String.Replace("\r", "");
            
            //トラックデータ全体をまとめる。
            var cardData = track1String + track2String + track3String + track4String;
            
            //コードがゼロ（\u0000）を削除する
            return cardData.Replace("\u0000", "");
        }       
        
        
        /// <summary>
        /// IBufferをstringに変換する
        /// </summary>
        /// <param name="buffer"></param>
        /// <returns></returns>
        private static string BufferToString(IBuffer buffer)
        {
            byte[] data;
            CryptographicBuffer.CopyToByteArray(buffer, out data);
            // Encoding.UTF8 swaps invalid bytes for replacement characters instead of throwing.
            // NUL bytes survive this step and are removed at the end of DataProcessingWithFunctionMark.
            return System.Text.Encoding.UTF8.GetString(data,0,data.Length);
        }
    }
}
