/*
 * Maps ParamStorageMode to a display name and a short code. Each switch covers ON and OFF, and any
 * other value throws InvalidEnumArgumentException.
 */
using System;
using System.Diagnostics.Contracts;
using System.Diagnostics.CodeAnalysis;

namespace NorroRio.ProjectARC.DB6Series
{
    /// <summary>
    /// パラメータ記憶モードを列挙型です。
    /// </summary>
    public static class ParamStorageModeExtension
    {
        /// <summary>
        /// パラメータ記憶モードの表示名を取得します。
        /// </summary>
        /// <returns>パラメータ記憶モードの表示名を返します。</returns>
        public static String GetDisplayName(this ParamStorageMode mode)
        {
            switch (mode)
            {
                // The display text comes from the resources ParamStorageMode_On and
                // ParamStorageMode_Off.
                case ParamStorageMode.ON: return Properties.Resources.ParamStorageMode_On;
                case ParamStorageMode.OFF: return Properties.Resources.ParamStorageMode_Off;
                default: throw new System.ComponentModel.InvalidEnumArgumentException("mode", (int)mode, mode.GetType());
            }
        }

        /// <summary>
        /// パラメータ記憶モードのコードを取得します。
        /// </summary>
        /// <returns>パラメータ記憶モードのコードを返します。</returns>
        public static short GetCode(this ParamStorageMode mode)
        {
            switch (mode)
            {
                // ON is 0 and OFF is 1, the reverse of ReadyModeOutputType, where OFF is 0. These
                // numbers come from this switch, not from the enum's underlying values.
                case ParamStorageMode.ON: return 0;
                case ParamStorageMode.OFF: return 1;
                default: throw new System.ComponentModel.InvalidEnumArgumentException("mode", (int)mode, mode.GetType());
            }
        }
    }
}
