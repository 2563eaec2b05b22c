// DB600 調節計 (デバイス) の代わりとなるスタブです。TCP またはシリアルで要求を受け、Modbus スレーブとして応答します。
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using NorroRio.Communication;
using NorroRio.Communication.Protocol;

namespace NorroRio.DB600Simulator
{
    /// <summary>
    /// クラス：Modbus スレーブ。フレームを受信し、メモリで処理した応答を返す。
    /// </summary>
    public class SlaveServer
    {
        /// <summary>
        /// この時間(ms)受信がなければ、受信済みのデータを1フレームとみなす。
        /// </summary>
        private const int SilentTime = 50;

        /// <summary>
        /// メモリ
        /// </summary>
        private readonly DeviceMemory memory;

        /// <summary>
        /// フレームのエンコード・デコード・検査に使うプロトコル (001 のもの)
        /// </summary>
        private readonly IProtocol protocol;

        /// <summary>
        /// ASCII フレームかどうか
        /// </summary>
        private readonly bool isAscii;

        /// <summary>
        /// スレーブ No.
        /// </summary>
        private readonly byte slave;

        /// <summary>
        /// スレーブを作成する。
        /// </summary>
        /// <param name="memory">メモリ</param>
        /// <param name="slave">スレーブ No.</param>
        /// <param name="isAscii">true: Modbus ASCII、false: Modbus RTU</param>
        public SlaveServer(DeviceMemory memory, byte slave, bool isAscii)
        {
            this.memory = memory;
            this.slave = slave;
            this.isAscii = isAscii;
            this.protocol = isAscii ? (IProtocol)new ModbusASCIIProtocol() : new ModbusRTUProtocol();
        }

        /// <summary>
        /// 127.0.0.1:port で待ち受け、接続してきたクライアントに順に応答する。
        /// </summary>
        /// <param name="port">ポート No. (0 なら空いているポート)</param>
        public void ServeTcp(int port)
        {
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Log("listening tcp 127.0.0.1:{0}", ((IPEndPoint)listener.LocalEndpoint).Port);

            while (true)
            {
                using (var client = listener.AcceptTcpClient())
                {
                    Log("connected {0}", client.Client.RemoteEndPoint);
                    try
                    {
                        this.Serve(
                            client.GetStream(),
                            () => client.Available,
                            () => !(client.Client.Poll(0, SelectMode.SelectRead) && client.Available == 0));
                    }
                    catch (IOException ex)
                    {
                        Log("error {0}", ex.Message);
                    }
                    Log("disconnected");
                }
            }
        }

        /// <summary>
        /// シリアルポートを開き (8N1)、要求に応答する。
        /// </summary>
        /// <param name="portName">ポート名</param>
        /// <param name="baudRate">通信速度</param>
        public void ServeSerial(string portName, int baudRate)
        {
            using (var port = new SerialPort(portName, baudRate, Parity.None, 8, StopBits.One))
            {
                port.Open();
                Log("listening serial {0} {1} {2}", portName, baudRate, this.isAscii ? "ascii" : "rtu");

                this.Serve(port.BaseStream, () => port.BytesToRead, () => port.IsOpen);
            }
        }

        /// <summary>
        /// 切断されるまで、受信したフレームに応答する。
        /// </summary>
        /// <param name="stream">送受信のストリーム</param>
        /// <param name="available">受信済みのバイト数を返す関数</param>
        /// <param name="isConnected">接続中かどうかを返す関数</param>
        private void Serve(Stream stream, Func<int> available, Func<bool> isConnected)
        {
            var received = new List<byte>();
            var silentWatch = new Stopwatch();

            while (true)
            {
                int count = available();
                if (count > 0)
                {
                    var buffer = new byte[count];
                    int read = stream.Read(buffer, 0, count);
                    received.AddRange(buffer.Take(read));
                    silentWatch.Restart();
                    this.HandleFrames(received, stream, false);
                }
                else if (received.Count > 0 && silentWatch.ElapsedMilliseconds > SilentTime)
                {
                    // Once 50 ms pass with nothing received, everything still buffered is taken as
                    // one frame. A Modbus RTU device ends a frame after a gap of 3.5 character
                    // times instead, which at usual baud rates is only a few milliseconds.
                    this.HandleFrames(received, stream, true);
                }
                else if (!isConnected())
                {
                    return;
                }
                else
                {
                    Thread.Sleep(1);
                }
            }
        }

