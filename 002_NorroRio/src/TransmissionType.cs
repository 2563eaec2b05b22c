/*
 * Declares a five-member enum numbered implicitly from zero.
 */
using System.Windows.Forms;

namespace NorroRio.ProjectARC.DB6Series
{
    public enum TransmissionType
    {
        /// <summary>
        /// Order sets the values, so SV is 0 and MFB is 4.
        /// </summary>
        SV, PV, MV, MV2, MFB
    }
}
