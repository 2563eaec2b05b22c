/*
 * Runs whole device jobs (model check, slave scan, read, write and record) through StandIns.Host
 * and checks the text it prints. The device is reached over TCP, serial RTU, serial ASCII or USB.
 * Each test keeps the device in a using block; device.Link is the connection text passed to the
 * host, and device.Lines logs the frames the device received, each prefixed with rx. A value
 * written by one host run is seen by a later read in the same test. The last test drives Ethernet
 * directly to count retries and to check error types.
 */
using System.Linq;
using NorroRio.Communication;
using NorroRio.ProjectARC.Operation.Communication;
using NorroRio.Communication.Protocol;
using Xunit;

namespace NorroRio.Tests
{
    /// <summary>
    /// 機器との仕事（形式確認・検索・読み込み・書き込み・記録）を、ArcHost から機器のスタブに対して行います。
    /// </summary>
    public class DeviceJobTests
    {
        [Fact]
        public void Check_AcceptsTheDevicesOwnModelOnly()
        {
            using (var device = StandIns.Tcp())
            {
                Assert.Contains("ValidateModelBeforeComm: True", StandIns.Host("check " + StandIns.Model + " " + device.Link));

                // A different code fails the pre-communication check, which quotes the model the
                // device reported, while that reported code is still judged readable.
                string other = StandIns.Host("check DB67110000-00A " + device.Link);
                Assert.Contains("ValidateModelBeforeComm: False (device model \"" + StandIns.Model + "\")", other);
                Assert.Contains("ValidateMatchModelCode: False", other);
                Assert.Contains("ValidateReadableModelCode: True", other);
            }
        }

        [Fact]
        public void Scan_ListsTheModelFoundAtEachSlaveAddress()
        {
            using (var device = StandIns.Tcp("--slave 2"))
            {
                // The device answers only at slave 2, so scanning between 1 and 3 finds it exactly
                // once.
                string output = StandIns.Host("scan " + device.Link + " 1 3");
                Assert.Contains("slave 2: " + StandIns.Model, output);
                Assert.Contains("found: 1", output);
            }
        }

        [Fact]
        public void Read_DecodesTheCellsFromTheDevice()
        {
            using (var device = StandIns.Tcp())
            {
                string output = StandIns.Host("read " + StandIns.Model + " " + device.Link);
                // StandIns.Row picks a named row from the output. Values print with the cell's
                // decimals, such as 137.0.
                Assert.EndsWith("K1", StandIns.Row(output, "Range"));
                Assert.EndsWith("137.0", StandIns.Row(output, "SVLimitMax"));
                Assert.EndsWith("No.1", StandIns.Row(output, "PIDNo"));

                // 連続しないリファレンス番号ごとに分かれた読み込みコマンド
                Assert.Contains(device.Lines, r => r.StartsWith("rx 01-03-00-00-00-"));
            }
        }

        [Fact]
        public void Write_SetsTheCellsTheRuleAccepts_AndTheDependentCells()
        {
            using (var device = StandIns.Tcp())
            {
                string link = StandIns.Model + " " + device.Link;
                // The write reports the register it set, 40010, and a later read run shows 100.0.
                Assert.Contains("written: 40010 = 100.0", StandIns.Host("write " + link + " InputParameterTable/SVLimitMax/Value=100"));
                Assert.EndsWith("100.0", StandIns.Row(StandIns.Host("read " + link), "SVLimitMax"));

                // 熱電対では SV 小数点を変えられない: 何も書かない
                Assert.Contains("refused", StandIns.Host("write " + link + " InputParameterTable/SVLimitMax/Value=50 InputParameterTable/SVPoint/Value=2"));
                // The earlier 100.0 survives, so the refused pair was not partly applied.
                Assert.EndsWith("100.0", StandIns.Row(StandIns.Host("read " + link), "SVLimitMax"));

                // 直流電圧では変えられ、レンジの上下限が変わり、SV の値は新しい小数点で表示される
                StandIns.Host("write " + link + " InputParameterTable/Range/Value=DC5V InputParameterTable/SVPoint/Value=2");
                string output = StandIns.Host("read " + link);
                Assert.EndsWith("5.000", StandIns.Row(output, "RangeSpan"));
                // The stored 100.0 is register value 1000; with two decimals it reads 10.00.
                Assert.EndsWith("10.00", StandIns.Row(output, "SVLimitMax"));
            }
        }

