/*
 * Lists the output kinds as choices numbered from zero, with Non, marked disabled, at zero.
 */
namespace NorroRio.ProjectARC.DB6Series
{
    public enum AdjustmentOutputType
    {
        /// <summary>無効</summary>
        Non = 0,
        /// <summary>パルスオン</summary>
        OnOffPulse,
        /// <summary>サーボオン</summary>
        OnOffServo,
        /// <summary>交流</summary>
        AC,
        /// <summary>SSR</summary>
        SSR,
        /// <summary>直流</summary>
        DC,
    }
}
