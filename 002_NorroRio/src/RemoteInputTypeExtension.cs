/*
 * Maps each of the eight RemoteInputType members to a one-character model code, a localized
 * display name, and a flag telling whether the value includes a signal input. The three switches
 * list the same members and throw InvalidEnumArgumentException for anything else, so all three
 * must be extended together when a member is added.
 */
using System.ComponentModel;
using NorroRio.ProjectARC.DB6Series.Properties;

namespace NorroRio.ProjectARC.DB6Series
{
    /// <summary>
    /// Stateless extension methods for RemoteInputType.
    /// </summary>
    public static class RemoteInputTypeExtension
    {
        /// <summary>
        /// 型式コードを取得する
        /// </summary>
        /// <param name="type">
        /// 遠隔設定の種類
        /// </param>
        /// <returns>
        /// 型式コード
        /// </returns>
        public static string GetCode( this RemoteInputType type )
        {
            // Codes run "0", "5" to "9", then "A" and "B". They are returned as one-character
            // strings, so Signal0_10V_Input2 gives the letter "A" and Input2 gives "B".
            switch ( type )
            {
                case RemoteInputType.Non:
                    return "0";
                case RemoteInputType.Signal4_20mA:
                    return "5";
                case RemoteInputType.Signal0_1V:
                    return "6";
                case RemoteInputType.Signal0_10V:
                    return "7";
                case RemoteInputType.Signal4_20mA_Input2:
                    return "8";
                case RemoteInputType.Signal0_1V_Input2:
                    return "9";
                case RemoteInputType.Signal0_10V_Input2:
                    return "A";
                case RemoteInputType.Input2:
                    return "B";
                default:
                    throw new InvalidEnumArgumentException
                        ( "type", ( int ) type, type.GetType() );
            }
        }

        /// <summary>
        /// 表示名を取得する
        /// </summary>
        /// <param name="type">
        /// 遠隔設定の種類
        /// </param>
        /// <returns>
        /// 表示名
        /// </returns>
        public static string GetDisplayName( this RemoteInputType type )
        {
            // The three Signal members with _Input2 map to resources suffixed _DI2, and Input2 on
            // its own maps to RemoteInputType_DI2.
            switch ( type )
            {
                case RemoteInputType.Non:
                    return Resources.RemoteInputType_None;
                case RemoteInputType.Signal4_20mA:
                    return Resources.RemoteInputType_Signal4_20mA;
                case RemoteInputType.Signal0_1V:
                    return Resources.RemoteInputType_Signal0_1V;
                case RemoteInputType.Signal0_10V:
                    return Resources.RemoteInputType_Signal0_10V;
                case RemoteInputType.Signal4_20mA_Input2:
                    return Resources.RemoteInputType_Signal4_20mA_DI2;
                case RemoteInputType.Signal0_1V_Input2:
                    return Resources.RemoteInputType_Signal0_1V_DI2;
                case RemoteInputType.Signal0_10V_Input2:
                    return Resources.RemoteInputType_Signal0_10V_DI2;
                case RemoteInputType.Input2:
                    return Resources.RemoteInputType_DI2;
                default:
                    throw new InvalidEnumArgumentException
                        ( "type", ( int ) type, type.GetType() );
            }
        }

        /// <summary>
        /// 信号入力を持つかをを返す
        /// </summary>
        /// <param name="type">
        /// 遠隔設定の種類
        /// </param>
        /// <returns>
        /// 信号入力を持つ場合はtrue
        /// </returns>
        public static bool HasRemoteInput( this RemoteInputType type )
        {
            // True for the six Signal members, whether or not they also have Input2. False for Non
            // and for Input2 on its own, so Input2 gives false while Signal4_20mA_Input2 gives
            // true.
            switch ( type )
            {
                case RemoteInputType.Non:
                case RemoteInputType.Input2:
                    return false;
                case RemoteInputType.Signal4_20mA:
                case RemoteInputType.Signal0_1V:
                case RemoteInputType.Signal0_10V:
                case RemoteInputType.Signal4_20mA_Input2:
                case RemoteInputType.Signal0_1V_Input2:
                case RemoteInputType.Signal0_10V_Input2:
                    return true;
                default:
                    throw new InvalidEnumArgumentException
                        ( "type", ( int ) type, type.GetType() );
            }
        }
    }
}
