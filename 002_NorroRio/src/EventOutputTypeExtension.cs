using System.ComponentModel;

namespace NorroRio.ProjectARC.DB6Series
{
    /// <summary>
    /// <see cref="EventOutputType" /> に 拡張メソッド を 提供する 静的クラスです。
    /// </summary>
    public static class EventOutputTypeExtension
    {

        /// <summary>
        /// <see cref="EventOutputType" /> に対応するコードを取得します。
        /// </summary>
        /// <param name="type">対応するコードを取得したい <see cref="EventOutputType" /></param>
        /// <returns>指定した <see cref="EventOutputType" /> に対するコード</returns>
        /// <exception cref="InvalidEnumArgumentException"> <paramref name="type" /> が 列挙体の許容値以外でした。</exception>
        public static string GetCode(this EventOutputType type)
        {
            // The codes are single-digit strings, not numbers: Non gives "0", Output2 gives "1"
            // and All gives "2".
            switch (type)
            {
                case EventOutputType.Non:
                    return "0";
                case EventOutputType.Output2:
                    return "1";
                case EventOutputType.All:
                    return "2";
                default:
                    // An undefined enum value throws rather than falling back to "0".
                    throw new InvalidEnumArgumentException("type", (int)type, type.GetType());
            }
        }

        /// <summary>
        /// <see cref="EventOutputType" /> に対応する 表示名 を取得します。
        /// </summary>
        /// <param name="type">表示名を取得したい <see cref="EventOutputType" /></param>
        /// <returns>指定した <see cref="EventOutputType" /> の表示名</returns>
        /// <exception cref="InvalidEnumArgumentException"> <paramref name="type" /> が 列挙体の許容値以外でした。</exception>
        public static string GetDisplayName(this EventOutputType type)
        {
            // These resource labels are the same ones the overload below returns when mode is
            // AdjustmentOutputType.Non.
            switch (type)
            {
                case EventOutputType.Non:
                    return Properties.Resources.EventOutputType_None;
                case EventOutputType.Output2:
                    return Properties.Resources.EventOutputType_EventOutput2;
                case EventOutputType.All:
                    return Properties.Resources.EventOutputType_All;
                default:
                    throw new InvalidEnumArgumentException("type", (int)type, type.GetType());
            }
        }

        /// <summary>
        /// <see cref="EventOutputType" /> に対応する 表示名 を取得します。
        /// </summary>
        /// <param name="type">表示名を取得したい <see cref="EventOutputType" /></param>
        /// <param name="mode">出力選択の方式を示す <see cref="AdjustmentOutputType"/> 値</param>
        /// <returns>指定した <see cref="EventOutputType" /> の表示名</returns>
        /// <exception cref="InvalidEnumArgumentException"> <paramref name="type" /> が 列挙体の許容値以外でした。</exception>
        public static string GetDisplayName(this EventOutputType type, AdjustmentOutputType mode)
        {
            // Only Output2 and All depend on mode. Non gives the same label whatever mode is
            // passed.
            switch (type)
            {
                case EventOutputType.Non:
                    return Properties.Resources.EventOutputType_None;
                case EventOutputType.Output2:
                    // Every mode other than AdjustmentOutputType.Non switches this label to
                    // EventOutput1, not just one particular mode.
                    return mode == AdjustmentOutputType.Non ?
                        Properties.Resources.EventOutputType_EventOutput2 :
                        Properties.Resources.EventOutputType_EventOutput1;
                case EventOutputType.All:
                    // In the same way, any mode other than Non selects All1 instead of All.
                    return mode == AdjustmentOutputType.Non ?
                        Properties.Resources.EventOutputType_All :
                        Properties.Resources.EventOutputType_All1;
                default:
                    // mode is never checked here, so an undefined type throws even when mode is
                    // valid.
                    throw new InvalidEnumArgumentException("type", (int)type, type.GetType());
            }
        }
    }
}
