/*
 * Sends frames to a device over a TCP connection and collects the reply, leaving encoding,
 * validation and decoding to the IProtocol instance. Open must succeed before Write or Read, since
 * both use the TcpClient it creates and Close discards. CommProcess ties these together: it writes
 * the encoded command and reads until the expected length arrives or the line stays quiet. It then
 * has the protocol validate and decode the reply. On a CommErrorException it repeats the whole
 * exchange up to RetryCount extra times.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net.Sockets;
using NorroRio.Communication;
using NorroRio.Communication.Protocol;
using NorroRio.Log;
using Properties = NorroRio.Communication.Properties;

namespace NorroRio.ProjectARC.Operation.Communication
{
    /// <summary>
    /// クラス：Ethernetクラス
    /// </summary>
    public class Ethernet : ICommunication, IDisposable
    {
        /// <summary>
        /// TcpClientを取得または設定
        /// </summary>
        private TcpClient _tcpClient;

        /// <summary>
        /// 接続先ホスト名を取得または設定
        /// </summary>
        public string HostName { get; set; }

        /// <summary>
        /// 接続先ポートNo.を取得または設定
        /// </summary>
        public int PortNo{ get; set; }

        /// <summary>
        /// タイムアウト時間(ミリ秒)を取得または設定
        /// </summary>
        public int Timeout { get; set; }

        /// <summary>
        /// リトライ回数を取得または設定
        /// </summary>
        public int RetryCount { get; set; }

        /// <summary>
        /// プロトコルを取得または設定
        /// </summary>
        public IProtocol Protocol { get; set; }

        /// <summary>
        /// Ethernetクラスを初期化する
        /// </summary>
        public Ethernet(IProtocol protocol, string hostName, int portNo, int timeout, int retryCount)
        {
            this._tcpClient = null;

            this.HostName   = hostName;
            this.PortNo     = portNo;            
            this.Timeout    = timeout;
            this.RetryCount = retryCount;
            this.Protocol   = protocol;
        }

        /// <summary>
        /// オープンしているかどうかを取得する。
        /// </summary>
        public bool IsOpen
        {
            get
            {
                 // False before Open, after Close and after a timed-out or failed Open, since each
                 // of those leaves _tcpClient null.
                 return (_tcpClient != null && _tcpClient.Connected);
            }
        }

        /// <summary>
        /// 通信方式を取得する
        /// </summary>
        public CommunicateType Type
        {
            get { return CommunicateType.Ethernet; }
        }

        /// <summary>
        /// 接続する
        /// </summary>
        /// <param name="isRetry">リトライするかどうか設定する</param>
        public void Open(bool isRetry)
        {
            this._tcpClient = new TcpClient();

            var result = _tcpClient.BeginConnect(this.HostName, this.PortNo, null, null);
            // The connect is started asynchronously so it can be abandoned after Timeout
            // milliseconds. On expiry the unfinished client is closed and cleared before the
            // Timeout CommErrorException is raised.
            if (!result.CompletedSynchronously && !result.AsyncWaitHandle.WaitOne(this.Timeout, false))
            {                
                _tcpClient.Close();
                _tcpClient = null;
                throw new CommErrorException(CommErrorType.Timeout);                
            }

            try
            {
                // EndConnect raises any connect failure, such as a refused connection. Close runs
                // first so that IsOpen reports false, then the original exception is rethrown with
                // its stack intact.
                _tcpClient.EndConnect(result);
            }
            catch
            {
                this.Close();
                throw;
            }
        }

        /// <summary>
        /// 切断する／接続を解除する
        /// </summary>
        public void Close()
        {
            if (this._tcpClient != null)
            {
                this._tcpClient.Close();
                this._tcpClient = null;
            }
        }

        /// <summary>
        /// データを書き込む
        /// </summary>
        /// <param name="command">書き込むバイト列</param>
        public void Write(byte[] command)
        {
            byte[] sendCommand = this.Protocol.Encode(command);
            TraceLog.DebugInfo(string.Format(Properties.Resources.Ethernet_SendCommandFormat, BitConverter.ToString(sendCommand)));

            // Requires a successful Open; the encoded frame, not the raw command, goes onto the
            // stream.
            var stream = this._tcpClient.GetStream();                            
            stream.Write(sendCommand, 0, sendCommand.Length);
        }

        /// <summary>
        /// データを読み込む
        /// </summary>
        /// <param name="length">読み込むバイト数</param>
        /// <returns>読み込んだバイト列</returns>
        public byte[] Read(int length)
        {
            Stopwatch stopwatch = new Stopwatch();
            Stopwatch intervalTimer = new Stopwatch();
            // Two timers: stopwatch limits the wait for the first bytes to Timeout, and
            // intervalTimer measures the silence since the last bytes against the protocol's
            // WaitTime.
            int waitTime = this.Protocol.WaitTime;
            
            List<byte> readData = new List<byte>();
            
            stopwatch.Start();
            // Example: with length 8 and a WaitTime of 50, reading stops as soon as at least 8
            // bytes are held, or once more than 50 ms pass after the last chunk if fewer arrived.
            // Before any data, intervalTimer has not started, so only the Timeout check ends the
            // wait.
            do
            {
                // Once data has arrived the stopwatch has been reset and left stopped, so its
                // elapsed time stays 0 and this timeout applies only before the first bytes.
                if (stopwatch.ElapsedMilliseconds > this.Timeout)
                {
                    throw new CommErrorException(CommErrorType.Timeout);
                }

                if (_tcpClient.Available > 0)
                {
                    // Reset also stops the stopwatch, so this branch runs only for the first
                    // chunk.
                    if (stopwatch.IsRunning)
                    {
                        stopwatch.Reset();
                    }

                    var stream = _tcpClient.GetStream();
                    // The buffer is sized to the bytes already available, so the Read call does
                    // not wait for more; the total may end up longer than length.
                    byte[] buffer = new byte[_tcpClient.Available];

                    stream.Read(buffer, 0, buffer.Length);
                    readData.AddRange(buffer);

                    intervalTimer.Restart();
                }
            }
            while(intervalTimer.ElapsedMilliseconds <= waitTime && readData.Count < length); // 受信待ちの時間を超えてデータを読んでいない場合は読み終わったことにする。

            stopwatch.Stop();
            intervalTimer.Stop();

            TraceLog.DebugInfo(string.Format(Properties.Resources.Ethernet_ReceiveCommandFormat, BitConverter.ToString(readData.ToArray())));
            // If ValidateCommand throws, Decode is never reached and the raw reply is discarded.
            this.Protocol.ValidateCommand(readData.ToArray());

            return this.Protocol.Decode(readData.ToArray());
        }

        /// <summary>
        /// 通信を行う。
        /// コマンドを送信して、得られた回答を加工して返す
        /// </summary>
        /// <param name="command">送信バイト列</param>
        /// <param name="length">受信バイト数</param>
        /// <returns>受信バイト列</returns>
        public byte[] CommProcess(Byte[] command, int length)
        {
            List<Byte> readData = new List<Byte>();

            // 失敗したらリトライを行なう
            for (Int32 retry = 0; retry <= this.RetryCount; retry++)
            {
                try
                {
                    // Each attempt repeats the full write and read; with RetryCount 2 there are up
                    // to three attempts.
                    this.Write(command);
                    // Bytes are added only when Read returns, so a failed attempt leaves readData
                    // empty.
                    readData.AddRange(this.Read(length));
                }
                catch (CommErrorException e)
                {
                    // Only CommErrorException triggers a retry; any other exception, such as a
                    // socket IOException, leaves the loop at once. After the last attempt the
                    // error is passed to the caller.
                    if (retry < this.RetryCount)
                    {
                        continue;
                    }
                    throw e;
                }
                break;
            }

            return readData.ToArray();
        }

        /// <summary>
        /// Explicit implementation: callers reach it only through IDisposable, for example in a
        /// using block, and it only closes the connection.
        /// </summary>
        void IDisposable.Dispose()
        {
            // 4.0の_tcpClient.Dispose();はこのメソッドがprivateになっている。よって。
            // ICommunicationのDisposeメソッドを使って解放する
            this.Close();
        }
    }

}
