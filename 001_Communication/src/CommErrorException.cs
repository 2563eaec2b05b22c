/*
 * Exception thrown for a failed exchange with a device. It carries the error category and, when a
 * reply was received, the device address, function code and error code taken from that reply. The
 * one-argument constructor takes its message from the error type's GetMessage. The two shorter
 * constructors chain into the five-argument one and leave all three byte values null.
 */
using System;

namespace NorroRio.Communication
{

    /// <summary>
    /// 通信失敗時にスローされる例外クラスです。
    /// </summary>
    public class CommErrorException : Exception
    {
        /// <summary>
        /// 通信エラータイプ
        /// </summary>
        public CommErrorType ErrorType
        {
            get;
            // Set only in the constructor, so the category cannot change after the exception is
            // created.
            private set;
        }

        /// <summary>
        /// エラーが発生したデバイスのアドレス
        /// </summary>
        public byte? Address
        {
            get;
            private set;
        }

        /// <summary>
        /// エラーとなったファンクションコード
        /// </summary>
        public byte? FunctionCode
        {
            get;
            private set;
        }

        /// <summary>
        /// エラーコード
        /// </summary>
        public byte? ErrorCode
        {
            get;
            private set;
        }

        /// <summary>
        /// CommErrorExceptionクラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="errorType">エラーの種別。</param>
        public CommErrorException(CommErrorType errorType)
                : this(errorType.GetMessage(), errorType)
        {
        }

        /// <summary>
        /// CommErrorExceptionクラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="message">エラーメッセージ。</param>
        /// <param name="errorType">エラーの種別。</param>
        public CommErrorException(string message, CommErrorType errorType)
                : this(message, errorType, null, null, null)
        {
        }

        /// <summary>
        /// CommErrorExceptionクラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="message">エラーメッセージ。</param>
        /// <param name="errorType">エラーの種別。</param>
        /// <param name="address">Busデバイスのアドレス</param>
        /// <param name="functionCode">エラーとなったファンクションコード</param>
        /// <param name="errorCode">エラーコード</param>
        public CommErrorException(string message, CommErrorType errorType, 
                                                   byte? address, byte? functionCode, byte? errorCode)
                : base(message)
        {
                // The three byte values stay null unless the caller passes them; the Modbus
                // protocols pass the first three bytes of an exception reply here.
                ErrorType = errorType;
                Address = address;
                FunctionCode = functionCode;
                ErrorCode = errorCode;
        }

    }
}
