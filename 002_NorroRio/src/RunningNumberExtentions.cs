/*
 * Gives each RunningNumber value a display text built from one resource format string and a short
 * code, and turns such a code back into a RunningNumber. GetDisplayName and GetCode each switch
 * over Number1 to Number8 and throw InvalidEnumArgumentException for anything else.
 * GetRunningNumber reuses GetCode for the reverse direction and returns null instead of throwing
 * when nothing matches.
 */
using System;
using System.ComponentModel;
using NorroRio.ProjectARC.DB6Series.Properties;

namespace NorroRio.ProjectARC.DB6Series
{
    /// <summary>
    /// RunningNumberの拡張メソッドクラス
    /// </summary>
    public static class RunningNumberExtentions
    {
        /// <summary>
        /// 独自の表示用の名称を取得する
        /// </summary>
        /// <param name="runningNumber">
        /// RunningNumber
        /// </param>
        /// <returns>
        /// 独自の表示用の名称
        /// </returns>
        /// <exception cref="InvalidEnumArgumentException">
        /// 引数runningNumberの値が定義されていません
        /// </exception>
        public static string GetDisplayName( this RunningNumber runningNumber )
        {
            // Each case fills the RunningNumber_NumberFormat resource with the integer from 1 to 8
            // that matches the member's name; Number3, for example, passes 3. The format string
            // decides the text around that number.
            switch ( runningNumber )
            {
                case RunningNumber.Number1:
                    return string.Format( Resources.RunningNumber_NumberFormat, 1 );
                case RunningNumber.Number2:
                    return string.Format( Resources.RunningNumber_NumberFormat, 2 );
                case RunningNumber.Number3:
                    return string.Format( Resources.RunningNumber_NumberFormat, 3 );
                case RunningNumber.Number4:
                    return string.Format( Resources.RunningNumber_NumberFormat, 4 );
                case RunningNumber.Number5:
                    return string.Format( Resources.RunningNumber_NumberFormat, 5 );
                case RunningNumber.Number6:
                    return string.Format( Resources.RunningNumber_NumberFormat, 6 );
                case RunningNumber.Number7:
                    return string.Format( Resources.RunningNumber_NumberFormat, 7 );
                case RunningNumber.Number8:
                    return string.Format( Resources.RunningNumber_NumberFormat, 8 );
                // Values outside Number1 to Number8 throw, carrying the parameter name, the raw
                // integer and the enum type.
                default:
                    throw new InvalidEnumArgumentException
                        ( "runningNumber", ( int ) runningNumber, runningNumber.GetType() );
            }
        }

        /// <summary>
        /// HEXコードを取得する
        /// </summary>
        /// <param name="runningNumber">
        /// RunningNumber
        /// </param>
        /// <returns>
        /// HEXコード
        /// </returns>
        /// <exception cref="InvalidEnumArgumentException">
        /// 引数runningNumberの値が定義されていません
        /// </exception>
        public static short GetCode( this RunningNumber runningNumber )
        {
            // These codes start at 0x0001, unlike the other code tables in this namespace, so each
            // code equals the displayed number: Number1 returns 0x0001 and Number8 returns 0x0008.
            switch ( runningNumber )
            {
                case RunningNumber.Number1:
                    return 0x0001;
                case RunningNumber.Number2:
                    return 0x0002;
                case RunningNumber.Number3:
                    return 0x0003;
                case RunningNumber.Number4:
                    return 0x0004;
                case RunningNumber.Number5:
                    return 0x0005;
                case RunningNumber.Number6:
                    return 0x0006;
                case RunningNumber.Number7:
                    return 0x0007;
                case RunningNumber.Number8:
                    return 0x0008;
                // GetRunningNumber only calls GetCode with the eight defined members, so the
                // lookup never reaches this branch.
                default:
                    throw new InvalidEnumArgumentException
                        ( "runningNumber", ( int ) runningNumber, runningNumber.GetType() );
            }
        }


        /// <summary>
        /// <para>
        /// 16進数を表現する数値のバイト値から一致するRunningNumberを取得します。
        /// </para>
        /// </summary>
        /// <param name="number">
        /// 16進数を現わす数値
        /// </param>
        /// <returns>
        /// RunningNumberのバイト値
        /// </returns>
        public static Nullable<RunningNumber> GetRunningNumber( short number )
        {
            // Stays null when no code matches, so callers must check HasValue; an input of 0 or 9,
            // for example, returns null.
            Nullable<RunningNumber> result = null;

            // Compares the input with GetCode of each member in turn, where CompareTo returning 0
            // means the two shorts are equal. The eight codes are distinct, so at most one branch
            // matches. An input of 5 fails the first four comparisons and yields Number5.
            if ( RunningNumberExtentions.GetCode( RunningNumber.Number1 ).CompareTo( number ) == 0 )
            {
                result = RunningNumber.Number1;
            }
            else if ( RunningNumberExtentions.GetCode( RunningNumber.Number2 ).CompareTo( number ) == 0 )
            {
                result = RunningNumber.Number2;
            }
            else if ( RunningNumberExtentions.GetCode( RunningNumber.Number3 ).CompareTo( number ) == 0 )
            {
                result = RunningNumber.Number3;
            }
            else if ( RunningNumberExtentions.GetCode( RunningNumber.Number4 ).CompareTo( number ) == 0 )
            {
                result = RunningNumber.Number4;
            }
            else if ( RunningNumberExtentions.GetCode( RunningNumber.Number5 ).CompareTo( number ) == 0 )
            {
                result = RunningNumber.Number5;
            }
            else if ( RunningNumberExtentions.GetCode( RunningNumber.Number6 ).CompareTo( number ) == 0 )
            {
                result = RunningNumber.Number6;
            }
            else if ( RunningNumberExtentions.GetCode( RunningNumber.Number7 ).CompareTo( number ) == 0 )
            {
                result = RunningNumber.Number7;
            }
            else if ( RunningNumberExtentions.GetCode( RunningNumber.Number8 ).CompareTo( number ) == 0 )
            {
                // Number8 is the last candidate. A new enum member needs both a GetCode case and a
                // branch here, or its code maps back to null.
                result = RunningNumber.Number8;
            }

            return result;
        }
    }
}
