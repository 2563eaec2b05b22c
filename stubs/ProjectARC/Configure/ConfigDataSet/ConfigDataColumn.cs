// ProjectARC ホストSDKの代わりとなるスタブです。設定データの表の列と行を定義します。
using System.Collections.Generic;
using System.Linq;

namespace NorroRio.ProjectARC.Configure.ConfigDataSet
{
    /// <summary>
    /// 表の列です。
    /// </summary>
    public class ConfigDataColumn
    {
        /// <summary>
        /// 列を初期化します。
        /// </summary>
        /// <param name="table">列を持つ表。</param>
        /// <param name="name">列の名前（キー）。</param>
        /// <param name="isHeader">見出しの列（固定列）かどうか。</param>
        public ConfigDataColumn(ConfigDataTable table, string name, bool isHeader = false)
        {
            this.Name = name;
            this.IsHeader = isHeader;
        }

        /// <summary>
        /// 列の名前を取得します。
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// 見出しの列かどうかを取得します。
        /// </summary>
        public bool IsHeader { get; private set; }

        /// <summary>
        /// 見出しの文字を取得・設定します。
        /// </summary>
        public string Caption { get; set; }

        /// <summary>
        /// 列の幅を取得・設定します。
        /// </summary>
        public int Width { get; set; }

        /// <summary>
        /// 編集できるかどうか（見出しの列でないかどうか）を取得します。
        /// </summary>
        public bool AllowEditing
        {
            get { return !this.IsHeader; }
        }
    }

    /// <summary>
    /// 表の行です。
    /// </summary>
    public class ConfigDataRow
    {
        /// <summary>
        /// 行を初期化します。
        /// </summary>
        /// <param name="table">行を持つ表。</param>
        /// <param name="name">行の名前（キー）。</param>
        /// <param name="isHeader">見出しの行かどうか。</param>
        public ConfigDataRow(ConfigDataTable table, string name, bool isHeader = false)
        {
            this.Name = name;
            this.IsHeader = isHeader;
            this.AllowEditing = !isHeader;
        }

        /// <summary>
        /// 行の名前を取得します。
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// 見出しの行かどうかを取得します。
        /// </summary>
        public bool IsHeader { get; private set; }

        /// <summary>
        /// 見出しの文字を取得・設定します。
        /// </summary>
        public string Caption { get; set; }

        /// <summary>
        /// 編集できるかどうかを取得・設定します。
        /// </summary>
        public bool AllowEditing { get; set; }

        /// <summary>
        /// 行の高さを取得・設定します。
        /// </summary>
        public int Height { get; set; }
    }

    /// <summary>
    /// 表の列の集まりです。
    /// </summary>
    public class ConfigDataColumnCollection
    {
        private readonly List<ConfigDataColumn> _list = new List<ConfigDataColumn>();

        /// <summary>
        /// 列の数を取得します。
        /// </summary>
        public int Count
        {
            get { return this._list.Count; }
        }

        /// <summary>
        /// 列を順に取得します。
        /// </summary>
        public IEnumerable<ConfigDataColumn> List
        {
            get { return this._list.ToArray(); }
        }

        /// <summary>
        /// 番号で列を取得します。
        /// </summary>
        public ConfigDataColumn this[int index]
        {
            get { return this._list[index]; }
        }

        /// <summary>
        /// 名前で列を取得します。なければ null です。
        /// </summary>
        public ConfigDataColumn this[string name]
        {
            get { return this._list.FirstOrDefault(r => r.Name == name); }
        }

        /// <summary>
        /// 列を追加します。
        /// </summary>
        public void Add(ConfigDataColumn col)
        {
            this._list.Add(col);
        }

        /// <summary>
        /// 列を削除します。
        /// </summary>
        public void Remove(ConfigDataColumn col)
        {
            this._list.Remove(col);
        }

        /// <summary>
        /// 名前の列があるかどうかを返します。
        /// </summary>
        public bool Exists(string name)
        {
            return this[name] != null;
        }

        /// <summary>
        /// 見出しの列（固定列）の数を返します。
        /// </summary>
        public int FixedCount()
        {
            return this._list.Count(r => r.IsHeader);
        }
    }

    /// <summary>
    /// 表の行の集まりです。
    /// </summary>
    public class ConfigDataRowCollection
    {
        private readonly List<ConfigDataRow> _list = new List<ConfigDataRow>();

        /// <summary>
        /// 行の数を取得します。
        /// </summary>
        public int Count
        {
            get { return this._list.Count; }
        }

        /// <summary>
        /// 行を順に取得します。
        /// </summary>
        public IEnumerable<ConfigDataRow> List
        {
            get { return this._list.ToArray(); }
        }

        /// <summary>
        /// 名前で行を取得します。なければ null です。
        /// </summary>
        public ConfigDataRow this[string name]
        {
            get { return this._list.FirstOrDefault(r => r.Name == name); }
        }

        /// <summary>
        /// 行を追加します。
        /// </summary>
        public void Add(ConfigDataRow row)
        {
            this._list.Add(row);
        }
    }
}
