/*
 * Checks the Modbus CRC helper, which returns two bytes with the low byte first, and the LRC
 * helper, which returns one byte, against known frames.
 */
using NorroRio.Communication;
using Xunit;

namespace NorroRio.Tests
{
    /// <summary>
    /// CheckSum: Modbusの既知のフレームでのCRCとLRC。
    /// </summary>
    public class CheckSumTests
    {
        [Fact]
        public void CreateCRC_GivesLowByteFirst()
        {
            Assert.Equal(Hex.Bytes("C5 CD"), CheckSum.CreateCRC(Hex.Bytes("01 03 00 00 00 0A")));
        }

        [Fact]
        public void CreateLRC_IsTwosComplementOfTheByteSum()
        {
            // F7+03+13+89+00+0A = 0x1A0 → 下位 0xA0 の2の補数 = 0x60
            Assert.Equal(0x60, CheckSum.CreateLRC(Hex.Bytes("F7 03 13 89 00 0A")));
        }
    }
}
