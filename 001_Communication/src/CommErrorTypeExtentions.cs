/*
 * Maps CommErrorType values to their localized message text from the assembly resources, through
 * an extension method that callers invoke as value.GetMessage().
 */
using System;

namespace NorroRio.Communication
{
    public static class CommErrorTypeExtentions
    {
        /// <summary>
        /// エラーメッセージを取得する
        /// </summary>
        /// <param name="commErrorType">CommErrorType</param>
        /// <returns>エラーメッセージ</returns>
        /// <exception cref="System.ComponentModel.InvalidEnumArgumentException">マスタに存在しない引数を指定した場合</exception>
        public static String GetMessage(this CommErrorType commErrorType)
        {
            switch (commErrorType)
            {
                case CommErrorType.NAK:
                    return Properties.Resources.CommErrorType_NAKErrorMessage;

                case CommErrorType.CheckSum:
                    return Properties.Resources.CommErrorType_CheckSumErrorMessage;

                case CommErrorType.Timeout:
                    return Properties.Resources.CommErrorType_TimeoutErrorMessage;

                case CommErrorType.ReadCommandError:
                    return Properties.Resources.CommErrorType_ReadCommandErrorMessage;

                default:
                    // Only NAK, CheckSum, Timeout and ReadCommandError have messages. Any other
                    // value, including an undefined integer cast to the enum, throws
                    // InvalidEnumArgumentException carrying the numeric value.
                    throw new System.ComponentModel.InvalidEnumArgumentException("commErrorType", (int)commErrorType, typeof(CommErrorType));
            }
        }
    }
}
