/*
 * Builds a CSV text dump of the device's configuration from a tree of config data tables. GetCsv
 * writes the display name and model code, then a column header line, then walks the root node's
 * children in a fixed order, calling GetParameterCsv once per section or column. A running
 * nodeIndex ties each child to its section, so optional sections only take an index when the
 * variation fields decoded from the model code say the section exists. GetParameterCsv turns one
 * table column into "section,caption,value" lines, and the converter delegates reshape each
 * caption and value on the way out.
 */
using NorroRio.ProjectARC.Configure.ConfigDataSet;
using NorroRio.ProjectARC.Controls.ThreeStateTreeView;
using System;
using System.Linq;

namespace NorroRio.ProjectARC.DB6Series
{
    partial class DB600Device
    {
        /// <summary>
        /// Returns an empty string when dataSet is null. Otherwise the root's children must appear
        /// in the same order and number as the sections below, as chosen by the variation fields
        /// that Initialize fills from the model code.
        /// </summary>
        public string GetCsv(ConfigDataSet dataSet)
        {
            // Text is built up with += across every section, so the output order is exactly the
            // call order below.
            var result = String.Empty;
            if (dataSet != null)
            {
                // ヘッダー
                result += string.Format(Properties.Resources.DB600Device_DeviceNameHeaderFormat, DisplayName, Environment.NewLine);
                result += string.Format(Properties.Resources.DB600Device_DeviceModelHeaderFormat, ModelCode, Environment.NewLine);
                result += Environment.NewLine;
                // その他パラメータ
                var nodeIndex = 0;
                // The first node of the data set is taken as the root, and each child holds one
                // parameter section.
                var rootNode = dataSet.Nodes.ElementAt(0) as ThreeTreeNode;
                // The column header line has the same three fields that GetParameterCsv writes on
                // every data line.
                result += string.Format("{0},{1},{2}{3}",
                   Properties.Resources.DB600Device_Print_ColumnHeader1Name,
                   Properties.Resources.DB600Device_Print_ColumnHeader2Name,
                   Properties.Resources.DB600Device_Print_ColumnHeader3Name,
                   Environment.NewLine);
                // ユーザパラメータ
                result += GetParameterCsv(rootNode, nodeIndex, Properties.Resources.DB600Device_Print_RowHeader1Name, 1,
                    (r) => r.Contains(Properties.Resources.DB600Device_Print_ReplaceText_1) ? Properties.Resources.DB600Device_Print_ReplaceText_2 : r,
                    ConvertDetailToEmpty);
                // Each section moves nodeIndex on by one: user parameters read child 0, MODE0
                // reads child 1 and MODE1 reads child 2.
                nodeIndex++;
                // 制御パラメータ1
                result += GetParameterCsv(rootNode, nodeIndex, "MODE0", 1,
                    (r) => r,
                    ConvertDetailToEmpty);
                nodeIndex++;
                // 制御パラメータ2
                result += GetParameterCsv(rootNode, nodeIndex, "MODE1", 1,
                    (r) => r,
                    ConvertDetailToEmpty);
                nodeIndex++;
                // プログラムパラメータ
                if (_programType == ProgramType.Enable)
                {
                    // When programs are enabled, child 3 is a program node. Its child 0 is the
                    // MODE2 table and children 1 to 4 are the four pattern nodes.
                    var prgParamNode = rootNode.Nodes[nodeIndex] as ThreeTreeNode;
                    var pattern1Node = prgParamNode.Nodes[1] as ThreeTreeNode;
                    var pattern2Node = prgParamNode.Nodes[2] as ThreeTreeNode;
                    var pattern3Node = prgParamNode.Nodes[3] as ThreeTreeNode;
                    var pattern4Node = prgParamNode.Nodes[4] as ThreeTreeNode;

                    // The program node is used as the base here, so index 0 picks its own first
                    // child and not a root child.
                    result += GetParameterCsv(prgParamNode, 0, "MODE2", 1,
                       (r) => r,
                       ConvertDetailToEmpty);
                    // Each pattern node gives a column 1 listing of its child 0 first, with every
                    // caption wrapped by that pattern's join format resource.
                    result += GetParameterCsv(pattern1Node, 0, String.Empty, 1,
                       (r) => string.Format(Properties.Resources.DB600Device_Print_JoinFormat_10, r),
                       ConvertDetailToEmpty);
                    // Columns 1 to 12 of the pattern's child 1 are each dumped in their own pass,
                    // so lines come grouped by column. A column at or past the table's Cols.Count
                    // writes nothing.
                    for (var colIndex = 1; colIndex <= 12; colIndex++)
                    {
                        result += GetParameterCsv(pattern1Node, 1, String.Empty, colIndex,
                           (r) => r,
                           ConvertDetailToEmpty);
                    }
                    // The second pattern follows the same two steps as the first, with its own
                    // join format.
                    result += GetParameterCsv(pattern2Node, 0, String.Empty, 1,
                       (r) => string.Format(Properties.Resources.DB600Device_Print_JoinFormat_8, r),
                       ConvertDetailToEmpty);
                    for (var colIndex = 1; colIndex <= 12; colIndex++)
                    {
                        result += GetParameterCsv(pattern2Node, 1, String.Empty, colIndex,
                           (r) => r,
                           ConvertDetailToEmpty);
                    }
                    // The third pattern follows the same two steps as the first, with its own join
                    // format.
                    result += GetParameterCsv(pattern3Node, 0, String.Empty, 1,
                        (r) => string.Format(Properties.Resources.DB600Device_Print_JoinFormat_6, r),
                        ConvertDetailToEmpty);
                    for (var colIndex = 1; colIndex <= 12; colIndex++)
                    {
                        result += GetParameterCsv(pattern3Node, 1, String.Empty, colIndex,
                            (r) => r,
                            ConvertDetailToEmpty);
                    }
                    // The fourth pattern follows the same two steps as the first, with its own
                    // join format.
                    result += GetParameterCsv(pattern4Node, 0, String.Empty, 1,
                        (r) => string.Format(Properties.Resources.DB600Device_Print_JoinFormat_4, r),
                        ConvertDetailToEmpty);
                    for (var colIndex = 1; colIndex <= 12; colIndex++)
                    {
                        result += GetParameterCsv(pattern4Node, 1, String.Empty, colIndex,
                            (r) => r,
                            ConvertDetailToEmpty);
                    }
                    // The whole program block takes up only one root index, however many lines it
                    // writes.
                    nodeIndex++;
                }
                // グループパラメータ
                for (var colIndex = 1; colIndex <= 8; colIndex++)
                {
                    // Only the column 1 pass carries the "MODE3" label, so the section name shows
                    // once across the eight passes.
                    var rowHeader = (colIndex == 1) ? "MODE3" : String.Empty;
                    result += GetParameterCsv(rootNode, nodeIndex, rowHeader, colIndex,
                        (r) => r,
                        ConvertDetailToEmpty);
                }
                nodeIndex++;

                // イベントパラメータ
                var eventNode = rootNode.Nodes[nodeIndex] as ThreeTreeNode;
                // If the node's Item is not an IConfigDataTable, eventTable is null and colName
                // below falls back to empty.
                var eventTable = eventNode.Item as IConfigDataTable;
                for (var colIndex = 1; colIndex <= 4; colIndex++)
                {
                    var rowHeader = (colIndex == 1) ? "MODE4" : String.Empty;
                    // Each line's caption is prefixed with the caption of the column being dumped,
                    // through JoinFormat_1.
                    var colName = (eventTable != null) ? eventTable.Cols[colIndex].Caption : String.Empty;
                    result += GetParameterCsv(rootNode, nodeIndex, rowHeader, colIndex,
                        (r) => string.Format(Properties.Resources.DB600Device_Print_JoinFormat_1, colName, r),
                        ConvertDetailToEmpty);
                }

                nodeIndex++;
                // Any MODE5 caption that contains KeyText_1 is cut down to KeyText_1 itself.
                // Values pass through ConvertDetailToEmpty as in the other sections.
                result += GetParameterCsv(rootNode, nodeIndex, "MODE5", 1,
                    (r) => (r.Contains(Properties.Resources.DB600Device_Print_KeyText_1))
                         ? Properties.Resources.DB600Device_Print_KeyText_1 : r,
                    ConvertDetailToEmpty);
                nodeIndex++;
                result += GetParameterCsv(rootNode, nodeIndex, "MODE6", 1,
                    (r) => r,
                    ConvertDetailToEmpty);
                nodeIndex++;
                // The sections from here on are optional, and each one moves nodeIndex only when
                // it is written. For example, with _adjustment2 set to Non and a comm interface
                // present, MODEa reads the child index that MODE7 would otherwise have used.
                if (_adjustment2 != AdjustmentOutputType.Non)
                {
                    result += GetParameterCsv(rootNode, nodeIndex, "MODE7", 1,
                        (r) => r,
                        ConvertDetailToEmpty);
                    nodeIndex++;
                }
                // The comm parameter section is left out when the interface is Non, DI15 or EV59.
                if (_commInterfaceType != CommInterfaceType.Non &&
                    _commInterfaceType != CommInterfaceType.DI15 && _commInterfaceType != CommInterfaceType.EV59)
                {
                    // Captions in this section pass through ConvertCommPalamHeader instead of an
                    // inline lambda.
                    result += GetParameterCsv(rootNode, nodeIndex, "MODEa", 1,
                        ConvertCommPalamHeader,
                        ConvertDetailToEmpty);
                    nodeIndex++;
                }
                // The transmission section is written for every type except Non and Output2.
                if (_transmissionOutputType != TransmissionOutputType.Non && _transmissionOutputType != TransmissionOutputType.Output2)
                {
                    result += GetParameterCsv(rootNode, nodeIndex, "MODEb", 1,
                        (r) => r,
                        ConvertDetailToEmpty);
                    nodeIndex++;

                }
                // This section is written when either the remote input or the comm interface
                // extension check returns true.
                if (_remoteInputType.HasRemoteInput() || _commInterfaceType.HasCommInterfase())
                {
                    result += GetParameterCsv(rootNode, nodeIndex, "MODEc", 1,
                        (r) => r,
                        ConvertDetailToEmpty);
                    nodeIndex++;
                }
                // This section is written for the DI15 and the two "_Input5" serial interfaces, or
                // for any of the four two-input remote types.
                if (_commInterfaceType == CommInterfaceType.DI15 ||
                   _commInterfaceType == CommInterfaceType.Serial422_Input5 ||
                   _commInterfaceType == CommInterfaceType.Serial485_Input5 ||
                   _remoteInputType == RemoteInputType.Input2 ||
                   _remoteInputType == RemoteInputType.Signal0_10V_Input2 ||
                   _remoteInputType == RemoteInputType.Signal0_1V_Input2 ||
                   _remoteInputType == RemoteInputType.Signal4_20mA_Input2)
                {
                    result += GetParameterCsv(rootNode, nodeIndex, "MODEd", 1,
                        (r) => r,
                        ConvertDetailToEmpty);
                    nodeIndex++;
                }
                // MODEt has no condition and is always the last section written.
                result += GetParameterCsv(rootNode, nodeIndex, "MODEt", 1,
                    (r) => r,
                    ConvertDetailToEmpty);
                nodeIndex++;
            }
            return result;
        }

