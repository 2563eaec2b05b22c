/*
 * Serial-port transport that frames outgoing commands with the assigned IProtocol, sends them, and
 * collects the reply until the line goes quiet. Open copies the stored settings onto the port,
 * closing it first, and opens it, optionally retrying. CommProcess pairs Write and Read and
 * repeats the whole exchange when a CommErrorException occurs. Read waits up to Timeout ms for the
 * first byte, then reads until no bytes arrive for Protocol.WaitTime ms. It validates the buffer
 * with the protocol and returns the decoded payload. Protocol must be set before Write or Read,
 * because the parameterless constructor leaves it null.
 */
using NorroRio.Communication;
using NorroRio.Communication.Protocol;
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Diagnostics;

namespace NorroRio.ProjectARC.Operation.Communication
{
    /// <summary>
    /// シリアル通信クラスです。
    /// </summary>
    public class Serial : ICommunication, IDisposable
    {

        /// <summary>
        /// PortのOpenに失敗したときのリトライ回数
        /// </summary>
        const int OpenRetryCount = 40;
        /// <summary>
        /// シリアルポート
        /// </summary>
        SerialPort _serialPort;

        /// <summary>
        /// ポート名
        /// </summary>
        public string PortName
        {
            get;
            private set;
        }

        /// <summary>
        /// ボーレート
        /// </summary>
        public int BaudRate
        {
            get;
            private set;
        }

        /// <summary>
        /// パリティ
        /// </summary>
        public Parity Parity
        {
            get;
            private set;
        }

        /// <summary>
        /// データビット
        /// </summary>
        public int DataBits
        {
            get;
            private set;
        }

        /// <summary>
        /// ストップビット
        /// </summary>
        public StopBits StopBits
        {
            get;
            private set;
        }

        /// <summary>
        /// ReceiveのTimeout値(ms)
        /// </summary>
        public int Timeout
        {
            get;
            set;
        }

        /// <summary>
        /// リトライ回数
        /// </summary>
        public int RetryCount
        {
            get;
            set;
        }

        /// <summary>
        /// プロトコル
        /// </summary>
        public IProtocol Protocol
        {
            get;
            set;
        }

        /// <summary>
        /// 通信規格「Std IO, 9600baud, 8 bit length, non parity, 1 stop bit.」の、デフォルトのSerialクラスのインスタンスを作成します。
        /// </summary>
        public Serial()
                : this(null, string.Empty, 9600, Parity.None, 8, StopBits.One, 2000, 3)
        {
        }

        /// <summary>
        /// Serialクラスの新しいインスタンスを作成します。
        /// </summary>
        /// <param name="protocol">通信で使用するプロトコル。</param>
        /// <param name="portName">通信ポート(COM1等)。</param>
        /// <param name="baudRate">通信速度。</param>
        /// <param name="parity">パリティー(奇数・偶数)。</param>
        /// <param name="dataBits">データビット(7or8)。</param>
        /// <param name="stopBits">ストップビット(通常1)。</param>
        /// <param name="timeout">タイムアウト時間(msec)</param>
        /// <param name="retryCount">リトライ回数。</param>
        public Serial(IProtocol protocol, string portName, int baudRate, Parity parity, int dataBits, StopBits stopBits, int timeout, int retryCount)
        {
                // Only InitializePort copies the settings onto this port, and it runs when Open is
                // called.
                _serialPort = new SerialPort();

                PortName = portName;
                BaudRate = baudRate;
                Parity = parity;
                DataBits = dataBits;
                StopBits = stopBits;
                Timeout = timeout;
                RetryCount = retryCount;
                Protocol = protocol;
        }
        /// <summary>
        /// Serialクラスの新しいインスタンスを作成します。
        /// </summary>
        /// <param name="serialPort">SerialPort</param>
        /// <param name="protocol">通信で使用するプロトコル。</param>
        /// <param name="portName">通信ポート(COM1等)。</param>
        /// <param name="baudRate">通信速度。</param>
        /// <param name="parity">パリティー(奇数・偶数)。</param>
        /// <param name="dataBits">データビット(7or8)。</param>
        /// <param name="stopBits">ストップビット(通常1)。</param>
        /// <param name="timeout">タイムアウト時間(msec)</param>
        /// <param name="retryCount">リトライ回数。</param>
        public Serial(SerialPort serialPort, IProtocol protocol, string portName, int baudRate, 
                                   Parity parity, int dataBits, StopBits stopBits, int timeout, int retryCount)
        {
                // InitializePort and Dispose skip a null port, but IsOpen, Open, Close, Write and
                // Read need a non-null one.
                _serialPort = serialPort;

                PortName = portName;
                BaudRate = baudRate;
                Parity = parity;
                DataBits = dataBits;
                StopBits = stopBits;
                Timeout = timeout;
                RetryCount = retryCount;
                Protocol = protocol;
        }
        /// <summary>
        /// ポートを初期化します。
        /// </summary>
        void InitializePort()
        {
                if (_serialPort != null)
                {
                        // SerialPort refuses a PortName change while open, so the port is closed
                        // before the stored settings are applied; this lets Open be called again
                        // after settings change.
                        if (_serialPort.IsOpen)
                        {
                                _serialPort.Close();
                        }

                        // The port's own read and write timeouts are fixed at 2000 ms; Read does
                        // its own timing with the Timeout property and only reads bytes
                        // BytesToRead already reports.
                        _serialPort.ReadTimeout = 2000;
                        _serialPort.WriteTimeout = 2000;
                        _serialPort.PortName = PortName;
                        _serialPort.BaudRate = BaudRate;
                        _serialPort.Parity = Parity;
                        _serialPort.DataBits = DataBits;
                        _serialPort.StopBits = StopBits;
                }
        }

