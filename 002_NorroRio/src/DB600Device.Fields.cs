/*
 * Holds part of the DB600Device state: fixed layout sizes for a three-column table made of two
 * header columns and a value column, typed ConfigDataCell slots for individual settings, and
 * integer counters for a drawing position. Each cell field is typed by the kind of value it
 * carries: decimal, short or an enum. Reference fields here start as null. The position fields
 * start at zero and are instance state, so every method of the partial class that runs on the same
 * instance sees the same values.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using NorroRio.ProjectARC.Configure;
using NorroRio.ProjectARC.Configure.ConfigDataSet;
using NorroRio.ProjectARC.Recorder;
using NorroRio.ProjectARC.Recorder.Recording;


namespace NorroRio.ProjectARC.DB6Series
{
    public partial class DB600Device : IConfigure, IRecorder, IDevice
    {
        #region 定数

        //構造記番(DB600/DB700共通)
        private const int HorizontalLineAdjustValue = 3;   // 水平線調整用
        /// <summary>
        /// The three width constants below add up to 40 + 190 + 340 = 570, the full width of one
        /// table row.
        /// </summary>
        private const int RowHeight = 16;                  // 行の高さ
        private const int Header1Width = 40;               // 第1ヘッダーの幅
        private const int Header2Width = 190;              // 第2ヘッダーの幅
        private const int ValueWidth = 340;                // 設定値の幅

        #endregion


        #region フィールド

        /// <summary>
        /// Assigning null shows that ConfigDataCell is a reference type. The fields further down
        /// that have no initializer therefore also start as null.
        /// </summary>
        private ConfigDataCell<decimal> _rangeUpperLimitCell = null;               // レンジ上限値の位置情報
        private ConfigDataCell<decimal> _rangeLowerLimitCell = null;               // レンジ下限値の位置情報
        private ConfigDataCell<decimal> _svUpperLimitCell = null;                  // SV上限値の位置情報
        private ConfigDataCell<decimal> _svLowerLimitCell = null;                  // SV下限値の位置情報
        /// <summary>
        /// Output limits, range limits and SV limits are kept as low/high pairs of decimal cells.
        /// </summary>
        private ConfigDataCell<decimal> _outputLimitLowCell = null;                // 操作出力下限値
        private ConfigDataCell<decimal> _outputLimitHighCell = null;               // 操作出力上限値
        private ConfigDataCell<OutputDisplayMode> _autoManualCell = null;          // AUTO MAN 出力表示切り替えの位置情報
        private ConfigDataCell<AutoTuningMode> _autoTuningCell = null;             // AT機能選択の位置情報
        private ConfigDataCell<FeedbackTuningMode> _feedbackTuningCell = null;     // FT機能選択の位置情報
        private ConfigDataCell<decimal> _output2LimitMinCell = null;               // 分割出力2下限値の位置情報
        private ConfigDataCell<decimal> _output2LimitMaxCell = null;               // 分割出力2上限値の位置情報
        private ConfigDataCell<TransmissionType> _transmissionTypeCell;            // 伝送出力アウト種類
        /// <summary>
        /// Groups 1 to 8 each get one upper-limit and one lower-limit cell, so there are sixteen
        /// limiter cells in all.
        /// </summary>
        private ConfigDataCell<decimal> _outputLimi1MaxCell;                       // グループNo.1 出力リミッタ上限値
        private ConfigDataCell<decimal> _outputLimi1MinCell;                       // グループNo.1 出力リミッタ下限値
        private ConfigDataCell<decimal> _outputLimi2MaxCell;                       // グループNo.2 出力リミッタ上限値
        private ConfigDataCell<decimal> _outputLimi2MinCell;                       // グループNo.2 出力リミッタ下限値
        private ConfigDataCell<decimal> _outputLimi3MaxCell;                       // グループNo.3 出力リミッタ上限値
        private ConfigDataCell<decimal> _outputLimi3MinCell;                       // グループNo.3 出力リミッタ下限値
        private ConfigDataCell<decimal> _outputLimi4MaxCell;                       // グループNo.4 出力リミッタ上限値
        private ConfigDataCell<decimal> _outputLimi4MinCell;                       // グループNo.4 出力リミッタ下限値
        private ConfigDataCell<decimal> _outputLimi5MaxCell;                       // グループNo.5 出力リミッタ上限値
        private ConfigDataCell<decimal> _outputLimi5MinCell;                       // グループNo.5 出力リミッタ下限値
        private ConfigDataCell<decimal> _outputLimi6MaxCell;                       // グループNo.6 出力リミッタ上限値
        private ConfigDataCell<decimal> _outputLimi6MinCell;                       // グループNo.6 出力リミッタ下限値
        private ConfigDataCell<decimal> _outputLimi7MaxCell;                       // グループNo.7 出力リミッタ上限値
        private ConfigDataCell<decimal> _outputLimi7MinCell;                       // グループNo.7 出力リミッタ下限値
        private ConfigDataCell<decimal> _outputLimi8MaxCell;                       // グループNo.8 出力リミッタ上限値
        private ConfigDataCell<decimal> _outputLimi8MinCell;                       // グループNo.8 出力リミッタ下限値
        /// <summary>
        /// Feedback input ZERO and SPAN are kept as two separate decimal cells.
        /// </summary>
        private ConfigDataCell<decimal> _feedBackZeroCell;                         // フィードバック入力設定(ZERO)
        private ConfigDataCell<decimal> _feedBackSpanCell;                         // フィードバック入力設定(SPAN)
        /// <summary>
        /// Each of the four event switches has two cells: a common one typed EventType and an
        /// extended one typed EventExType.
        /// </summary>
        private ConfigDataCell<EventType> _event1Cell;                             // イベントスイッチ1入力(共通)
        private ConfigDataCell<EventExType> _eventEx1Cell;                         // イベントスイッチ1入力拡張
        private ConfigDataCell<EventType> _event2Cell;                             // イベントスイッチ2入力(共通)
        private ConfigDataCell<EventExType> _eventEx2Cell;                         // イベントスイッチ2入力拡張
        private ConfigDataCell<EventType> _event3Cell;                             // イベントスイッチ3入力(共通)
        private ConfigDataCell<EventExType> _eventEx3Cell;                         // イベントスイッチ3入力拡張
        private ConfigDataCell<EventType> _event4Cell;                             // イベントスイッチ4入力(共通)
        private ConfigDataCell<EventExType> _eventEx4Cell;                         // イベントスイッチ4入力拡張
        /// <summary>
        /// Step counts are short values, so the type bounds each one to the range -32768 to 32767.
        /// </summary>
        private ConfigDataCell<short> _pattern1StepCountCell;                      // パターン1のステップ数
        private ConfigDataCell<short> _pattern2StepCountCell;                      // パターン2のステップ数
        private ConfigDataCell<short> _pattern3StepCountCell;                      // パターン3のステップ数
        private ConfigDataCell<short> _pattern4StepCountCell;                      // パターン4のステップ数
        /// <summary>
        /// Unlike the fixed fields above, this is a list, so it can hold any number of
        /// external-signal cells. It stays null until a list is assigned.
        /// </summary>
        private List<ConfigDataCell<ExternalSignalType>> _externalSignalList = null; // 外部信号入力設定
        /// <summary>
        /// The top row at which setting values start. Like the three fields after it, it begins at
        /// zero.
        /// </summary>
        private int _currentTableTop = 0;                                                        // 設定値を表示する開始行位置
        /// <summary>
        /// The left reference position used for drawing.
        /// </summary>
        private int _leftBase = 0;                                                               // 描画基準左位置
        /// <summary>
        /// The reference position for vertical lines.
        /// </summary>
        private int _verticalLineBase = 0;                                                       // 垂直線の基準位置
        /// <summary>
        /// Counts columns as they are printed.
        /// </summary>
        private int _printColumnCount = 0;                                                       // 列のカウント


        #endregion
    }
}
