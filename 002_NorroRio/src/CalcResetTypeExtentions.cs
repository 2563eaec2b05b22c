using System.ComponentModel;

namespace NorroRio.ProjectARC.DB6Series
{
    /// <summary>
    /// 演算初期化タイプを操作するユーティリティクラスです。
    /// </summary>
    /// <remarks>
    /// <para>DB6_Manual.pdf - P6-37 (111/156)</para>
    /// </remarks>
    public static class CalcResetTypeExtentions
    {
        /// <summary>
        /// <see cref="CalcResetType"/> の表示名を取得します。
        /// </summary>
        /// <param name="type">表示名を取得したい <see cref="CalcResetType"/></param>
        /// <returns><paramref name="type"/> の表示名</returns>
        /// <exception cref="InvalidEnumArgumentException"><paramref name="type"/> が 列挙体の許容値以外でした。</exception>
        public static string GetDisplayName(this CalcResetType type)
        {
            // Only the two defined members are accepted; any other number cast to the enum throws
            // instead of getting a default name.
            switch (type)
            {
                case CalcResetType.Continuation:
                    return Properties.Resources.CalcResetType_Continuation;
                case CalcResetType.Reset:
                    return Properties.Resources.CalcResetType_Reset;
                default:
                    throw new InvalidEnumArgumentException("type", (int)type, type.GetType());
            }
        }

        /// <summary>
        /// <see cref="CalcResetType"/> に対応するコードを取得します。
        /// </summary>
        /// <param name="type"><see cref="CalcResetType"/> の 値</param>
        /// <returns><paramref name="type"/> の値に対応する コード</returns>
        /// <exception cref="InvalidEnumArgumentException"><paramref name="type"/> が 列挙体の許容値以外でした。</exception>
        public static short GetCode(this CalcResetType type)
        {
            switch (type)
            {
                // Codes are mapped explicitly rather than cast, so renumbering the enum members
                // does not change the code returned.
                case CalcResetType.Continuation:
                    return 0;
                case CalcResetType.Reset:
                    return 1;
                default:
                    throw new InvalidEnumArgumentException("type", (int)type, type.GetType());
            }
        }
    }
}
