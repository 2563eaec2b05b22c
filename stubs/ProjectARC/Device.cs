// ProjectARC ホストSDKの代わりとなるスタブです。デバイス・プラグインの契約（IDevice ほか）を定義します。
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using NorroRio.Communication;

namespace NorroRio.ProjectARC
{
    /// <summary>
    /// デバイスの種類です。
    /// </summary>
    public enum DeviceType
    {
        /// <summary>
        /// 調節計
        /// </summary>
        Controller,

        /// <summary>
        /// DB6シリーズ
        /// </summary>
        DB6Series,
    }

    /// <summary>
    /// デバイスが対応する通信の種類です。
    /// </summary>
    public enum DeviceCommType
    {
        /// <summary>
        /// 通信ポート（シリアル・USB・Ethernet）
        /// </summary>
        Com,
    }

    /// <summary>
    /// 記録データの状態です。
    /// </summary>
    public enum DataStatus
    {
        /// <summary>
        /// 正常
        /// </summary>
        Normal,

        /// <summary>
        /// レンジ上限超過
        /// </summary>
        OverRange,

        /// <summary>
        /// レンジ下限超過
        /// </summary>
        UnderRange,

        /// <summary>
        /// 無効
        /// </summary>
        Invalid,
    }

    /// <summary>
    /// ProjectARC 共通の定義です。
    /// </summary>
    public static class Definition
    {
        /// <summary>
        /// 形式コードのワイルドカード文字です。
        /// </summary>
        public const string WildCard = "*";

        /// <summary>
        /// 既定のフォント名です。
        /// </summary>
        public static readonly string DefaultFontFamily = FontFamily.GenericSansSerif.Name;
    }

    /// <summary>
    /// バス上のデバイスを検索するための情報です。
    /// </summary>
    public interface IScanable
    {
        /// <summary>
        /// 検索に使うファンクションを取得します。
        /// </summary>
        DeviceFunction Function { get; }

        /// <summary>
        /// 検索コマンド（先頭のリファレンス番号）を取得します。
        /// </summary>
        CommandCode ScanCommand { get; }

        /// <summary>
        /// 読み込み数を取得します。
        /// </summary>
        int ReadCount { get; }

        /// <summary>
        /// 検索の受信データから形式コードを取り出し、検証します。
        /// </summary>
        bool ValidateScanReceive(byte[] receive, out string model);
    }

    /// <summary>
    /// デバイスです。
    /// </summary>
    public interface IDevice
    {
        /// <summary>
        /// 形式コードを取得します。
        /// </summary>
        string ModelCode { get; }

        /// <summary>
        /// デバイス名を取得します。
        /// </summary>
        string DeviceName { get; }

        /// <summary>
        /// 表示名を取得・設定します。
        /// </summary>
        string DisplayName { get; set; }

        /// <summary>
        /// デバイスの種類を取得します。
        /// </summary>
        DeviceType DeviceType { get; }

        /// <summary>
        /// 対応する通信を取得します。
        /// </summary>
        DeviceCommType SupportedCommunication { get; }

        /// <summary>
        /// 既定のリトライ回数を取得します。
        /// </summary>
        int DefaultRetryCount { get; }

        /// <summary>
        /// 既定のタイムアウト（ミリ秒）を取得します。
        /// </summary>
        int DefaultTimeout { get; }

        /// <summary>
        /// 既定のコマンド間隔（ミリ秒）を取得します。
        /// </summary>
        int DefaultCommandInterval { get; }

        /// <summary>
        /// 既定のデバイス遅延（ミリ秒）を取得します。
        /// </summary>
        int DefaultDeviceDelay { get; }

        /// <summary>
        /// 既定の更新周期（ミリ秒）を取得します。
        /// </summary>
        int DefaultUpdateCycle { get; }

        /// <summary>
        /// アイコンを取得します。
        /// </summary>
        Icon Icon { get; }

        /// <summary>
        /// パラメーター設定ができるかどうかを取得します。
        /// </summary>
        bool CanParameterConfig { get; }

        /// <summary>
        /// Webサイトを持つかどうかを取得します。
        /// </summary>
        bool HasWebSite { get; }

        /// <summary>
        /// FTPサーバーを持つかどうかを取得します。
        /// </summary>
        bool HasFTPServer { get; }

        /// <summary>
        /// 設定ができるかどうかを取得します。
        /// </summary>
        bool IsEnableConfigure { get; }

        /// <summary>
        /// バス検索の情報を作成します。
        /// </summary>
        IScanable CreateScanable();

        /// <summary>
        /// 通信の前に、接続されている機器の形式を検証します。
        /// </summary>
        bool ValidateModelBeforeComm(ICommunication com, byte slaveAddress, out string model);

        /// <summary>
        /// 形式コードが一致しているかを検証します。
        /// </summary>
        bool ValidateMatchModelCode(string model);

        /// <summary>
        /// 読み取り可能な機器かどうかを検証します。
        /// </summary>
        bool ValidateReadableModelCode(string model);
    }

    /// <summary>
    /// 新しいデバイスの形式コードを作るウィザードです。
    /// </summary>
    public interface IWizard
    {
        /// <summary>
        /// ウィザードの編集コントロールを取得します。
        /// </summary>
        IEnumerable<Control> GetEditors();

        /// <summary>
        /// 形式コードを設定した編集コントロールを取得します。
        /// </summary>
        IEnumerable<Control> GetEditors(string modelCode);

        /// <summary>
        /// 選択から形式コードを作成します。
        /// </summary>
        string CreateCode();

        /// <summary>
        /// 選択が変わったときに発生します。
        /// </summary>
        event EventHandler ValueChanged;
    }

    /// <summary>
    /// デバイス・プラグインの生成クラスです。ProjectARC はこれを通してプラグインを読み込みます。
    /// </summary>
    public interface IDeviceFactory
    {
        /// <summary>
        /// 使用できるデバイスを取得します。
        /// </summary>
        IDictionary<string, DeviceType> GetSupportedDevices();

        /// <summary>
        /// 設定できるデバイスを取得します。
        /// </summary>
        IDictionary<string, DeviceType> GetConfigureDevices();

        /// <summary>
        /// デバイスのウィザードを取得します。
        /// </summary>
        IWizard GetWizard(string device);

        /// <summary>
        /// 形式コードを検証します。
        /// </summary>
        bool ValidateCode(string modelCode, out string message);

        /// <summary>
        /// 形式コードからデバイスを作成します。
        /// </summary>
        IDevice Create(string modelCode);
    }
}
