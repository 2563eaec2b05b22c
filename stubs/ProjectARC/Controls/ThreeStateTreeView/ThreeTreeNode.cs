// ProjectARC ホストSDKの代わりとなるスタブです。設定の木のノードです。
using System.Windows.Forms;

namespace NorroRio.ProjectARC.Controls.ThreeStateTreeView
{
    /// <summary>
    /// 項目（設定データの表）を持つ木のノードです。
    /// </summary>
    public class ThreeTreeNode : TreeNode
    {
        /// <summary>
        /// ノードを初期化します。
        /// </summary>
        /// <param name="text">ノードの文字。</param>
        public ThreeTreeNode(string text)
            : base(text)
        {
        }

        /// <summary>
        /// ノードの項目を取得・設定します。
        /// </summary>
        public object Item { get; set; }
    }
}
