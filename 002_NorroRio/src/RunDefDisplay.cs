/*
 * Run display pairing: PV with SV at zero, then PV with step state, with output, or with second
 * output.
 */
namespace NorroRio.ProjectARC.DB6Series
{
    public enum RunDefDisplay
    {
        /// <summary>PV/SV</summary>
        PV_SV = 0,
        /// <summary>PV/ステップ表示中の動作状態・時間</summary>
        PV_STEPDISPLAY,
        /// <summary>PV/出力</summary>
        PV_OUTPUT,
        /// <summary>PV/第2出力</summary>
        PV_SECONDOUTPUT,
    }
}
