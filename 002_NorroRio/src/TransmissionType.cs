using System.Windows.Forms;

namespace NorroRio.ProjectARC.DB6Series
{
    public enum TransmissionType
    {
        SV, PV, MV, MV2, MFB
    }

    public enum TransmissionOutputType
    {
        Non, Signal4_20mA, Signal0_1V, Signal0_10V, Signal4_20mA_Output2, Signal0_1V_Output2, Signal0_10V_Output2, Output2
    }
}
