/*
 * Output kinds numbered from zero: Normal, on-off pulse, Analog (marked linear), then SSR pulse at
 * three.
 */
namespace NorroRio.ProjectARC.DB6Series
{
    public enum MultiOutputType
    {
        /// <summary>無効</summary>
        Normal = 0,
        /// <summary>パルスオン</summary>
        OnOffPulse,
        /// <summary>リニア</summary>
        Analog,
        /// <summary>SSRパルス</summary>
        SSRPulse,
    }
}
