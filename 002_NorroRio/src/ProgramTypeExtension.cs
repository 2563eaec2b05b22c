using System.ComponentModel;

namespace NorroRio.ProjectARC.DB6Series
{
    /// <summary>
    /// プログラム状態を操作するユーティリティクラスです。
    /// </summary>
    public static class ProgramTypeExtension
    {
        /// <summary>
        /// プログラム状態の値に対応するコードを取得します。
        /// </summary>
        /// <param name="type">プログラム状態を示す値 <see cref="ProgramType"/></param>
        /// <returns><paramref name="type"/> の値に対応するコード</returns>
        /// <exception cref="InvalidEnumArgumentException"><paramref name="type"/> が 列挙体の許容値以外でした。</exception>
        public static string GetCode(this ProgramType type)
        {
            // The codes are one-character strings: Disable gives "-" and Enable gives "P".
            switch (type)
            {
                case ProgramType.Disable:
                    return "-";
                case ProgramType.Enable:
                    return "P";
                default:
                    // Any value other than Disable and Enable throws. There is no default code.
                    throw new InvalidEnumArgumentException("type", (int)type, type.GetType());
            }
        }

        /// <summary>
        /// プログラム状態の表示名を取得します。
        /// </summary>
        /// <param name="type">プログラム状態を示す値 <see cref="ProgramType"/></param>
        /// <returns><paramref name="type"/> の表示名</returns>
        /// <exception cref="InvalidEnumArgumentException"><paramref name="type"/> が 列挙体の許容値以外でした。</exception>
        public static string GetDisplayName(this ProgramType type)
        {
            // The labels are resource strings, so unlike GetCode their text can vary with the UI
            // culture.
            switch (type)
            {
                case ProgramType.Disable:
                    return Properties.Resources.ProgramType_Disable;
                case ProgramType.Enable:
                    return Properties.Resources.ProgramType_Enable;
                default:
                    throw new InvalidEnumArgumentException("type", (int)type, type.GetType());
            }
        }
    }
}