        /// <summary>
        /// 受信データから取り出せるフレームをすべて処理する。
        /// </summary>
        /// <param name="received">受信データ (取り出した分は削除する)</param>
        /// <param name="stream">応答を書き込むストリーム</param>
        /// <param name="isSilent">無受信時間が経過したかどうか (true なら残り全部を1フレームとする)</param>
        private void HandleFrames(List<byte> received, Stream stream, bool isSilent)
        {
            while (received.Count > 0)
            {
                int length = this.isAscii ? GetAsciiFrameLength(received) : GetRtuFrameLength(received);
                if (received.Count == 0)
                {
                    return;
                }
                if (length <= 0 || length > received.Count)
                {
                    if (!isSilent)
                    {
                        return;
                    }
                    length = received.Count;
                }

                var frame = received.Take(length).ToArray();
                received.RemoveRange(0, length);
                this.HandleFrame(frame, stream);
            }
        }

        /// <summary>
        /// 1フレームを検査し、自局宛てなら応答を返す。
        /// </summary>
        /// <param name="frame">受信フレーム</param>
        /// <param name="stream">応答を書き込むストリーム</param>
        private void HandleFrame(byte[] frame, Stream stream)
        {
            Log("rx {0}", this.Format(frame));

            byte[] request;
            try
            {
                this.protocol.ValidateCommand(frame);
                request = this.protocol.Decode(frame);
            }
            catch (CommErrorException ex)
            {
                Log("dropped {0}", ex.ErrorType);
                return;
            }
            catch (Exception ex) when (ex is FormatException || ex is ArgumentException)
            {
                Log("dropped {0}", ex.Message);
                return;
            }

            // Only requests addressed to this slave number get an answer. A request to address 0
            // is logged and dropped here, whereas a Modbus slave carries out an address-0
            // broadcast write without replying.
            if (request[0] != this.slave)
            {
                Log("ignored slave {0}", request[0]);
                return;
            }

            var reply = this.protocol.Encode(this.memory.Process(request));
            stream.Write(reply, 0, reply.Length);
            stream.Flush();
            Log("tx {0}", this.Format(reply));
        }

        /// <summary>
        /// RTU フレームの長さ (CRC を含む) を返す。0: まだ分からない、-1: 分からないファンクション。
        /// </summary>
        private static int GetRtuFrameLength(List<byte> received)
        {
            if (received.Count < 2)
            {
                return 0;
            }

            switch (received[1])
            {
                case 0x01:
                case 0x02:
                case 0x03:
                case 0x04:
                case 0x05:
                case 0x06:
                    return 8;
                case 0x0F:
                case 0x10:
                    return received.Count < 7 ? 0 : 9 + received[6];
                default:
                    return -1;
            }
        }

        /// <summary>
        /// ASCII フレーム (':' ～ CR LF) の長さを返す。':' より前のデータは捨てる。0: まだ CR LF が来ていない。
        /// </summary>
        private static int GetAsciiFrameLength(List<byte> received)
        {
            int start = received.IndexOf((byte)':');
            if (start != 0)
            {
                received.RemoveRange(0, start < 0 ? received.Count : start);
            }

            int end = received.IndexOf((byte)'\n');
            return end < 0 ? 0 : end + 1;
        }

        /// <summary>
        /// フレームを表示用の文字列にする (RTU: 16進、ASCII: フレームの文字列)。
        /// </summary>
        private string Format(byte[] frame)
        {
            return this.isAscii
                ? Encoding.ASCII.GetString(frame).TrimEnd('\r', '\n')
                : BitConverter.ToString(frame);
        }

        /// <summary>
        /// 1行を標準出力に書き、フラッシュする。
        /// </summary>
        private static void Log(string format, params object[] args)
        {
            Console.WriteLine(format, args);
            Console.Out.Flush();
        }
    }
}
