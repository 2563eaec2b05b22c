// ProjectARC ホストSDKの代わりとなるスタブです。プログラム（パターン・ステップ）設定の表を保持します。
using System;
using System.Collections.Generic;
using NorroRio.ProjectARC.Controls.ProgramGraph;

namespace NorroRio.ProjectARC.Configure.ConfigDataSet
{
    /// <summary>
    /// プログラム設定の表です。パターン番号とステップ番号のセルで、読み書きするパターン・ステップを選びます。
    /// </summary>
    public class ConfigDataProgramTable : ConfigDataTable
    {
        private IConfigDataCell _stepCountCell;

        /// <summary>
        /// 表を初期化します。
        /// </summary>
        /// <param name="name">表の名前。</param>
        /// <param name="graph">共有する出力グラフ。null のときは新しく作ります。</param>
        public ConfigDataProgramTable(string name, ProgramGraphData graph = null)
            : base(name)
        {
            this.Graph = graph ?? new ProgramGraphData();
        }

        /// <summary>
        /// 出力グラフを取得します。
        /// </summary>
        public ProgramGraphData Graph { get; private set; }

        /// <summary>
        /// パターン番号のセルを取得・設定します。
        /// </summary>
        public IConfigDataCell PatternCell { get; set; }

        /// <summary>
        /// ステップ番号のセルを取得・設定します。
        /// </summary>
        public IConfigDataCell StepCell { get; set; }

        /// <summary>
        /// ステップ数のセルを取得・設定します。値が変わると StepChanged が発生します。
        /// </summary>
        public IConfigDataCell StepCountCell
        {
            get
            {
                return this._stepCountCell;
            }
            set
            {
                if (this._stepCountCell != null)
                {
                    this._stepCountCell.ValueChanged -= this.StepCountCell_ValueChanged;
                }

                this._stepCountCell = value;

                if (this._stepCountCell != null)
                {
                    this._stepCountCell.ValueChanged += this.StepCountCell_ValueChanged;
                }
            }
        }

        /// <summary>
        /// ステップの表かどうかを取得・設定します。
        /// </summary>
        public bool isStepsTable { get; set; }

        /// <summary>
        /// ステップ数が変わったときに、ステップ数のコマンドのデータで発生します。
        /// </summary>
        public event Action<byte[]> StepChanged;

        /// <summary>
        /// ステップ番号ごとのセルを返す関数です。
        /// </summary>
        public Func<Dictionary<short, IEnumerable<IConfigDataCell>>> GetStepInfos;

        /// <summary>
        /// ステップ番号ごとの既定のセルを返す関数です。
        /// </summary>
        public Func<Dictionary<short, IEnumerable<IConfigDataCell>>> GetDefaultStepInfos;

        private void StepCountCell_ValueChanged(object sender, EventArgs e)
        {
            if (this.StepChanged != null)
            {
                this.StepChanged(this._stepCountCell.GetCommand());
            }
        }
    }
}
