/*
 * Translates each ControlAlgorithmType member into a one-character model code, a localized display
 * name, and a flag that separates PID2 and ZPID2 from PID and ZPID. All three methods cover the
 * same four members and throw InvalidEnumArgumentException for anything else, so adding a member
 * means extending every switch.
 */
using System.ComponentModel;
using NorroRio.ProjectARC.DB6Series.Properties;

namespace NorroRio.ProjectARC.DB6Series
{
    /// <summary>
    /// Stateless extension methods for ControlAlgorithmType.
    /// </summary>
    public static class ControlAlgorithmTypeExtension
    {
        /// <summary>
        /// 型式コードを取得する
        /// </summary>
        /// <param name="type">
        /// 制御アルゴリズムの種類
        /// </param>
        /// <returns>
        /// 型式コード
        /// </returns>
        public static string GetCode( this ControlAlgorithmType type )
        {
            // PID returns "0" and ZPID returns "Z", while PID2 and ZPID2 return the digits "1" and
            // "2", so the code alone tells which of the four was chosen.
            switch ( type )
            {
                case ControlAlgorithmType.PID:
                    return "0";
                case ControlAlgorithmType.ZPID:
                    return "Z";
                case ControlAlgorithmType.PID2:
                    return "1";
                case ControlAlgorithmType.ZPID2:
                    return "2";
                default:
                    throw new InvalidEnumArgumentException
                        ( "type", ( int ) type, type.GetType() );
            }
        }

        /// <summary>
        /// 表示名を取得する
        /// </summary>
        /// <param name="type">
        /// 制御アルゴリズムの種類
        /// </param>
        /// <returns>
        /// 表示名
        /// </returns>
        public static string GetDisplayName( this ControlAlgorithmType type )
        {
            // PID and ZPID read the resources suffixed _Old, while PID2 and ZPID2 read the
            // unsuffixed ControlAlgorithmType_PID and ControlAlgorithmType_Z_PID entries.
            switch ( type )
            {
                case ControlAlgorithmType.PID:
                    return Resources.ControlAlgorithmType_PID_Old;
                case ControlAlgorithmType.ZPID:
                    return Resources.ControlAlgorithmType_Z_PID_Old;
                case ControlAlgorithmType.PID2:
                    return Resources.ControlAlgorithmType_PID;
                case ControlAlgorithmType.ZPID2:
                    return Resources.ControlAlgorithmType_Z_PID;
                default:
                    throw new InvalidEnumArgumentException
                        ( "type", ( int ) type, type.GetType() );
            }
        }

        /// <summary>
        /// 新型かどうかを返す
        /// </summary>
        /// <param name="type">
        /// 制御アルゴリズムの種類
        /// </param>
        /// <returns>
        /// 新型の場合はtrue
        /// </returns>
        public static bool IsUpVersion( this ControlAlgorithmType type )
        {
            // True only for PID2 and ZPID2. Callers can branch on this instead of listing members,
            // but it must be kept in step with GetCode and GetDisplayName.
            switch ( type )
            {
                case ControlAlgorithmType.PID:
                case ControlAlgorithmType.ZPID:
                    return false;
                case ControlAlgorithmType.PID2:
                case ControlAlgorithmType.ZPID2:
                    return true;
                default:
                    throw new InvalidEnumArgumentException
                        ( "type", ( int ) type, type.GetType() );
            }
        }
    }
}
