/*
 * Maps each CharactorType value to a display name read from the project resources and to a short
 * code, through two parallel switches. Both switches list the same ten values in the same order,
 * and any other value, such as an integer cast to the enum, throws InvalidEnumArgumentException
 * instead of returning a fallback.
 */
using System.ComponentModel;
using NorroRio.ProjectARC.DB6Series.Properties;

namespace NorroRio.ProjectARC.DB6Series
{
    /// <summary>
    /// CharactorTypeの拡張メソッドクラス
    /// </summary>
    public static class CharactorTypeExtentions
    {
        /// <summary>
        /// 独自の表示用の名称を取得する
        /// </summary>
        /// <param name="type">
        /// CharactorTypeの値
        /// </param>
        /// <returns>
        /// 独自の表示用の名称
        /// </returns>
        /// <exception cref="InvalidEnumArgumentException">
        /// 引数typeの値が定義されていません
        /// </exception>
        public static string GetDisplayName( this CharactorType type )
        {
            // Each case returns the resource string whose property name matches the enum member. A
            // new enum member needs a matching resource property and a new case here, or it falls
            // to the default and throws.
            switch ( type )
            {
                case CharactorType.C_7E1:
                    return Resources.CharactorType_C_7E1;
                case CharactorType.C_7E2:
                     return Resources.CharactorType_C_7E2;
                case CharactorType.C_7O1:
                    return Resources.CharactorType_C_7O1;
                case CharactorType.C_7O2:
                    return Resources.CharactorType_C_7O2;
                case CharactorType.C_8N1:
                    return Resources.CharactorType_C_8N1;
                case CharactorType.C_8N2:
                    return Resources.CharactorType_C_8N2;
                case CharactorType.C_8E1:
                    return Resources.CharactorType_C_8E1;
                case CharactorType.C_8E2:
                    return Resources.CharactorType_C_8E2;
                case CharactorType.C_8O1:
                    return Resources.CharactorType_C_8O1;
                case CharactorType.C_8O2:
                    return Resources.CharactorType_C_8O2;
                // Reached for undefined values; the exception carries the parameter name, the raw
                // integer value and the enum type.
                default:
                    throw new InvalidEnumArgumentException
                        ( "type", ( int ) type, type.GetType() );
            }
        }

        /// <summary>
        /// HEXコードを取得する
        /// </summary>
        /// <param name="type">
        /// CharactorTypeの値
        /// </param>
        /// <returns>
        /// HEXコード
        /// </returns>
        /// <exception cref="InvalidEnumArgumentException">
        /// 引数typeの値が定義されていません
        /// </exception>
        public static short GetCode( this CharactorType type )
        {
            // Codes run from 0x0000 to 0x0009 in the order the cases are listed, so C_8N1 returns
            // 0x0004 and C_8O2 returns 0x0009. A new member needs its own case with a code
            // distinct from these.
            switch ( type )
            {
                case CharactorType.C_7E1:
                    return 0x0000;
                case CharactorType.C_7E2:
                    return 0x0001;
                case CharactorType.C_7O1:
                    return 0x0002;
                case CharactorType.C_7O2:
                    return 0x0003;
                case CharactorType.C_8N1:
                    return 0x0004;
                case CharactorType.C_8N2:
                    return 0x0005;
                case CharactorType.C_8E1:
                    return 0x0006;
                case CharactorType.C_8E2:
                    return 0x0007;
                case CharactorType.C_8O1:
                    return 0x0008;
                case CharactorType.C_8O2:
                    return 0x0009;
                // Same guard as in GetDisplayName, so both methods reject exactly the same set of
                // values.
                default:
                    throw new InvalidEnumArgumentException
                        ( "type", ( int ) type, type.GetType() );
            }
        }
    }
}
