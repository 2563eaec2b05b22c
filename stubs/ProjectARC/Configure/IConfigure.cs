// ProjectARC ホストSDKの代わりとなるスタブです。パラメーター設定の契約を定義します。
using System.Drawing.Printing;

namespace NorroRio.ProjectARC.Configure
{
    /// <summary>
    /// パラメーター設定ができるデバイスです。
    /// </summary>
    public interface IConfigure
    {
        /// <summary>
        /// 設定データを作成します。
        /// </summary>
        ConfigDataSet.ConfigDataSet GetData();

        /// <summary>
        /// 設定データの印刷ドキュメントを作成します。
        /// </summary>
        PrintDocument GetPrintDocument(ConfigDataSet.ConfigDataSet dataSet);

        /// <summary>
        /// 設定データをCSV文字列にします。
        /// </summary>
        string GetCsv(ConfigDataSet.ConfigDataSet dataSet);

        /// <summary>
        /// 設定レポートの印刷をサポートするかどうかを取得します。
        /// </summary>
        bool PrintConfigSupported { get; }

        /// <summary>
        /// 現在動作中のパラメーターがあるかどうかを取得します。
        /// </summary>
        bool HasRunningParameter { get; }

        /// <summary>
        /// 読み込み中かどうかを取得・設定します。
        /// </summary>
        bool IsReading { get; set; }

        /// <summary>
        /// 書き込み中かどうかを取得・設定します。
        /// </summary>
        bool IsWriting { get; set; }
    }
}