        [Fact]
        public void Write_StepsOfAPattern_ReadBackThroughTheDefaultStepInfos()
        {
            using (var device = StandIns.Tcp())
            {
                string link = StandIns.Model + " " + device.Link;
                // One write sets two steps of Pattern1 and one of Pattern2. The time values of
                // Pattern1 step 2 are not given.
                StandIns.Host("write " + link + " Pattern1/StepCount/Value=2 Pattern1Step/SV/Step1=25.0 Pattern1Step/HourOrMinite/Step1=3 Pattern1Step/MiniteOrSecond/Step1=30"
                              + " Pattern1Step/SV/Step2=12.5 Pattern2/StepCount/Value=1 Pattern2Step/SV/Step1=40.0 Pattern2Step/HourOrMinite/Step1=7");
                string output = StandIns.Host("read " + link);
                // Written SV and time values appear in each line, unwritten time values show 0,
                // and patterns with no written steps print no line.
                Assert.Contains("Pattern1Step default step 1: 1 | 0 | 25 | 3 | 30", output);
                Assert.Contains("Pattern1Step default step 2: 2 | 0 | 12.5 | 0 | 0", output);
                Assert.Contains("Pattern2Step default step 1: 1 | 0 | 40 | 7 | 0", output);
                Assert.DoesNotContain("Pattern2Step default step 2", output);
                Assert.DoesNotContain("Pattern3Step default step", output);
            }
        }

        [Fact]
        public void Record_ReadsThePrimaryParametersFirst_ThenConverts()
        {
            using (var device = StandIns.Tcp())
            {
                string output = StandIns.Host("record " + StandIns.Model + " " + device.Link);
                // Each of SV, PV and MV is printed with the status Normal, and the PV line also
                // lists its alarms.
                Assert.Contains("1 SV=30 (Normal)", output);
                Assert.Contains("1 PV=25 (Normal) Alarm 1=ON PV_H, Alarm 2=off ?", output);
                Assert.Contains("1 MV=45.6 (Normal)", output);
            }
        }

        [Fact]
        public void SerialRtu_ReadsAndWrites_AndTimesOutWhenNoSlaveAnswers()
        {
            // false here and true below select the two serial framings these tests name, RTU and
            // ASCII.
            using (var device = StandIns.Serial(false))
            {
                string link = StandIns.Model + " " + device.Link;
                StandIns.Host("write " + link + " InputParameterTable/SVLimitMax/Value=100");
                Assert.EndsWith("100.0", StandIns.Row(StandIns.Host("read " + link), "SVLimitMax"));
                // No device answers at slave 9, so the check ends with the timeout error.
                Assert.Contains("error: Communication timed out.", StandIns.Host("check " + link + " --slave 9"));
            }
        }

        [Fact]
        public void SerialAscii_ChecksTheModel()
        {
            using (var device = StandIns.Serial(true))
            {
                Assert.Contains("ValidateModelBeforeComm: True", StandIns.Host("check " + StandIns.Model + " " + device.Link));
            }
        }

        [Fact]
        public void Usb_ReadsThroughTheDriver_AndFailsForAnAddressWithoutDevice()
        {
            using (var device = StandIns.Tcp())
            {
                // The third colon-separated part of the link is passed to Host as its second
                // argument. usb:1 then reaches the device, while usb:7 gives the connection
                // failure text with its {0} left as it is.
                string port = device.Link.Split(':')[2];
                Assert.Contains("ValidateModelBeforeComm: True", StandIns.Host("check " + StandIns.Model + " usb:1", port));
                Assert.EndsWith("137.0", StandIns.Row(StandIns.Host("read " + StandIns.Model + " usb:1", port), "SVLimitMax"));
                Assert.Contains("error: Connect USB Device Failed.USB Device {0}", StandIns.Host("check " + StandIns.Model + " usb:7", port));
            }
        }

        [Fact]
        public void Ethernet_GivesNakAndTimeoutAsCommErrors_AfterItsRetries()
        {
            using (var device = StandIns.Tcp())
            using (var com = new Ethernet(new ModbusTCPProtocol(), "127.0.0.1", int.Parse(device.Link.Split(':')[2]), 300, 2))
            {
                com.Open(false);

                // The loopback frame gets a NAK error, and the device logs it three times.
                var nak = Assert.Throws<CommErrorException>(() => com.CommProcess(CommandBuilder.CreateCommand(1, DeviceFunction.LoopbackTest, new CommandCode(0, new byte[2])), 8));
                Assert.Equal(CommErrorType.NAK, nak.ErrorType);
                Assert.Equal(3, device.Lines.Count(r => r.StartsWith("rx 01-08-")));

                // The device does not answer slave 9, so this read times out, also after three
                // sends.
                var timeout = Assert.Throws<CommErrorException>(() => com.CommProcess(CommandBuilder.CreateCommand(9, DeviceFunction.AnalogConfigRead, new CommandCode(40001, new byte[0])), 7));
                Assert.Equal(CommErrorType.Timeout, timeout.ErrorType);
                Assert.Equal(3, device.Lines.Count(r => r.StartsWith("rx 09-03-")));
            }
        }
    }
}
