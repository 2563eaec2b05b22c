// NorroRio のログ・ライブラリ (NorroRio.Log) の代わりとなるスタブです。System.Diagnostics.Trace に書き出します。
using System;
using System.Diagnostics;

namespace NorroRio.Log
{
    /// <summary>
    /// トレースログを出力します。
    /// </summary>
    public static class TraceLog
    {
        /// <summary>
        /// デバッグ情報を出力します。
        /// </summary>
        /// <param name="message">メッセージ。</param>
        public static void DebugInfo(string message)
        {
            Trace.WriteLine(message, "Debug");
        }

        /// <summary>
        /// 例外をエラーとして出力します。
        /// </summary>
        /// <param name="ex">例外。</param>
        public static void TraceError(Exception ex)
        {
            Trace.TraceError(ex.ToString());
        }
    }
}
