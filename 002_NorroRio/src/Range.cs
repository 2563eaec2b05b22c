namespace NorroRio.ProjectARC.DB6Series
{
    /// <summary>
    /// 入力レンジの範囲情報
    /// </summary>
    public class Range
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="limitMin">レンジの下限値</param>
        /// <param name="limitMax">レンジの上限値</param>
        /// <param name="minPos">設定できる小数点位置の最小値</param>
        /// <param name="maxPos">設定できる小数点位置の最大値</param>
        /// <param name="decimalPlaces">レンジ上下限値の小数点以下桁数</param>
        public Range(decimal limitMin, decimal limitMax, int minPos, int maxPos, int decimalPlaces)
        {
            this.LimitMin = limitMin;
            this.LimitMax = limitMax;
            this.MinPos = minPos;
            this.MaxPos = maxPos;
            this.DecimalPlaces = decimalPlaces;
        }

        /// <summary>
        /// レンジの下限値
        /// </summary>
        public decimal LimitMin { get; private set; }

        /// <summary>
        /// レンジの上限値
        /// </summary>
        public decimal LimitMax { get; private set; }

        /// <summary>
        /// 設定できる小数点位置の最小値
        /// </summary>
        public int MinPos { get; private set; }

        /// <summary>
        /// 設定できる小数点位置の最大値
        /// </summary>
        public int MaxPos { get; private set; }

        /// <summary>
        /// レンジ上下限値の小数点以下桁数
        /// </summary>
        public int DecimalPlaces { get; set; }
    }
}
