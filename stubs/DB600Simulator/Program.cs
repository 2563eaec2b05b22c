// DB600 調節計 (デバイス) の代わりとなるスタブです。手元にない調節計の代わりに Modbus スレーブとして応答します。
using System;
using System.Collections.Generic;

namespace NorroRio.DB600Simulator
{
    /// <summary>
    /// クラス：DB600 シミュレーターのエントリ・ポイント
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// 使い方
        /// </summary>
        private const string Usage =
            "usage: DB600Simulator --model CODE (--tcp PORT | --serial PORT [--baud N]) [--ascii] [--slave N] [--set REF=VALUE ...]";

        /// <summary>
        /// 引数を解析し、TCP またはシリアルで応答を始める。
        /// </summary>
        /// <param name="args">コマンドライン引数</param>
        /// <returns>終了コード</returns>
        public static int Main(string[] args)
        {
            string model = null;
            int? tcpPort = null;
            string serialPort = null;
            int baudRate = 9600;
            bool isAscii = false;
            byte slave = 1;
            var presets = new List<string>();

            try
            {
                for (int i = 0; i < args.Length; i++)
                {
                    switch (args[i])
                    {
                        case "--model":
                            model = args[++i];
                            break;
                        case "--tcp":
                            tcpPort = int.Parse(args[++i]);
                            break;
                        case "--serial":
                            serialPort = args[++i];
                            break;
                        case "--baud":
                            baudRate = int.Parse(args[++i]);
                            break;
                        case "--ascii":
                            isAscii = true;
                            break;
                        case "--slave":
                            slave = byte.Parse(args[++i]);
                            break;
                        case "--set":
                            presets.Add(args[++i]);
                            while (i + 1 < args.Length && !args[i + 1].StartsWith("--"))
                            {
                                presets.Add(args[++i]);
                            }
                            break;
                        default:
                            throw new ArgumentException("unknown argument " + args[i]);
                    }
                }

                if (model == null || (tcpPort == null) == (serialPort == null))
                {
                    throw new ArgumentException("give --model and one of --tcp, --serial");
                }

                var memory = new DeviceMemory(model);
                foreach (var preset in presets)
                {
                    var pair = preset.Split('=');
                    if (pair.Length != 2)
                    {
                        throw new ArgumentException("--set wants REF=VALUE: " + preset);
                    }
                    memory.Set(int.Parse(pair[0]), short.Parse(pair[1]));
                }

                var server = new SlaveServer(memory, slave, isAscii);
                if (tcpPort != null)
                {
                    server.ServeTcp(tcpPort.Value);
                }
                else
                {
                    server.ServeSerial(serialPort, baudRate);
                }
                return 0;
            }
            catch (Exception ex) when (ex is ArgumentException || ex is FormatException || ex is OverflowException || ex is IndexOutOfRangeException)
            {
                Console.Error.WriteLine(ex.Message);
                Console.Error.WriteLine(Usage);
                return 2;
            }
        }
    }
}