        /// <summary>
        /// この通信インスタンスが開かれている状態かどうかを示す値を取得します。
        /// </summary>
        public bool IsOpen
        {
                get { return _serialPort.IsOpen; }
        }

        /// <summary>
        /// この通信の種別を取得します。
        /// </summary>
        public CommunicateType Type
        {
                get { return CommunicateType.Serial; }
        }

        /// <summary>
        /// 通信を開ます。
        /// </summary>
        /// <param name="isRetry">通信開始時にポートのリトライを行うかどうかを示す値。</param>
        public void Open(bool isRetry)
        {
                // With isRetry, one failed attempt is followed by up to 40 more, each after a 500
                // ms wait. The worst case is 41 attempts and about 20.5 s before the last
                // exception propagates.
                int openCnt = 0;
                while (true)
                {
                        try
                        {
                                InitializePort();
                                _serialPort.Open();
                        }
                        catch (Exception ex)
                        {
                                if (isRetry)
                                {
                                        // Spins on the stopwatch without sleeping, keeping the
                                        // calling thread busy for the whole 500 ms.
                                        var sw = Stopwatch.StartNew();
                                        while (sw.ElapsedMilliseconds < 500) ;
                                        if (openCnt < OpenRetryCount)
                                        {
                                                openCnt++;
                                                continue;
                                        }
                                        throw ex;
                                }
                                // Without isRetry, the first failure propagates at once.
                                throw ex;
                        }
                        // Reached only after Open succeeds.
                        break;
                }
        }

        /// <summary>
        /// 通信を終了します。
        /// </summary>
        public void Close()
        {
                _serialPort.Close();
        }

        /// <summary>
        /// コマンドを送信します。
        /// </summary>
        /// <param name="command">送信するコマンド。</param>
        public void Write(byte[] command)
        {
                // RTU appends a CRC to the bytes, while ASCII turns them into a ':'-prefixed hex
                // text frame ending in CR LF.
                byte[] sendCommand = Protocol.Encode(command);

                //送信前にリードバッファをからにする。
                _serialPort.DiscardInBuffer();

                //データを送信する
                _serialPort.Write(sendCommand, 0, sendCommand.Length);
        }

        /// <summary>
        /// コマンドを受信します。
        /// </summary>
        /// <param name="length">受信するコマンドの長さ</param>
        /// <returns></returns>
        public byte[] Read(int length)
        {
                // SendWatch measures the wait for the first byte, and AcceptWatch measures the
                // silence since the last bytes arrived.
                Stopwatch SendWatch = new Stopwatch(); //送信完了を確認する時間を管理する時計。
                Stopwatch AcceptWatch = new Stopwatch(); //コマンド受信完了を確認する時間を管理する時計

                int waitMilliseconds = Protocol.WaitTime;

                // 受信データを格納するリスト
                List<byte> receiveDatas = new List<byte>();

                //時計スタート
                SendWatch.Start();

                // AcceptWatch is not started until data arrives, so its elapsed time stays 0 and
                // the loop continues until data comes or Timeout passes. Afterwards, the loop ends
                // once more than WaitTime ms pass with no new bytes. With RTU's 50 ms, a reply
                // arriving in pieces ends 50 ms after its last piece.
                do
                {
                        // Reset stops SendWatch and zeroes it at the first data, so Timeout only
                        // bounds the wait for the reply to begin.
                        if (SendWatch.ElapsedMilliseconds > Timeout)
                        {
                                throw new CommErrorException(CommErrorType.Timeout);
                        }

                        // The loop polls BytesToRead continuously without sleeping.
                        if (_serialPort.BytesToRead > 0)
                        {
                                if (SendWatch.IsRunning)
                                {
                                        SendWatch.Reset();
                                }

                                //ポートから受信
                                byte[] buf = new byte[_serialPort.BytesToRead];
                                _serialPort.Read(buf, 0, buf.Length);

                                receiveDatas.AddRange(buf);
                                AcceptWatch.Restart();
                        }
                }
                while (AcceptWatch.ElapsedMilliseconds <= waitMilliseconds);

                //時計ストップ
                SendWatch.Stop();
                AcceptWatch.Stop();

                //受信データを確認
                Protocol.ValidateCommand(receiveDatas.ToArray());

                //以上がなければ受信完了(解析して返す)
                return Protocol.Decode(receiveDatas.ToArray());
        }

        /// <summary>
        /// 送受信処理を行います。
        /// </summary>
        /// <param name="command">送信するコマンド。</param>
        /// <param name="length">受信するコマンドの長さ</param>
        /// <returns></returns>
        public byte[] CommProcess(byte[] command, int length)
        {
                List<byte> resultData = new List<byte>();

                // Runs RetryCount + 1 attempts at most, so the default 3 gives up to four
                // exchanges. Each attempt resends the command.
                for (int i = 0; i <= RetryCount; i++)
                {
                        try
                        {
                                this.Write(command);

                                // Read throws before returning on a failed attempt, so resultData
                                // only ever receives the payload of the one successful attempt.
                                resultData.AddRange(this.Read(length));
                        }
                        catch (CommErrorException ex)
                        {
                                // Only CommErrorException is retried; other exceptions from the
                                // port or protocol, such as a FormatException from ASCII hex
                                // parsing, propagate on the first attempt.
                                if (i < RetryCount)
                                {
                                        continue;
                                }
                                // The error from the final attempt reaches the caller.
                                throw ex;
                        }

                        // Stops after the first successful exchange.
                        break;
                }

                return resultData.ToArray();
        }

        /// <summary>
        /// 解放処理を行います。
        /// </summary>
        public void Dispose()
        {
                if (_serialPort != null)
                {
                        //ポートを閉じる
                        this.Close();
                        _serialPort.Dispose();
                }
        }

    }
    
}
