namespace NorroRio.Communication
{
    /// <summary>
    /// デバイスに送るコマンドのコードを保持するクラスです。
    /// </summary>
    public class CommandCode
    {
        /// <summary>
        /// リファレンスナンバー。
        /// </summary>
        public int ReferenceNo
        {
            get;
            private set;
        }

        /// <summary>
        /// データ。
        /// </summary>
        public byte[] Data
        {
            get;
            private set;
        }

        /// <summary>
        /// コマンドコードを初期化します。
        /// </summary>
        /// <param name="referenceCode">リファレンスナンバー。</param>
        /// <param name="data">データ。</param>
        public CommandCode(int referenceCode, byte[] data)
        {
            this.ReferenceNo = referenceCode;
            this.Data = data;
        }

        /// <summary>
        /// リファレンス番号から開始アドレスを取得します。
        /// </summary>
        /// <param name="func">ファンクションコード。</param>
        /// <returns>開始アドレス。</returns>
        public byte[] GetReferenceCommand(DeviceFunction func)
        {
            // The reference number becomes a zero-based start address by subtracting the
            // function's base. For example, 40005 with AnalogConfigRead (base 40001) gives 4. The
            // cast to short wraps any difference above 32767 or below -32768.
            var address = (short)(this.ReferenceNo - func.GetRelativeNum());

            // BitConverter follows the host byte order.
            return System.BitConverter.GetBytes(address);
        }
    }
}
