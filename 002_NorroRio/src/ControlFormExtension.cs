/*
 * Gives each ControlForm value a resource-based display name and a short code, using the same
 * two-case switch in both methods and throwing InvalidEnumArgumentException for any other value.
 */
using System.ComponentModel;
using NorroRio.ProjectARC.DB6Series.Properties;

namespace NorroRio.ProjectARC.DB6Series
{
    /// <summary>
    /// ControlFormの拡張メソッドクラス
    /// </summary>
    public static class ControlFormExtension
    {
        /// <summary>
        /// 独自の表示用の名称を取得する
        /// </summary>
        /// <param name="mode">
        /// ControlFormの値
        /// </param>
        /// <returns>
        /// 独自の表示用の名称
        /// </returns>
        /// <exception cref="InvalidEnumArgumentException">
        /// 引数modeの値が定義されていません
        /// </exception>
        public static string GetDisplayName( this ControlForm mode )
        {
            // Only Pid and Split are handled; each resource property is named ControlForm_
            // followed by the member name.
            switch ( mode )
            {
                case ControlForm.Pid:
                    return Resources.ControlForm_Pid;
                case ControlForm.Split:
                    return Resources.ControlForm_Split;
                default:
                    throw new InvalidEnumArgumentException
                        ( "mode", ( int ) mode, mode.GetType() );
            }
        }


        /// <summary>
        /// HEXコードを取得する
        /// </summary>
        /// <param name="mode">
        /// ControlFormの値
        /// </param>
        /// <returns>
        /// HEXコード
        /// </returns>
        /// <exception cref="InvalidEnumArgumentException">
        /// 引数modeの値が定義されていません
        /// </exception>
        public static short GetCode( this ControlForm mode )
        {
            // Pid maps to 0x0000 and Split to 0x0001. These codes are fixed per case rather than
            // read from the enum's underlying integer.
            switch ( mode )
            {
                case ControlForm.Pid:
                    return 0x0000;
                case ControlForm.Split:
                    return 0x0001;
                // Undefined values throw here as they do in GetDisplayName, so both lookups accept
                // the same values.
                default:
                    throw new InvalidEnumArgumentException
                        ( "mode", ( int ) mode, mode.GetType() );
            }
        }
    }
}
