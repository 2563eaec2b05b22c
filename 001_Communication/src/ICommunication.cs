using System;
using NorroRio.Communication.Protocol;

namespace NorroRio.Communication
{
    /// <summary>
    /// 通信インターフェースです。
    /// </summary>
    public interface ICommunication : IDisposable
    {
        /// <summary>
        /// 通信が開かれているかどうかを取得します。
        /// </summary>
        bool IsOpen { get; }

        /// <summary>
        /// 通信タイプを取得します。
        /// </summary>
        CommunicateType Type { get; }
        
        /// <summary>
        /// 通信ポートを開きます。
        /// </summary>
        /// <param name="isRetry"></param>
        void Open(bool isRetry);

        /// <summary>
        /// 通信ポートを閉じます。
        /// </summary>
        void Close();

        /// <summary>
        /// データを読み込みます。
        /// </summary>
        /// <param name="length"></param>
        /// <returns></returns>
        byte[] Read(int length);

        /// <summary>
        /// コマンドを送信します。
        /// </summary>
        /// <param name="command"></param>
        void Write(byte[] command);

        /// <summary>
        /// コマンドを送信しつつ戻り文字列を読み込みます。
        /// </summary>
        /// <param name="command"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        byte[] CommProcess(byte[] command, int length);
    }

    /// <summary>
    /// Holds the settings for one kind of link and builds the matching ICommunication from them.
    /// Timeout is in milliseconds and RetryCount is a count. Both are settable, so a created
    /// ICommunication is built from whatever values are in place at the moment CreateCommunication
    /// is called.
    /// </summary>
    public interface ICommunicationConfig
    {
        /// <summary>
        /// タイムアウト値（ミリ秒）
        /// </summary>
        int Timeout { get; set; }

        /// <summary>
        /// リトライ回数
        /// </summary>
        int RetryCount { get; set; }

        /// <summary>
        /// 通信オブジェクトを生成します。
        /// </summary>
        /// <returns></returns>
        ICommunication CreateCommunication();
    }
}
