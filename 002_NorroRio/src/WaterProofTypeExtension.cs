/*
 * Turns an OptionType into a one-character code and a display name. GetCode gives every listed
 * member a distinct character. GetDisplayName has resource text only for Disable, Enable_1 and
 * Enable_A to Enable_D, and returns an empty string for the rest. Both methods throw
 * InvalidEnumArgumentException for a value outside their cases, so a new member needs a case in
 * each switch.
 */
using System;
using System.Diagnostics.Contracts;
using System.Diagnostics.CodeAnalysis;

namespace NorroRio.ProjectARC.DB6Series
{
    /// <summary>
    /// 防水仕様に関する種別を列挙型です。
    /// </summary>
    public static class WaterProofTypeExtension
    {
        /// <summary>
        /// 防水仕様の種別のコードを取得します。
        /// </summary>
        /// <returns>パラメータ値を返します。</returns>
        public static String GetCode(this OptionType type)
        {
            // Each Enable_ member's code is the character after its underscore, for example
            // Enable_K gives "K", and Disable gives "0". The code is returned as a string, not a
            // number.
            switch (type)
            {
                case OptionType.Disable: return "0";
                case OptionType.Enable_1: return "1";
                case OptionType.Enable_A: return "A";
                case OptionType.Enable_B: return "B";
                case OptionType.Enable_C: return "C";
                case OptionType.Enable_D: return "D";
                case OptionType.Enable_E: return "E";
                case OptionType.Enable_F: return "F";
                case OptionType.Enable_G: return "G";
                case OptionType.Enable_H: return "H";
                case OptionType.Enable_J: return "J";
                case OptionType.Enable_K: return "K";
                case OptionType.Enable_L: return "L";
                case OptionType.Enable_M: return "M";
                case OptionType.Enable_N: return "N";
                case OptionType.Enable_P: return "P";
                case OptionType.Enable_Q: return "Q";
                case OptionType.Enable_R: return "R";
                case OptionType.Enable_T: return "T";
                case OptionType.Enable_U: return "U";
                case OptionType.Enable_V: return "V";
                case OptionType.Enable_W: return "W";
                case OptionType.Enable_X: return "X";
                case OptionType.Enable_Y: return "Y";
                // Digits 2 to 9 follow the letters in the switch, but the order does not affect
                // the result, since each case returns directly.
                case OptionType.Enable_2: return "2";
                case OptionType.Enable_3: return "3";
                case OptionType.Enable_4: return "4";
                case OptionType.Enable_5: return "5";
                case OptionType.Enable_6: return "6";
                case OptionType.Enable_7: return "7";
                case OptionType.Enable_8: return "8";
                case OptionType.Enable_9: return "9";
                default: throw new System.ComponentModel.InvalidEnumArgumentException("type", (int)type, type.GetType());
            }
        }

        /// <summary>
        /// 防水仕様に関する種別の表示名を取得します。
        /// </summary>
        /// <returns>防水仕様に関する種別の表示名を返します。</returns>
        public static String GetDisplayName(this OptionType type)
        {
            switch (type)
            {
                // The display resources are named ProgramType_ rather than after OptionType; only
                // these six members have one.
                case OptionType.Disable: return Properties.Resources.ProgramType_Disable;
                case OptionType.Enable_1: return Properties.Resources.ProgramType_Enable_1;
                case OptionType.Enable_A: return Properties.Resources.ProgramType_Enable_A;
                case OptionType.Enable_B: return Properties.Resources.ProgramType_Enable_B;
                case OptionType.Enable_C: return Properties.Resources.ProgramType_Enable_C;
                case OptionType.Enable_D: return Properties.Resources.ProgramType_Enable_D;
                // All the remaining members, E through Y and 2 through 9, share this empty result,
                // so their names alone do not tell them apart, but GetCode does.
                case OptionType.Enable_E:
                case OptionType.Enable_F:
                case OptionType.Enable_G:
                case OptionType.Enable_H:
                case OptionType.Enable_J:
                case OptionType.Enable_K:
                case OptionType.Enable_L:
                case OptionType.Enable_M:
                case OptionType.Enable_N:
                case OptionType.Enable_P:
                case OptionType.Enable_Q:
                case OptionType.Enable_R:
                case OptionType.Enable_T:
                case OptionType.Enable_U:
                case OptionType.Enable_V:
                case OptionType.Enable_W:
                case OptionType.Enable_X:
                case OptionType.Enable_Y:
                case OptionType.Enable_2:
                case OptionType.Enable_3:
                case OptionType.Enable_4:
                case OptionType.Enable_5:
                case OptionType.Enable_6:
                case OptionType.Enable_7:
                case OptionType.Enable_8:
                case OptionType.Enable_9:
                    // This returns String.Empty, not null, so callers can concatenate or measure
                    // the result without a null check.
                    return String.Empty;
                // The default still throws, so an undefined value is told apart from these
                // members, which return an empty string.
                default: throw new System.ComponentModel.InvalidEnumArgumentException("type", (int)type, type.GetType());
            }
        }
    }
}
