/*
 * Event output choices: none at zero, two outputs at one, all outputs at two.
 */
namespace NorroRio.ProjectARC.DB6Series
{
    public enum EventOutputType
    {
        /// <summary>無し</summary>
        Non = 0,
        /// <summary>2出力</summary>
        Output2,
        /// <summary>全出力</summary>
        All,
    }
}