        /// <summary>
        /// パラメータ情報をCSVに出力するための文字列を生成します。
        /// </summary>
        /// <param name="baseNode">出力元となるノード</param>
        /// <param name="nodeIndex">出力元となるノードの実階層</param>
        /// <param name="headerTitle">パラメータ名が未設定の場合に利用するパラメータ名</param>
        /// <param name="columnIndex">出力元とするデータテーブルのカラムインデックス</param>
        /// <param name="captionConverter">キャプションのコンバーター</param>
        /// <param name="valueConverter">値のコンバーター</param>
        /// <returns>パラメータ情報</returns>
        private string GetParameterCsv(
            ThreeTreeNode baseNode, int nodeIndex, string headerTitle, int columnIndex,
           Func<string, string> captionConverter, Func<string, string> valueConverter)
        {
            var result = String.Empty;
            var isHeaderWritten = false;
            int rowIndex = 0;
            // The section table is the child at nodeIndex of baseNode. rowIndex counts every row,
            // including skipped ones, so it stays in step with the table's [column, row] indexer.
            var node = baseNode.Nodes[nodeIndex] as ThreeTreeNode;
            var dataTable = node.Item as IConfigDataTable;
            foreach (var row in dataTable.Rows.List)
            {
                // Rows with an empty caption write nothing but still advance rowIndex.
                if (string.IsNullOrEmpty(row.Caption) == false)
                {
                    // A columnIndex at or past Cols.Count writes nothing for any row. With 5
                    // columns, for example, passes for columns 5 to 12 return empty.
                    if (dataTable.Cols.Count > columnIndex)
                    {
                        // Null cells are skipped. Because isHeaderWritten is set only after a line
                        // is actually written, the section label goes on the first line that
                        // exists, even when earlier rows were null.
                        if (dataTable[columnIndex, rowIndex] != null)
                        {
                            // The line holds the label (first line only), the converted caption
                            // and the converted cell text from GetCellValueText.
                            result += string.Format("{0},{1},{2}{3}",
                               (!isHeaderWritten) ? headerTitle : String.Empty,
                               captionConverter.Invoke(row.Caption),
                               valueConverter.Invoke(GetCellValueText(dataTable, rowIndex, columnIndex)),
                               Environment.NewLine);
                            isHeaderWritten = true;
                        }
                    }
                }
                rowIndex++;
            }
            // Returns an empty string when no row passed all three checks.
            return result;
        }
    }
}
