/*
 * Lists the transport kinds a communication object can report: serial, USB, Ethernet.
 */
namespace NorroRio.Communication
{
    public enum CommunicateType
    {
        Serial,
        USB,
        Ethernet,
    }
}
