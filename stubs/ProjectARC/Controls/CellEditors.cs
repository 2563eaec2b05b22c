// ProjectARC ホストSDKの代わりとなるスタブです。セルの編集コントロール（数値・コンボボックス）です。
using System;
using System.Windows.Forms;

namespace NorroRio.ProjectARC.Controls
{
    /// <summary>
    /// 範囲外の値が入力されたときの動作です。
    /// </summary>
    public enum ValidateRangeAction
    {
        /// <summary>
        /// 最小値・最大値で上書きする。
        /// </summary>
        Overwrite,

        /// <summary>
        /// 直前の値に戻す。
        /// </summary>
        RestoreLastValue,
    }

    /// <summary>
    /// 小数点の表示形式です。
    /// </summary>
    public enum DecimalPlaceFormat
    {
        /// <summary>
        /// 小数点以下の桁数を固定して表示する。
        /// </summary>
        FixedDecimalPoint,
    }

    /// <summary>
    /// 数値セルの編集コントロールです。
    /// </summary>
    public class NumericCellEditor : NumericUpDown
    {
        /// <summary>
        /// 編集コントロールを初期化します。桁数と小数点以下の桁数から、入力できる範囲を決めます。
        /// </summary>
        /// <param name="valueType">値の型。</param>
        /// <param name="digits">桁数（小数点以下を含む）。</param>
        /// <param name="decimalPlace">小数点以下の桁数。</param>
        /// <param name="allowNegative">負の値を入力できるかどうか。</param>
        public NumericCellEditor(Type valueType, int digits, int decimalPlace, bool allowNegative)
        {
            this.DecimalPlace = decimalPlace;
            this.Maximum = ((decimal)Math.Pow(10, digits) - 1) / (decimal)Math.Pow(10, decimalPlace);
            this.Minimum = allowNegative ? -this.Maximum : 0;
        }

        /// <summary>
        /// 範囲外の値が入力されたときの動作を取得・設定します。
        /// </summary>
        public ValidateRangeAction ValidateAction { get; set; }

        /// <summary>
        /// 小数点以下の桁数を取得・設定します。
        /// </summary>
        public int DecimalPlace
        {
            get { return this.DecimalPlaces; }
            set { this.DecimalPlaces = value; }
        }

        /// <summary>
        /// 小数点の表示形式を取得・設定します。
        /// </summary>
        public DecimalPlaceFormat DecimalPlaceFormat { get; set; }

        /// <summary>
        /// 入力された文字を検証します。範囲外のときは ValidateAction に従います。
        /// </summary>
        protected override void ValidateEditText()
        {
            decimal value;
            if (this.ValidateAction == ValidateRangeAction.RestoreLastValue
                && decimal.TryParse(this.Text, out value)
                && (value < this.Minimum || this.Maximum < value))
            {
                this.UpdateEditText();
                return;
            }

            base.ValidateEditText();
        }
    }

    /// <summary>
    /// 選択セルの編集コントロールです。データソースは（値, 文字）の組です。
    /// </summary>
    public class ComboCellEditor : ComboBox
    {
        /// <summary>
        /// 編集コントロールを初期化します。
        /// </summary>
        public ComboCellEditor()
        {
            this.DropDownStyle = ComboBoxStyle.DropDownList;
        }
    }
}
