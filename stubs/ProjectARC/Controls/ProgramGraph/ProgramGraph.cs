// ProjectARC ホストSDKの代わりとなるスタブです。プログラムの出力グラフのデータと終了出力の編集コントロールです。
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace NorroRio.ProjectARC.Controls.ProgramGraph
{
    /// <summary>
    /// プログラムの出力グラフのデータです。
    /// </summary>
    public class ProgramGraphData
    {
        /// <summary>
        /// グラフのデータを初期化します。
        /// </summary>
        public ProgramGraphData()
        {
            this.Steps = new List<StepInfo>();
        }

        /// <summary>
        /// ステップ（先頭は開始SV）を取得します。
        /// </summary>
        public List<StepInfo> Steps { get; private set; }
    }

    /// <summary>
    /// ステップの情報です。
    /// </summary>
    public class StepInfo
    {
        /// <summary>
        /// ステップの情報を初期化します。
        /// </summary>
        /// <param name="value">SV値。</param>
        /// <param name="hour">時間（時または分）。</param>
        /// <param name="minite">時間（分または秒）。</param>
        public StepInfo(decimal value, int hour, int minite)
        {
            this.Value = value;
            this.Hour = (short)hour;
            this.Minite = (short)minite;
        }

        /// <summary>
        /// SV値を取得・設定します。
        /// </summary>
        public decimal Value { get; set; }

        /// <summary>
        /// 時間（時または分）を取得・設定します。
        /// </summary>
        public short Hour { get; set; }

        /// <summary>
        /// 時間（分または秒）を取得・設定します。
        /// </summary>
        public short Minite { get; set; }
    }

    /// <summary>
    /// 終了出力の値です。
    /// </summary>
    public class EndCellObject
    {
        /// <summary>
        /// 値を取得・設定します。
        /// </summary>
        public decimal Value { get; set; }

        /// <summary>
        /// 値の文字列を返します。
        /// </summary>
        public override string ToString()
        {
            return this.Value.ToString();
        }
    }

    /// <summary>
    /// 終了出力の編集コントロールです。数値か、制御継続（InvalidCheckText）のどちらかを選びます。
    /// </summary>
    public class EndCellObjectEditor : UserControl
    {
        /// <summary>
        /// 制御継続を表す値です。
        /// </summary>
        private const decimal InvalidValue = short.MaxValue / 10M;

        private readonly NumericUpDown _numeric = new NumericUpDown { Dock = DockStyle.Left, Width = 80 };
        private readonly CheckBox _invalidCheck = new CheckBox { Dock = DockStyle.Fill };

        /// <summary>
        /// 編集コントロールを初期化します。
        /// </summary>
        public EndCellObjectEditor()
        {
            this.Size = new System.Drawing.Size(200, this._numeric.Height);
            this.Controls.Add(this._invalidCheck);
            this.Controls.Add(this._numeric);
            this._invalidCheck.CheckedChanged += (sender, e) => this._numeric.Enabled = !this._invalidCheck.Checked;
        }

        /// <summary>
        /// 最小値を取得・設定します。
        /// </summary>
        public decimal Minimum
        {
            get { return this._numeric.Minimum; }
            set { this._numeric.Minimum = value; }
        }

        /// <summary>
        /// 最大値を取得・設定します。
        /// </summary>
        public decimal Maximum
        {
            get { return this._numeric.Maximum; }
            set { this._numeric.Maximum = value; }
        }

        /// <summary>
        /// 小数点以下の桁数を取得・設定します。
        /// </summary>
        public int DecimalPlaces
        {
            get { return this._numeric.DecimalPlaces; }
            set { this._numeric.DecimalPlaces = value; }
        }

        /// <summary>
        /// 制御継続のチェックの文字を取得・設定します。
        /// </summary>
        public string InvalidCheckText
        {
            get { return this._invalidCheck.Text; }
            set { this._invalidCheck.Text = value; }
        }

        /// <summary>
        /// 編集している値を取得・設定します。
        /// </summary>
        public EndCellObject Value
        {
            get
            {
                return new EndCellObject { Value = this._invalidCheck.Checked ? InvalidValue : this._numeric.Value };
            }
            set
            {
                this._invalidCheck.Checked = value.Value == InvalidValue;
                if (!this._invalidCheck.Checked)
                {
                    this._numeric.Value = Math.Max(this.Minimum, Math.Min(this.Maximum, value.Value));
                }
            }
        }
    }
}
