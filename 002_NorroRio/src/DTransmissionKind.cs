/*
 * Selects a transmitted quantity by position: SV 0, PV 1, MV1 2, MV2 3 and MFB 4.
 */
namespace NorroRio.ProjectARC.DB6Series
{
    public enum DTransmissionKind
    {
        /// <summary>SV</summary>
        SV = 0,
        /// <summary>PV</summary>
        PV,
        /// <summary>MV1</summary>
        MV1,
        /// <summary>MV2</summary>
        MV2,
        /// <summary>フィードバック抵抗値</summary>
        MFB,
    }
}
