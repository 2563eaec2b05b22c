// ProjectARC ホストSDKの代わりとなるスタブです。記録するパラメーターと警報の情報を保持します。
using System;
using System.Collections.Generic;
using NorroRio.Communication;

namespace NorroRio.ProjectARC.Recorder.Recording
{
    /// <summary>
    /// 機器から読み込むパラメーターの情報です。
    /// </summary>
    public interface IParameterInfo
    {
        /// <summary>
        /// 名前を取得します。
        /// </summary>
        string Name { get; }

        /// <summary>
        /// リファレンス番号を取得します。
        /// </summary>
        int ReferenceNo { get; }

        /// <summary>
        /// 読み込みのファンクションを取得します。
        /// </summary>
        DeviceFunction Function { get; }
    }

    /// <summary>
    /// 記録するパラメーターの情報です。依存するパラメーター（小数点位置など）を先に読み込み、その値で変換します。
    /// </summary>
    public class ParameterInfo : IParameterInfo
    {
        /// <summary>
        /// 依存するパラメーターと警報を持たない情報を初期化します。
        /// </summary>
        public ParameterInfo(string name, int referenceNo, DeviceFunction function, Type valueType,
                             Func<byte[], IDictionary<IParameterInfo, object>, object> converter)
            : this(name, referenceNo, function, valueType, new AlarmParameterInfo[0], new ParameterInfo[0], converter)
        {
        }

        /// <summary>
        /// 情報を初期化します。
        /// </summary>
        /// <param name="name">名前。</param>
        /// <param name="referenceNo">リファレンス番号。</param>
        /// <param name="function">読み込みのファンクション。</param>
        /// <param name="valueType">変換した値の型。</param>
        /// <param name="alarms">警報。</param>
        /// <param name="primaryParameters">先に読み込む、依存するパラメーター。</param>
        /// <param name="converter">受信データと依存するパラメーターの値から値に変換する関数。</param>
        /// <param name="getStatus">値と依存するパラメーターの値から状態を求める関数。</param>
        public ParameterInfo(string name, int referenceNo, DeviceFunction function, Type valueType,
                             AlarmParameterInfo[] alarms, ParameterInfo[] primaryParameters,
                             Func<byte[], IDictionary<IParameterInfo, object>, object> converter,
                             Func<object, IDictionary<IParameterInfo, object>, DataStatus> getStatus = null)
        {
            this.Name = name;
            this.ReferenceNo = referenceNo;
            this.Function = function;
            this.ValueType = valueType;
            this.Alarms = alarms;
            this.PrimaryParameters = primaryParameters;
            this.Converter = converter;
            this.GetStatus = getStatus ?? ((data, primaryDatas) => data == null ? DataStatus.Invalid : DataStatus.Normal);
        }

        /// <summary>
        /// 名前を取得します。
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// リファレンス番号を取得します。
        /// </summary>
        public int ReferenceNo { get; private set; }

        /// <summary>
        /// 読み込みのファンクションを取得します。
        /// </summary>
        public DeviceFunction Function { get; private set; }

        /// <summary>
        /// 変換した値の型を取得します。
        /// </summary>
        public Type ValueType { get; private set; }

        /// <summary>
        /// 警報を取得します。
        /// </summary>
        public AlarmParameterInfo[] Alarms { get; private set; }

        /// <summary>
        /// 先に読み込む、依存するパラメーターを取得します。
        /// </summary>
        public ParameterInfo[] PrimaryParameters { get; private set; }

        /// <summary>
        /// 受信データと依存するパラメーターの値から値に変換する関数を取得します。
        /// </summary>
        public Func<byte[], IDictionary<IParameterInfo, object>, object> Converter { get; private set; }

        /// <summary>
        /// 値と依存するパラメーターの値から状態を求める関数を取得します。
        /// </summary>
        public Func<object, IDictionary<IParameterInfo, object>, DataStatus> GetStatus { get; private set; }
    }

    /// <summary>
    /// 警報（発生中かどうかのビット）の情報です。
    /// </summary>
    public class AlarmParameterInfo : IParameterInfo
    {
        /// <summary>
        /// 情報を初期化します。
        /// </summary>
        /// <param name="name">名前。</param>
        /// <param name="referenceNo">リファレンス番号。</param>
        /// <param name="function">読み込みのファンクション。</param>
        /// <param name="status">警報の種類の情報。</param>
        public AlarmParameterInfo(string name, int referenceNo, DeviceFunction function, AlarmStatusParameterInfo status)
        {
            this.Name = name;
            this.ReferenceNo = referenceNo;
            this.Function = function;
            this.Status = status;
        }

        /// <summary>
        /// 名前を取得します。
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// リファレンス番号を取得します。
        /// </summary>
        public int ReferenceNo { get; private set; }

        /// <summary>
        /// 読み込みのファンクションを取得します。
        /// </summary>
        public DeviceFunction Function { get; private set; }

        /// <summary>
        /// 警報の種類の情報を取得します。
        /// </summary>
        public AlarmStatusParameterInfo Status { get; private set; }
    }

    /// <summary>
    /// 警報の種類の情報です。
    /// </summary>
    public class AlarmStatusParameterInfo : IParameterInfo
    {
        /// <summary>
        /// 情報を初期化します。
        /// </summary>
        /// <param name="name">名前。</param>
        /// <param name="referenceNo">リファレンス番号。</param>
        /// <param name="function">読み込みのファンクション。</param>
        /// <param name="converter">受信データを警報情報に変換する関数。</param>
        public AlarmStatusParameterInfo(string name, int referenceNo, DeviceFunction function, Func<byte[], AlarmInfo> converter)
        {
            this.Name = name;
            this.ReferenceNo = referenceNo;
            this.Function = function;
            this.Converter = converter;
        }

        /// <summary>
        /// 名前を取得します。
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// リファレンス番号を取得します。
        /// </summary>
        public int ReferenceNo { get; private set; }

        /// <summary>
        /// 読み込みのファンクションを取得します。
        /// </summary>
        public DeviceFunction Function { get; private set; }

        /// <summary>
        /// 受信データを警報情報に変換する関数を取得します。
        /// </summary>
        public Func<byte[], AlarmInfo> Converter { get; private set; }
    }

    /// <summary>
    /// 警報情報です。
    /// </summary>
    public class AlarmInfo
    {
        /// <summary>
        /// 不明な警報です。
        /// </summary>
        public static readonly AlarmInfo Unknown = new AlarmInfo(0, "?", string.Empty);

        /// <summary>
        /// 警報情報を初期化します。
        /// </summary>
        /// <param name="priority">優先度。</param>
        /// <param name="name">名前。</param>
        /// <param name="description">説明。</param>
        public AlarmInfo(int priority, string name, string description)
        {
            this.Priority = priority;
            this.Name = name;
            this.Description = description;
        }

        /// <summary>
        /// 優先度を取得します。
        /// </summary>
        public int Priority { get; private set; }

        /// <summary>
        /// 名前を取得します。
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// 説明を取得します。
        /// </summary>
        public string Description { get; private set; }
    }
}
