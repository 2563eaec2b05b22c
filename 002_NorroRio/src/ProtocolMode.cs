/*
 * Protocol choice: RTU at zero, ASCII at one, and the MODBUS private variant at two.
 */
namespace NorroRio.ProjectARC.DB6Series
{
    public enum ProtocolMode
    {
        /// <summary>RTU</summary>
        Rtu = 0,
        /// <summary>ASCII</summary>
        Ascii,
        /// <summary>MODBUS PRIVATE</summary>
        Private,
    }
}
