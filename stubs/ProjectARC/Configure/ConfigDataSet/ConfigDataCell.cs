// ProjectARC ホストSDKの代わりとなるスタブです。設定データのセル（値・規則・コマンド変換・エディター）を保持します。
using System;
using System.Collections;
using System.Globalization;
using System.Windows.Forms;
using NorroRio.Communication;

namespace NorroRio.ProjectARC.Configure.ConfigDataSet
{
    /// <summary>
    /// 設定データのセルです。
    /// </summary>
    public interface IConfigDataCell
    {
        /// <summary>
        /// リファレンス番号を取得します。負の値は機器と通信しないセルです。
        /// </summary>
        int ReferenceCode { get; }

        /// <summary>
        /// 読み書きに使うファンクションを取得します。
        /// </summary>
        DeviceFunction[] Functions { get; }

        /// <summary>
        /// 値の型を取得します。
        /// </summary>
        Type ValueType { get; }

        /// <summary>
        /// 表示書式を取得・設定します。
        /// </summary>
        string DisplayFormat { get; set; }

        /// <summary>
        /// 値と表示文字の対応を取得します。
        /// </summary>
        IDictionary DataMap { get; }

        /// <summary>
        /// 値を取得します。
        /// </summary>
        object GetValue();

        /// <summary>
        /// 規則が受け入れるときに値を設定します。
        /// </summary>
        /// <returns>値を設定したかどうか。</returns>
        bool SetValue(object value);

        /// <summary>
        /// 既定値を取得します。
        /// </summary>
        object GetDefaultValue();

        /// <summary>
        /// 値から書き込みコマンドのデータを作成します。
        /// </summary>
        byte[] GetCommand();

        /// <summary>
        /// 機器から受信したデータを値にします。
        /// </summary>
        void SetCommand(byte[] data);

        /// <summary>
        /// 編集コントロールを作成します。
        /// </summary>
        Control CreateEditor();

        /// <summary>
        /// 値が変わったときに発生します。
        /// </summary>
        event EventHandler ValueChanged;
    }

    /// <summary>
    /// 型 T の値を持つ設定データのセルです。
    /// </summary>
    /// <typeparam name="T">値の型。</typeparam>
    public class ConfigDataCell<T> : IConfigDataCell
    {
        private readonly Func<Control> _createEditor;
        private readonly Func<T, bool> _validate;
        private readonly Func<T, byte[]> _toCommand;
        private readonly Func<byte[], T> _fromCommand;
        private bool _hasValue;
        private T _value;
        private object _beforeValue;

        /// <summary>
        /// セルを初期化します。
        /// </summary>
        /// <param name="referenceCode">リファレンス番号。</param>
        /// <param name="functions">読み書きに使うファンクション。</param>
        /// <param name="createEditor">編集コントロールを作成する関数。</param>
        /// <param name="validate">値を受け入れるかどうかを決める規則。</param>
        /// <param name="toCommand">値をコマンドのデータにする関数。</param>
        /// <param name="fromCommand">受信データを値にする関数。</param>
        public ConfigDataCell(int referenceCode, DeviceFunction[] functions, Func<Control> createEditor,
                              Func<T, bool> validate, Func<T, byte[]> toCommand, Func<byte[], T> fromCommand)
        {
            this.ReferenceCode = referenceCode;
            this.Functions = functions;
            this._createEditor = createEditor;
            this._validate = validate;
            this._toCommand = toCommand;
            this._fromCommand = fromCommand;
        }

        /// <summary>
        /// リファレンス番号を取得します。
        /// </summary>
        public int ReferenceCode { get; private set; }

        /// <summary>
        /// 読み書きに使うファンクションを取得します。
        /// </summary>
        public DeviceFunction[] Functions { get; private set; }

        /// <summary>
        /// 値の型を取得します。
        /// </summary>
        public Type ValueType
        {
            get { return typeof(T); }
        }

        /// <summary>
        /// 既定値を取得・設定します。値が設定されるまでは、既定値が値です。
        /// </summary>
        public T DefaultValue { get; set; }

        /// <summary>
        /// 値と表示文字の対応を取得・設定します。
        /// </summary>
        public IDictionary DataMap { get; set; }

        /// <summary>
        /// 表示書式を取得・設定します。
        /// </summary>
        public string DisplayFormat { get; set; }

        /// <summary>
        /// 値を取得します。
        /// </summary>
        public T Value
        {
            get { return this._hasValue ? this._value : this.DefaultValue; }
        }

        /// <summary>
        /// 値を取得します。
        /// </summary>
        public T GetValue()
        {
            return this.Value;
        }

        object IConfigDataCell.GetValue()
        {
            return this.Value;
        }

        /// <summary>
        /// 値を T に変換し、規則が受け入れるときに設定して ValueChanged を発生させます。
        /// </summary>
        /// <returns>値を設定したかどうか。</returns>
        public bool SetValue(object value)
        {
            T newValue = value is T ? (T)value
                       : typeof(T).IsEnum ? (T)Enum.ToObject(typeof(T), value)
                       : (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);

            this._beforeValue = this._hasValue ? (object)this._value : null;
            if (this._validate != null && !this._validate(newValue))
            {
                return false;
            }

            this.Store(newValue);
            return true;
        }

        /// <summary>
        /// 既定値を取得します。
        /// </summary>
        public object GetDefaultValue()
        {
            return this.DefaultValue;
        }

        /// <summary>
        /// 変更の前の値（規則の評価中は、いま変えようとしている値）を取得します。まだ設定されていなければ null です。
        /// </summary>
        public object GetBeforeValue()
        {
            return this._beforeValue;
        }

        /// <summary>
        /// 値から書き込みコマンドのデータを作成します。
        /// </summary>
        public byte[] GetCommand()
        {
            return this._toCommand(this.Value);
        }

        /// <summary>
        /// 機器から受信したデータを値にして ValueChanged を発生させます。機器の値なので規則は適用しません。
        /// </summary>
        public void SetCommand(byte[] data)
        {
            this._beforeValue = this._hasValue ? (object)this._value : null;
            this.Store(this._fromCommand(data));
        }

        /// <summary>
        /// 編集コントロールを作成します。
        /// </summary>
        public Control CreateEditor()
        {
            return this._createEditor();
        }

        /// <summary>
        /// 値が変わったときに発生します。
        /// </summary>
        public event EventHandler ValueChanged;

        private void Store(T value)
        {
            this._value = value;
            this._hasValue = true;

            if (this.ValueChanged != null)
            {
                this.ValueChanged(this, EventArgs.Empty);
            }
        }
    }
}
