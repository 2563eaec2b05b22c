/*
 * Converts FeedbackTuningMode values to display names and short codes, and converts a short code
 * back to a mode. GetFeedbackTuningMode compares the number against GetCode for each member, so
 * both directions agree as long as a new member is added to all three methods. The forward methods
 * throw InvalidEnumArgumentException for undefined values, while the reverse lookup returns null
 * instead.
 */
using System;
using System.ComponentModel;
using NorroRio.ProjectARC.DB6Series.Properties;

namespace NorroRio.ProjectARC.DB6Series
{
    /// <summary>
    /// フィードバック調整モードパターン番号の拡張メソッドクラス
    /// </summary>
    public static class FeedbackTuningModeExtentions
    {
        /// <summary>
        /// 独自の表示用の名称を取得する
        /// </summary>
        /// <param name="feedbackTuningMode">
        /// フィードバック調整モードパターン番号の値
        /// </param>
        /// <returns>
        /// 独自の表示用の名称
        /// </returns>
        /// <exception cref="InvalidEnumArgumentException">
        /// 引数feedbackTuningModeの値が定義されていません
        /// </exception>
        public static string GetDisplayName(
            this FeedbackTuningMode feedbackTuningMode )
        {
            // Only End and Start are handled; any other value, such as one cast from a number,
            // reaches the default case.
            switch ( feedbackTuningMode )
            {
                case FeedbackTuningMode.End:
                    return Resources.FeedbackTuningMode_End;
                case FeedbackTuningMode.Start:
                    return Resources.FeedbackTuningMode_Start;
                default:
                    throw new InvalidEnumArgumentException
                        ( "feedbackTuningMode", ( int ) feedbackTuningMode, feedbackTuningMode.GetType() );
            }
        }

        /// <summary>
        /// HEXコードを取得する
        /// </summary>
        /// <param name="feedbackTuningMode">
        /// フィードバック調整モードパターン番号の値
        /// </param>
        /// <returns>
        /// HEXコード
        /// </returns>
        /// <exception cref="InvalidEnumArgumentException">
        /// 引数feedbackTuningModeの値が定義されていません
        /// </exception>
        public static short GetCode( this FeedbackTuningMode feedbackTuningMode )
        {
            switch ( feedbackTuningMode )
            {
                // End is 0x0000 and Start is 0x0001; GetFeedbackTuningMode relies on these two
                // being distinct.
                case FeedbackTuningMode.End:
                    return 0x0000;
                case FeedbackTuningMode.Start:
                    return 0x0001;
                default:
                    throw new InvalidEnumArgumentException
                        ( "feedbackTuningMode", ( int ) feedbackTuningMode, feedbackTuningMode.GetType() );
            }
        }

        /// <summary>
        /// <para>
        /// 16進数を表現する数値のバイト値から一致するフィードバック調整モードパターン番号を取得します。
        /// </para>
        /// </summary>
        /// <param name="number">
        /// 16進数を現わす数値
        /// </param>
        /// <returns>
        /// フィードバック調整モードパターン番号のバイト値
        /// </returns>
        public static Nullable<FeedbackTuningMode> GetFeedbackTuningMode( short number )
        {
            // Starts as null so that a number matching no code is returned as null rather than
            // throwing. For example, 0x0001 gives Start and 0x0002 gives null.
            Nullable<FeedbackTuningMode> result = null;

            // Calls GetCode rather than repeating literals, so a change to a code there is picked
            // up here. CompareTo returns 0 only when the two shorts are equal, and End is tested
            // first.
            if ( FeedbackTuningModeExtentions.GetCode( FeedbackTuningMode.End ).CompareTo( number ) == 0 )
            {
                result = FeedbackTuningMode.End;
            }
            else if ( FeedbackTuningModeExtentions.GetCode( FeedbackTuningMode.Start ).CompareTo( number ) == 0 )
            {
                result = FeedbackTuningMode.Start;
            }

            return result;
        }
    }
}
