// ProjectARC ホストSDKの代わりとなるスタブです。設定データ（ノードの木と表）を保持します。
using System.Collections.Generic;
using NorroRio.ProjectARC.Controls.ThreeStateTreeView;

namespace NorroRio.ProjectARC.Configure.ConfigDataSet
{
    /// <summary>
    /// デバイスの設定データです。
    /// </summary>
    public class ConfigDataSet
    {
        /// <summary>
        /// 設定データを初期化します。
        /// </summary>
        /// <param name="modelCode">形式コード。</param>
        /// <param name="deviceName">デバイス名。</param>
        /// <param name="nodes">表を持つノード。</param>
        public ConfigDataSet(string modelCode, string deviceName, IEnumerable<ThreeTreeNode> nodes)
        {
            this.ModelCode = modelCode;
            this.DeviceName = deviceName;
            this.Nodes = new List<ThreeTreeNode>(nodes);
        }

        /// <summary>
        /// 形式コードを取得します。
        /// </summary>
        public string ModelCode { get; private set; }

        /// <summary>
        /// デバイス名を取得します。
        /// </summary>
        public string DeviceName { get; private set; }

        /// <summary>
        /// ノードを取得します。
        /// </summary>
        public IEnumerable<ThreeTreeNode> Nodes { get; private set; }
    }
}
