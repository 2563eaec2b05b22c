/*
 * Checks the three Modbus framings against fixed frames: encoding a command, then validating and
 * decoding the same wire bytes. It also checks the error type, message and NAK fields raised for
 * broken frames. Create maps a name to a protocol, and any name other than RTU or TCP gives ASCII.
 * Wire turns the expected frame into bytes, as characters for ASCII and as hex tokens otherwise.
 */
using NorroRio.Communication;
using NorroRio.Communication.Protocol;
using Xunit;

namespace NorroRio.Tests
{
    /// <summary>
    /// ModbusRTUProtocol / ModbusTCPProtocol / ModbusASCIIProtocol の Encode, Decode, ValidateCommand。
    /// </summary>
    public class ProtocolTests
    {
        private static IProtocol Create(string name)
        {
            switch (name)
            {
                case "RTU":
                    return new ModbusRTUProtocol();
                case "TCP":
                    return new ModbusTCPProtocol();
                default:
                    return new ModbusASCIIProtocol();
            }
        }

        private static byte[] Wire(string name, string frame)
        {
            return name == "ASCII" ? Hex.Ascii(frame) : Hex.Bytes(frame);
        }

        [Theory]
        [InlineData("RTU", "01 03 00 00 00 0A", "01 03 00 00 00 0A C5 CD")]
        [InlineData("TCP", "01 03 00 00 00 0A", "01 03 00 00 00 0A C5 CD")]
        [InlineData("ASCII", "F7 03 13 89 00 0A", ":F7031389000A60\r\n")]
        public void Encode_Validate_Decode(string name, string command, string frame)
        {
            var protocol = Create(name);

            // The round trip uses one instance: the encoded command must equal the wire frame,
            // that frame must validate without throwing, and decoding it must give back the bare
            // command.
            Assert.Equal(Wire(name, frame), protocol.Encode(Hex.Bytes(command)));
            protocol.ValidateCommand(Wire(name, frame));
            Assert.Equal(Hex.Bytes(command), protocol.Decode(Wire(name, frame)));
        }

        [Theory]
        [InlineData("RTU", "01 83", CommErrorType.ReadCommandError)]
        [InlineData("RTU", "01 03 00 00 00 0A C5 CE", CommErrorType.CheckSum)]
        [InlineData("ASCII", ":0103\r\n", CommErrorType.ReadCommandError)]
        [InlineData("ASCII", ":F7031389000A61\r\n", CommErrorType.CheckSum)]
        public void ValidateCommand_RejectsBrokenFrame(string name, string frame, CommErrorType errorType)
        {
            // Each case breaks one thing. A frame too short for a full reply must be a
            // read-command error, and a frame whose last check byte or character differs from the
            // valid one must be a checksum error.
            var ex = Assert.Throws<CommErrorException>(() => Create(name).ValidateCommand(Wire(name, frame)));

            Assert.Equal(errorType, ex.ErrorType);
            Assert.NotEmpty(ex.Message);
            // The message must be exactly the text GetMessage returns for that error type.
            Assert.Equal(errorType.GetMessage(), ex.Message);
        }

        [Theory]
        [InlineData("RTU", "01 83 02 C0 F1")]
        [InlineData("ASCII", ":0183027A\r\n")]
        public void ValidateCommand_ReportsNakWithTheDevicesErrorCode(string name, string frame)
        {
            // Function code 0x83 is 0x03 with the high bit set, which marks a Modbus exception
            // reply. The byte after it, 02, is the device's exception code, and it must be carried
            // on the exception together with the address and function code.
            var ex = Assert.Throws<CommErrorException>(() => Create(name).ValidateCommand(Wire(name, frame)));

            Assert.Equal(CommErrorType.NAK, ex.ErrorType);
            Assert.NotEmpty(ex.Message);
            Assert.Equal(CommErrorType.NAK.GetMessage(), ex.Message);
            Assert.Equal((byte?)0x01, ex.Address);
            Assert.Equal((byte?)0x83, ex.FunctionCode);
            Assert.Equal((byte?)0x02, ex.ErrorCode);
        }
    }
}
