/*
 * Picks output one or two. OutputNo1 is zero, so each value is one less than its output number.
 */
namespace NorroRio.ProjectARC.DB6Series
{
    /// <summary>
    /// トランスミッション、表示1数値加算出力対象
    /// </summary>
    public enum OutputKind
    {
        OutputNo1 = 0,
        OutputNo2
    }
}
