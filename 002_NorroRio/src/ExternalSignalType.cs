namespace NorroRio.ProjectARC.DB6Series
{
    /// <summary>
    /// 外部入力信号
    /// </summary>
    public enum ExternalSignalType : int
    {
        /// <summary>無し</summary>
        NON = 0,
        /// <summary>運転準備スイッチ</summary>
        READY,
        /// <summary>自動/手動切換スイッチ</summary>
        MANUA,
        /// <summary>プリセット出力</summary>
        PRST_M,
        /// <summary>タイマ1起動停止</summary>
        TIME1,
        /// <summary>タイマ2起動停止</summary>
        TIME2,
        /// <summary>警報リセット</summary>
        AL_RST,
        /// <summary>定値選択1(Bit0)</summary>
        SEL1,
        /// <summary>定値選択2(Bit1)</summary>
        SEL2,
        /// <summary>定値選択4(Bit2)</summary>
        SEL4,
        /// <summary>定値選択8(Bit3)</summary>
        SEL8,
        /// <summary>定値/運転スイッチ</summary>
        PROGR,
        /// <summary>プログラム運転・停止</summary>
        P_RUN,
        /// <summary>プログラムアドバンス</summary>
        P_ADV,
        /// <summary>プログラムリセット</summary>
        P_REST,
        /// <summary>プログラム選択1(Bit0)</summary>
        PTRN1,
        /// <summary>プログラム選択2(Bit1)</summary>
        PTRN2,
        /// <summary>プログラム選択4(Bit2)</summary>
        PTRN4,
    }
}
