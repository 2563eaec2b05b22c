// ProjectARC ホストSDKの代わりとなるスタブです。設定データの表（列・行・セル）を保持します。
using System;
using System.Collections.Generic;
using System.Linq;

namespace NorroRio.ProjectARC.Configure.ConfigDataSet
{
    /// <summary>
    /// 設定データの表です。
    /// </summary>
    public interface IConfigDataTable
    {
        /// <summary>
        /// 列を取得します。
        /// </summary>
        ConfigDataColumnCollection Cols { get; }

        /// <summary>
        /// 行を取得します。
        /// </summary>
        ConfigDataRowCollection Rows { get; }

        /// <summary>
        /// 列と行の番号でセルを取得します。
        /// </summary>
        IConfigDataCell this[int col, int row] { get; }
    }

    /// <summary>
    /// 設定データの表です。
    /// </summary>
    public class ConfigDataTable : IConfigDataTable
    {
        private readonly Dictionary<Tuple<ConfigDataColumn, ConfigDataRow>, IConfigDataCell> _cells =
            new Dictionary<Tuple<ConfigDataColumn, ConfigDataRow>, IConfigDataCell>();

        /// <summary>
        /// 表を初期化します。
        /// </summary>
        /// <param name="name">表の名前。</param>
        /// <param name="existCells">この表のセルが依存する、他の表のセルを返す関数。</param>
        /// <param name="enumEditCells">この表の編集で更新される、他の表のセルを返す関数。</param>
        /// <param name="tables">この表と同期して読み込む表を返す関数。</param>
        public ConfigDataTable(string name,
                               Func<IEnumerable<IConfigDataCell>> existCells = null,
                               Func<IEnumerable<IConfigDataCell>> enumEditCells = null,
                               Func<IEnumerable<IConfigDataTable>> tables = null)
        {
            this.Name = name;
            this.ExistCells = existCells;
            this.EnumEditCells = enumEditCells;
            this.SyncTables = tables;
            this.Cols = new ConfigDataColumnCollection();
            this.Rows = new ConfigDataRowCollection();
        }

        /// <summary>
        /// 表の名前を取得します。
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// この表のセルが依存する、他の表のセルを返す関数を取得します。
        /// </summary>
        public Func<IEnumerable<IConfigDataCell>> ExistCells { get; private set; }

        /// <summary>
        /// この表の編集で更新される、他の表のセルを返す関数を取得します。
        /// </summary>
        public Func<IEnumerable<IConfigDataCell>> EnumEditCells { get; private set; }

        /// <summary>
        /// この表と同期して読み込む表を返す関数を取得します。
        /// </summary>
        public Func<IEnumerable<IConfigDataTable>> SyncTables { get; private set; }

        /// <summary>
        /// 同期して読み込む表があるかどうかを取得・設定します。
        /// </summary>
        public bool HasReadSyncTable { get; set; }

        /// <summary>
        /// 列を取得します。
        /// </summary>
        public ConfigDataColumnCollection Cols { get; private set; }

        /// <summary>
        /// 行を取得します。
        /// </summary>
        public ConfigDataRowCollection Rows { get; private set; }

        /// <summary>
        /// 列と行でセルを取得・設定します。セルがなければ null です。
        /// </summary>
        public IConfigDataCell this[ConfigDataColumn col, ConfigDataRow row]
        {
            get
            {
                IConfigDataCell cell;
                return this._cells.TryGetValue(Tuple.Create(col, row), out cell) ? cell : null;
            }
            set
            {
                this._cells[Tuple.Create(col, row)] = value;
            }
        }

        /// <summary>
        /// 列と行の番号でセルを取得します。
        /// </summary>
        public IConfigDataCell this[int col, int row]
        {
            get { return this[this.Cols[col], this.Rows.List.ElementAt(row)]; }
        }
    }
}
