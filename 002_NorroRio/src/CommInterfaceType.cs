namespace NorroRio.ProjectARC.DB6Series
{
    /// <summary>
    /// 通信インターフェース
    /// </summary>
    public enum CommInterfaceType
    {
        /// <summary>無し</summary>
        Non = 0,
        /// <summary>シリアル CT Input 5</summary>
        Serial422_Input5,
        /// <summary>シリアル CT Input 5</summary>
        Serial485_Input5,
        /// <summary>シリアル CT Output 5</summary>
        Serial422_Output5,
        /// <summary>シリアル CT Output 5</summary>
        Serial485_Output5,
        /// <summary>デジタル入力ポイント2個 </summary>
        DI15,
        /// <summary>イベント出力ポイント2個</summary>
        EV59
    }
}
