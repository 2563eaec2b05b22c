namespace NorroRio.Communication
{
    /// <summary>
    /// Members have no explicit values, so each integer is its position. Inserting or reordering a
    /// member shifts the value of every later one, so any code that stores or sends these as
    /// numbers must move with it.
    /// </summary>
    public enum DeviceFunction
    {
        /// <summary>
        /// デジタル単ビット情報取得
        /// </summary>
        DigitalBitRead,

        /// <summary>
        /// Digital Input取得
        /// </summary>
        DigitalInputRead,

        /// <summary>
        /// Analog設定取得（旧仕様）
        /// </summary>
        AnalogConfigRead,

        /// <summary>
        /// Analog値取得
        /// </summary>
        AnalogInputRead,

        /// <summary>
        /// デジタル出力設定
        /// </summary>
        DigitalConfigWrite,

        /// <summary>
        /// Analog設定（旧仕様）
        /// </summary>
        AnalogConfigWrite,

        /// <summary>
        /// ループバックリード/ライトテスト
        /// </summary>
        LoopbackTest,

        /// <summary>
        /// デジタル設定複数書込
        /// </summary>
        MultiDigitalWrite,

        /// <summary>
        /// Analog複数書込（旧仕様）
        /// </summary>
        MultiAnalogWrite,

        /// <summary>
        /// Analog設定取得
        /// </summary>
        AnarogConfigReadExtension,

        /// <summary>
        /// Analog複数書込
        /// </summary>
        MultiAnalogWriteExtension,

        /// <summary>
        /// パラメーター取得
        /// </summary>
        ParamConfigRead,

        /// <summary>
        /// パラメーター書込
        /// </summary>
        ParamConfigWrite,

        /// <summary>
        /// パラメーター複数書込
        /// </summary>
        MultiParamWrite,

        /// <summary>
        /// Analogリアルタイム値取得
        /// </summary>
        RealDataRead

    }
}
