/*
 * Encodes outgoing commands, validates and decodes received frames, and exposes a wait time.
 */
namespace NorroRio.Communication.Protocol
{
    public interface IProtocol
    {
        int WaitTime { get; }

        byte[] Encode(byte[] command);

        byte[] Decode(byte[] command);

        void ValidateCommand(byte[] command);
    }
}
