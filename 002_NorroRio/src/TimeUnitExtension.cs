using System.ComponentModel;
using NorroRio.ProjectARC.Recorder;



namespace NorroRio.ProjectARC.DB6Series
{
    /// <summary>
    /// 時間単位情報を操作するユーティリティクラスです。
    /// </summary>
    /// <remarks>
    /// <para>DB6_Manual.pdf - P5-4 (35/38)</para>
    /// </remarks>
    public static class TimeUnitExtension
    {

        /// <summary>
        /// <see cref="TimeUnit"/> の表示名を取得します。
        /// </summary>
        /// <param name="unit">表示名を取得したい <see cref="TimeUnit"/></param>
        /// <returns><paramref name="unit"/> の表示名</returns>
        /// <exception cref="InvalidEnumArgumentException"><paramref name="unit"/> が 列挙体の許容値以外でした。</exception>
        public static string GetDisplayName(this TimeUnit unit)
        {
            switch (unit)
            {
                case TimeUnit.HM:
                    return Properties.Resources.TimeUnit_H_M;
                case TimeUnit.MS:
                    return Properties.Resources.TimeUnit_M_S;
                default:
                    throw new InvalidEnumArgumentException("unit", (int)unit, unit.GetType());
            }
        }

        /// <summary>
        /// <see cref="TimeUnit"/> に対応するコードを取得します。
        /// </summary>
        /// <returns><paramref name="unit"/> の値に対応するコード</returns>
        /// <exception cref="InvalidEnumArgumentException"><paramref name="unit"/> が 列挙体の許容値以外でした。</exception>
        public static short GetCode(this TimeUnit unit)
        {
            switch (unit)
            {
                case TimeUnit.HM:
                    return 0;
                case TimeUnit.MS:
                    return 1;
                default:
                    throw new InvalidEnumArgumentException("unit", (int)unit, unit.GetType());
            }
        }

    }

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
            switch (type)
            {
                case ProgramType.Disable:
                    return "-";
                case ProgramType.Enable:
                    return "P";
                default:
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
            switch (type)
            {
                case EventOutputType.Non:
                    return "0";
                case EventOutputType.Output2:
                    return "1";
                case EventOutputType.All:
                    return "2";
                default:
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
            switch (type)
            {
                case EventOutputType.Non:
                    return Properties.Resources.EventOutputType_None;
                case EventOutputType.Output2:
                    return mode == AdjustmentOutputType.Non ?
                        Properties.Resources.EventOutputType_EventOutput2 :
                        Properties.Resources.EventOutputType_EventOutput1;
                case EventOutputType.All:
                    return mode == AdjustmentOutputType.Non ?
                        Properties.Resources.EventOutputType_All :
                        Properties.Resources.EventOutputType_All1;
                default:
                    throw new InvalidEnumArgumentException("type", (int)type, type.GetType());
            }
        }
    }


    /// <summary>
    /// <see cref="DTransmissionKind"/> を操作するユーティリティクラスです。
    /// </summary>
    public static class DTransmissionKindExtentions
    {
        /// <summary>
        /// <see cref="DTransmissionKind"/> を 表示用の名称に変更します。
        /// </summary>
        /// <param name="kind">伝送情報</param>
        /// <returns>表示用の文字列</returns>
        /// <exception cref="InvalidEnumArgumentException"><paramref name="kind"/> が 列挙体の許容値以外でした。</exception>
        public static string GetDisplayName(this DTransmissionKind kind)
        {
            switch(kind)
            {
                case DTransmissionKind.SV:
                    return Properties.Resources.DTransmissionKind_SV;
                case DTransmissionKind.PV:
                    return Properties.Resources.DTransmissionKind_PV;
                case DTransmissionKind.MV1:
                    return Properties.Resources.DTransmissionKind_MV1;
                case DTransmissionKind.MV2:
                    return Properties.Resources.DTransmissionKind_MV2;
                case DTransmissionKind.MFB:
                    return Properties.Resources.DTransmissionKind_MFB;
                default:
                    throw new InvalidEnumArgumentException("kind", (int)kind, kind.GetType());
            }
        }

        /// <summary>
        /// <see cref="DTransmissionKind"/> に対応する <see cref="DTransmitPT"/> のコードを取得します。
        /// </summary>
        /// <param name="type"><see cref="DTransmissionKind"/> の 値</param>
        /// <returns><paramref name="type"/> の値に対応する <see cref="DTransmitPT"/> のコード</returns>
        /// <exception cref="InvalidEnumArgumentException"><paramref name="type"/> が 列挙体の許容値以外でした。</exception>
        public static short GetCode(this DTransmissionKind type)
        {
            switch (type)
            {
                case DTransmissionKind.SV:
                    return 0;
                case DTransmissionKind.PV:
                    return 1;
                case DTransmissionKind.MV1:
                    return 2;
                case DTransmissionKind.MV2:
                    return 3;
                case DTransmissionKind.MFB:
                    return 4;
                default:
                    throw new InvalidEnumArgumentException("type", (int)type, type.GetType());
            }
        }
    }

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
