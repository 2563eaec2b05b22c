using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;

namespace NorroRio.Tests
{
    /// <summary>
    /// テストから起動する、機器（DB600Simulator）とホスト（ArcHost）のスタブのプロセスです。
    /// </summary>
    internal sealed class StandIns : IDisposable
    {
        /// <summary>DB600 の形式コード（プログラム・第2出力・通信・伝送・遠隔入力あり）。</summary>
        public const string Model = "DB67115S1AP10A";

        /// <summary>機器の初期値: 入力 K1、PID No.1、プログラムはリセット、小数点 1、PV 25.0、SV 30.0、MV 45.6、警報1 PV上限で発生中、SV上限 137.0。</summary>
        public static readonly string[] Presets =
        {
            "40001=5", "49511=1", "49067=1", "40008=1", "40011=1", "30101=250", "30102=0", "30103=300", "30105=456",
            "10117=1", "40031=1", "40010=1370",
        };

        private static readonly string Root = FindRoot(AppDomain.CurrentDomain.BaseDirectory);
        /// <summary>
        /// With a base directory such as .../bin/Debug/net48/, trimming the slash and taking the
        /// parent gives Debug. The stubs are then looked up under the same configuration.
        /// </summary>
        private static readonly string Configuration = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/')).Parent.Name;

        private readonly List<string> _lines = new List<string>();
        private readonly Process _device;
        private readonly Process _socat;

        private StandIns(string deviceArguments, string link, Process socat)
        {
            this._socat = socat;
            // The device also gets the LD_PRELOAD environment, so it can open its pty end as a
            // serial port.
            this._device = Start(Executable("DB600Simulator"), deviceArguments + " --set " + string.Join(" ", Presets), SerialEnvironment());
            // Lines arrive on another thread, so the lock keeps Lines and WaitFor from reading the
            // list while it grows. Data can be null at the end of the stream, which is why WaitFor
            // skips nulls.
            this._device.OutputDataReceived += (sender, e) =>
            {
                lock (this._lines)
                {
                    this._lines.Add(e.Data);
                }
            };
            this._device.BeginOutputReadLine();
            string listening = this.WaitFor("listening");
            // For TCP the link is built from the third space-separated word of the listening line;
            // serial runs pass their own link.
            this.Link = link ?? "tcp:" + listening.Split(' ')[2];
        }

        /// <summary>ArcHost の LINK です。</summary>
        public string Link { get; private set; }

        /// <summary>機器が出力した行（rx/tx など）です。</summary>
        public string[] Lines
        {
            get
            {
                lock (this._lines)
                {
                    return this._lines.ToArray();
                }
            }
        }

        /// <summary>TCP（ループバック）で応答する機器を起動します。</summary>
        public static StandIns Tcp(string options = "")
        {
            return new StandIns("--model " + Model + " --tcp 0 " + options, null, null);
        }

        /// <summary>socat の pty の組の片側で応答する機器を起動します。</summary>
        public static StandIns Serial(bool ascii)
        {
            // Eight hex characters of a new GUID keep link names of separate runs apart.
            string name = Path.Combine(Path.GetTempPath(), "arc-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            var socat = Start("socat", string.Format("pty,raw,echo=0,link={0}-host pty,raw,echo=0,link={0}-device", name), null);
            // Waits at most 100 × 50 ms, about five seconds, for socat to create both links. It
            // carries on even if they are still missing.
            for (int i = 0; i < 100 && !(File.Exists(name + "-host") && File.Exists(name + "-device")); i++)
            {
                Thread.Sleep(50);
            }

            // The device opens the -device end and the host link names the -host end. ascii
            // switches both sides to ASCII framing, with 9600 on the host side.
            return new StandIns("--model " + Model + " --serial " + name + "-device" + (ascii ? " --ascii" : string.Empty),
                                "serial:" + name + "-host" + (ascii ? ":9600:ascii" : string.Empty), socat);
        }

        /// <summary>ArcHost を実行して、標準出力を返します。</summary>
        public static string Host(string arguments, string cusbdPort = null)
        {
            var environment = SerialEnvironment();
            if (cusbdPort != null)
            {
                environment["CUSBD_PORT"] = cusbdPort;
            }

            using (var process = Start(Executable("ArcHost"), arguments, environment))
            {
                // Standard output is read to the end before WaitForExit, so a full pipe cannot
                // stall the child.
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        }

        /// <summary>ArcHost の出力から、行の名前で始まる表の行を返します。</summary>
        public static string Row(string output, string rowName)
        {
            // Returns the first trimmed line that begins with the row name followed by a space and
            // a quote; First throws if no line matches.
            return output.Split('\n').Select(r => r.Trim()).First(r => r.StartsWith(rowName + " \""));
        }

        public void Dispose()
        {
            foreach (var process in new[] { this._device, this._socat }.Where(r => r != null))
            {
                process.Kill();
                process.WaitForExit();
                process.Dispose();
            }
        }

        private string WaitFor(string start)
        {
            // Polls every 50 ms up to 200 times, about ten seconds. On timeout the exception
            // message carries all captured simulator output.
            for (int i = 0; i < 200; i++)
            {
                var line = this.Lines.FirstOrDefault(r => r != null && r.StartsWith(start));
                if (line != null)
                {
                    return line;
                }

                Thread.Sleep(50);
            }

            throw new TimeoutException("DB600Simulator: " + string.Join(Environment.NewLine, this.Lines));
        }

        /// <summary>pty をシリアルポートとして開けるようにする環境変数です。</summary>
        private static Dictionary<string, string> SerialEnvironment()
        {
            return new Dictionary<string, string> { { "LD_PRELOAD", Path.Combine(Root, "stubs/serial/bin/libserialpty.so") } };
        }

        private static string Executable(string project)
        {
            return Path.Combine(Root, "stubs", project, "bin", Configuration, "net48", project + ".exe");
        }

        private static Process Start(string program, string arguments, Dictionary<string, string> environment)
        {
            // Names ending in .exe are started as mono with the path prepended to the arguments;
            // other programs, such as socat, run directly.
            bool isMono = program.EndsWith(".exe");
            var info = new ProcessStartInfo(isMono ? "mono" : program, isMono ? program + " " + arguments : arguments)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };

            // A null environment adds nothing; given entries override inherited variables of the
            // same name.
            foreach (var pair in environment ?? new Dictionary<string, string>())
            {
                info.EnvironmentVariables[pair.Key] = pair.Value;
            }

            return Process.Start(info);
        }

        private static string FindRoot(string directory)
        {
            // Each call trims a trailing slash so GetDirectoryName yields the parent, climbing one
            // level at a time until a folder holding NorroRio.sln is found.
            return File.Exists(Path.Combine(directory, "NorroRio.sln")) ? directory : FindRoot(Path.GetDirectoryName(directory.TrimEnd('/')));
        }
    }
}
