// ProjectARC ホストSDKの代わりとなるスタブです。記録（現在値の収集）の契約を定義します。
using System.Collections.Generic;
using NorroRio.ProjectARC.Recorder.Recording;

namespace NorroRio.ProjectARC.Recorder
{
    /// <summary>
    /// 現在値を記録できるデバイスです。
    /// </summary>
    public interface IRecorder
    {
        /// <summary>
        /// 記録できるパラメーターを取得します。
        /// </summary>
        IEnumerable<ParameterInfo> SupportedParameters { get; }

        /// <summary>
        /// CSVファイル出力をサポートするかどうかを取得します。
        /// </summary>
        bool CsvOutputSupported { get; }
    }
}
