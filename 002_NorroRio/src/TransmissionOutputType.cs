/*
 * Names the transmission output choices; several have an Output2 form.
 */
namespace NorroRio.ProjectARC.DB6Series
{
    public enum TransmissionOutputType
    {
        Non, Signal4_20mA, Signal0_1V, Signal0_10V, Signal4_20mA_Output2, Signal0_1V_Output2, Signal0_10V_Output2, Output2
    }
}
