/*
 * Checks how CommandBuilder.CreateCommand turns CommandCode entries into Modbus request frames for
 * one slave address. Each entry is a reference number plus data. Reads and multiple writes are
 * sorted by reference number and split where numbers skip, while single writes give one frame per
 * entry. A reference number maps to a zero-based address, so 40005 becomes 0x0004, 111 becomes
 * 0x006E and coil 20 becomes 0x0013.
 */
using System;
using System.Linq;
using NorroRio.Communication;
using NorroRio.Communication.Extentions;
using Xunit;

namespace NorroRio.Tests
{
    /// <summary>
    /// CommandBuilder.CreateCommand: 要求フレームの生成と、連続しないリファレンス番号での分割。
    /// </summary>
    public class CommandBuilderTests
    {
        private static CommandCode Code(int referenceNo, params byte[] data)
        {
            return new CommandCode(referenceNo, data);
        }

        [Theory]
        [InlineData(DeviceFunction.AnalogConfigWrite, 40005, "01 2C", "01 06 00 04 01 2C")]
        [InlineData(DeviceFunction.DigitalConfigWrite, 111, "01 00", "01 05 00 6E FF 00")]
        [InlineData(DeviceFunction.DigitalConfigWrite, 111, "00 00", "01 05 00 6E 00 00")]
        public void SingleWrite_IsOneFramePerCommand(DeviceFunction func, int referenceNo, string data, string expected)
        {
            // 単一書き込みは、連続するリファレンス番号でもまとめない。
            var frames = CommandBuilder.CreateCommand(1, func, new[]
            {
                Code(referenceNo, Hex.Bytes(data)),
                Code(referenceNo + 1, Hex.Bytes(data)),
            }).ToList();

            // Even consecutive entries give two frames, the second with the next address in byte
            // 3. The digital data 01 00 becomes FF 00 (on), and 00 00 stays 00 00.
            Assert.Equal(2, frames.Count);
            Assert.Equal(Hex.Bytes(expected), frames[0]);
            Assert.Equal(frames[0][3] + 1, frames[1][3]);
        }

        [Theory]
        [InlineData(DeviceFunction.AnalogConfigRead, 40001, 0x03)]
        [InlineData(DeviceFunction.AnalogInputRead, 30001, 0x04)]
        [InlineData(DeviceFunction.DigitalInputRead, 10001, 0x02)]
        public void Read_IsSplitWhereReferenceNumbersAreNotConsecutive(DeviceFunction func, int baseNo, byte code)
        {
            // 40001,40002,40003 と 40010,40011 (順不同で渡す) → 2つの読み込み要求
            var commands = new[] { 9, 0, 10, 2, 1 }.Select(r => Code(baseNo + r));

            // Once sorted, offsets 0, 1, 2 and 9, 10 form two runs: address 0 with count 3, and
            // address 9 with count 2.
            var frames = CommandBuilder.CreateCommand(7, func, commands).ToList();

            Assert.Equal(2, frames.Count);
            Assert.Equal(new byte[] { 7, code, 0x00, 0x00, 0x00, 0x03 }, frames[0]);
            Assert.Equal(new byte[] { 7, code, 0x00, 0x09, 0x00, 0x02 }, frames[1]);
        }

        [Fact]
        public void Read_OfAConsecutiveRun_IsSplitEvery64References()
        {
            var commands = Enumerable.Range(40001, 70).Select(r => Code(r));

            // A run of 70 is split at 64: count 0x40 from address 0, then 6 from address 0x40.
            var frames = CommandBuilder.CreateCommand(1, DeviceFunction.AnalogConfigRead, commands).ToList();

            Assert.Equal(2, frames.Count);
            Assert.Equal(Hex.Bytes("01 03 00 00 00 40"), frames[0]);
            Assert.Equal(Hex.Bytes("01 03 00 40 00 06"), frames[1]);
        }

        [Fact]
        public void MultiAnalogWrite_CarriesCountByteCountAndData()
        {
            var commands = new[]
            {
                Code(40011, 0x00, 0x02),
                Code(40010, 0x00, 0x01),
                Code(40012, 0xFF, 0xFF),
                Code(40020, 0x12, 0x34),
            };

            // References 40010 to 40012 form one run: start 0x09, count 3, byte count 6, data in
            // reference order. 40020 stands alone at 0x13 with one register.
            var frames = CommandBuilder.CreateCommand(1, DeviceFunction.MultiAnalogWrite, commands).ToList();

            Assert.Equal(2, frames.Count);
            Assert.Equal(Hex.Bytes("01 10 00 09 00 03 06 00 01 00 02 FF FF"), frames[0]);
            Assert.Equal(Hex.Bytes("01 10 00 13 00 01 02 12 34"), frames[1]);
        }

        [Fact]
        public void ParamWrite_CarriesCountByteCountAndFourBytesPerParameter()
        {
            var commands = new[]
            {
                Code(70002, 0x00, 0x00, 0x00, 0x02),
                Code(70001, 0x12, 0x34, 0x56, 0x78),
            };

            // Function 0x52 carries count 2 and byte count 8, with four bytes per parameter in
            // reference order.
            var frames = CommandBuilder.CreateCommand(1, DeviceFunction.MultiParamWrite, commands).ToList();

            Assert.Equal(Hex.Bytes("01 52 00 00 00 02 08 12 34 56 78 00 00 00 02"), Assert.Single(frames));
        }

        [Fact]
        public void Differences_OfNothing_IsNothing()
        {
            Assert.Empty(new int[0].Differences());
        }

        [Fact]
        public void MultiDigitalWrite_PacksCoilsIntoBitsLowestFirst()
        {
            // Modbus仕様書の例: コイル20～29 に 1,0,1,1,0,0,1,1, 1,0 → 0F 00 13 00 0A 02 CD 01
            var values = new[] { 1, 0, 1, 1, 0, 0, 1, 1, 1, 0 };
            // On a little-endian machine, BitConverter gives 01 00 for 1. The eight values
            // 1,0,1,1,0,0,1,1, taken lowest bit first, pack to 0xCD, and the remaining 1,0 pack to
            // 0x01.
            var commands = values.Select((r, i) => Code(20 + i, BitConverter.GetBytes((short)r)));

            var frames = CommandBuilder.CreateCommand(1, DeviceFunction.MultiDigitalWrite, commands).ToList();

            Assert.Equal(Hex.Bytes("01 0F 00 13 00 0A 02 CD 01"), Assert.Single(frames));
        }
    }
}
