/*
 * Renders the device's configuration parameters as a printed table through a PrintPage handler
 * that can run over several pages. The handler walks fixed child nodes of the first data-set node
 * section by section. Each section calls PrintParameter, which lays out one table column of a
 * node's data table as caption and value rows under a group title, and shades rows whose shown
 * value matches the shown default. PrintHeader opens a table column on the page, at most two per
 * page, and the layout position is shared through _leftBase, _verticalLineBase, _currentTableTop
 * and _printColumnCount. Progress across pages is kept in _writeList, one flag per section or
 * table column, set once that block is drawn so later pages skip it.
 */
namespace NorroRio.ProjectARC.DB6Series
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Drawing.Printing;
    using NorroRio.Extensions;
    using NorroRio.ProjectARC.Configure;
    using NorroRio.ProjectARC.Recorder;
    using NorroRio.ProjectARC.Controls;
    using NorroRio.ProjectARC.Controls.ThreeStateTreeView;
    using NorroRio.ProjectARC.Configure.ConfigDataSet;

    /// <summary>
    /// DB600Series 製品コードを表す機種クラスです。
    /// </summary>
    public partial class DB600Device : IConfigure, IRecorder, IDevice
    {
        #region イベント

        /// <summary>
        /// 印刷ページイベントを処理するハンドラ
        /// </summary>
        /// <param name="sender">イベント元(印刷ドキュメント)</param>
        /// <param name="e">印刷ページイベント引数</param>
        private void DocumentItem_PrintPage(object sender, PrintPageEventArgs e)
        {
            // With no data set there is nothing to print, so the handler leaves without drawing
            // and without setting HasMorePages.
            if (this._dataSet == null)
            {
                return;
            }

            // Each page starts in the first of its table columns. PrintHeader uses this count to
            // decide whether to close a previous column, and PrintParameter uses it to choose
            // between opening a second column and ending the page.
            this._printColumnCount = 1;

            // The print font size comes from a string resource converted to int, so it can be
            // tuned without editing this code.
            int fontSize = Properties.Resources.DB600Device_PrintFontSize.ConvertTo<int>();

            // The drawing objects are created and disposed on every page; PrintParameter and
            // PrintHeader only borrow them.
            using (var brush = new SolidBrush(Color.Black))
            using (var font = new Font(Definition.DefaultFontFamily, (float)fontSize))
            using (var penItem = new Pen(Color.Black, 1.0f))
            using (var textFormat = new StringFormat())
            using (var textFormatLeft = new StringFormat())
            {
                textFormat.Alignment = StringAlignment.Center;
                // Near, top-aligned and NoWrap: every caption and value is drawn from its x
                // position on a single line, which the fixed RowHeight spacing relies on.
                textFormatLeft.Alignment = StringAlignment.Near;
                textFormatLeft.LineAlignment = StringAlignment.Near;
                textFormatLeft.FormatFlags = StringFormatFlags.NoWrap;

                // Becomes true once a block no longer fits on this page. It is passed into each
                // later PrintParameter call, which then draws no title or rows and returns true
                // again. Those blocks keep their _writeList flags false and are printed on the
                // next page.
                var endFlag = false;

                var text = string.Empty;
                // The title shows the display name only when one is set, followed by the model
                // code and today's date in the current culture's short format.
                if (!string.IsNullOrEmpty(this.DisplayName))
                {
                    text = string.Format("[ {0} ] - [ {1} ] ({2})", this.DisplayName, this.ModelCode, DateTime.Today.ToShortDateString());
                }
                else
                {
                    text = string.Format("[ {0} ] ({1})", this.ModelCode, DateTime.Today.ToShortDateString());
                }

                // Right-aligns the title with a rough width of 6 page units per character instead
                // of a measured width; a 30-character title starts 180 units left of the right
                // margin.
                int xAdd = 6 * text.Length;
                e.Graphics.DrawString(text, font, brush, e.MarginBounds.Right - xAdd, e.MarginBounds.Top, textFormatLeft);
                // The table area starts one row plus 4 units below the title and reaches the
                // bottom margin; its Bottom is the limit that PrintParameter tests before each
                // block.
                var rectangle = Rectangle.FromLTRB(e.MarginBounds.Left, e.MarginBounds.Top + RowHeight + 4, e.MarginBounds.Right, e.MarginBounds.Bottom);
                // Opens the first table column; with a count of 1 PrintHeader draws no closing
                // lines for an earlier column. The count then becomes 2, so one more column can be
                // opened on this page.
                this.PrintHeader(e, brush, font, penItem, textFormatLeft, rectangle, this._printColumnCount);
                this._printColumnCount++;

                // Index into rankNode's children. Each section reads the child at the current
                // index and then advances it, so the section order here has to match the order of
                // the children in the tree.
                var nodeIndex = 0;

                /********** パラメータ設定 **********/

                // パラメータ設定
                var rankNode = this._dataSet.Nodes.ElementAt(0);

                #region MODE0 手順

                // Each section runs only while its flag is false. The flag is set only when the
                // call did not report the end of the page, so a block cut off here is tried again
                // on the next page.
                if (!this._writeList[0])
                {
                    // Passes true for isWriteEndLine to close this single-block section with a
                    // full-width rule. Any caption containing ReplaceText_1 is printed as
                    // ReplaceText_2 in full, and values are cut at the separator text by
                    // ConvertDetailToEmpty.
                    endFlag = this.PrintParameter(e, brush, font, penItem, textFormatLeft, rectangle, rankNode, nodeIndex, Properties.Resources.DB600Device_Print_RowHeader1Name, endFlag, 1, true, (r) =>
                    {
                        return r.Contains(Properties.Resources.DB600Device_Print_ReplaceText_1) ? Properties.Resources.DB600Device_Print_ReplaceText_2 : r;
                    }, ConvertDetailToEmpty);

                    if (!endFlag)
                    {
                        this._writeList[0] = true;
                    }
                }

                #endregion MODE0

                // The index advances whether or not the section was drawn on this page, so on
                // later pages the same child positions still line up with the same sections.
                nodeIndex++;

                #region MODE1 単位選択

                if (!this._writeList[1])
                {
                    // The row-header label for this section is the literal "MODE0"; the sections
                    // that follow also pass their labels as literals.
                    endFlag = this.PrintParameter(e, brush, font, penItem, textFormatLeft, rectangle, rankNode, nodeIndex, "MODE0", endFlag, 1, true, (r) => r, ConvertDetailToEmpty);

                    if (!endFlag)
                    {
                        this._writeList[1] = true;
                    }
                }

                #endregion MODE1

                nodeIndex++;

                #region MODE2 小数点位置

                if (!this._writeList[2])
                {
                    endFlag = this.PrintParameter(e, brush, font, penItem, textFormatLeft, rectangle, rankNode, nodeIndex, "MODE1", endFlag, 1, true, (r) => r, ConvertDetailToEmpty);

                    if (!endFlag)
                    {
                        this._writeList[2] = true;
                    }
                }

                #endregion MODE2

                nodeIndex++;

                #region MODE3 入力レンジテーブル

                // The range table section runs only for the enabled program type. Its child node
                // holds a type-name table at position 0 and four pattern nodes at positions 1 to
                // 4.
                if (this._programType == ProgramType.Enable)
                {
                    var baseNode = rankNode.Nodes[nodeIndex] as ThreeTreeNode;
                    var pattern1Node = baseNode.Nodes[1] as ThreeTreeNode;
                    var pattern2Node = baseNode.Nodes[2] as ThreeTreeNode;
                    var pattern3Node = baseNode.Nodes[3] as ThreeTreeNode;
                    var pattern4Node = baseNode.Nodes[4] as ThreeTreeNode;

                    #region 種別名1

                    if (!this._writeList[3])
                    {
                        // isWriteEndLine is endFlag here, so the full-width closing rule is drawn
                        // only when the page ends at this block; otherwise rows run on into the
                        // next block without a separator.
                        endFlag = this.PrintParameter(e, brush, font, penItem, textFormatLeft, rectangle, baseNode, 0, "MODE2", endFlag, 1, endFlag, (r) =>
                        {
                            return r;
                        }, ConvertDetailToEmpty);

                        if (!endFlag)
                        {
                            this._writeList[3] = true;
                        }
                    }

                    #endregion 種別名1

                    #region (下限)入力値1

                    if (!this._writeList[4])
                    {
                        // Child 0 of each pattern node is a label table whose captions are wrapped
                        // by a resource format string; the four patterns use JoinFormat_10, _8, _6
                        // and _4 in that order.
                        endFlag = this.PrintParameter(e, brush, font, penItem, textFormatLeft, rectangle, pattern1Node, 0, string.Empty, endFlag, 1, endFlag, (r) =>
                        {
                            return string.Format(Properties.Resources.DB600Device_Print_JoinFormat_10, r);
                        }, ConvertDetailToEmpty);

                        if (!endFlag)
                        {
                            this._writeList[4] = true;
                        }
                    }

                    // Flags 5 to 16 belong to the twelve table columns of pattern 1's value table:
                    // colIndex 1 maps to flag 5 and colIndex 12 to flag 16.
                    int pattern1WriteIndex = 5;

                    // Each pass prints one table column of child 1 as its own block of rows. A
                    // column index the table does not have prints no rows, because PrintParameter
                    // checks Cols.Count for every row.
                    for (int colIndex = 1; colIndex <= 12; colIndex++)
                    {
                        if (!this._writeList[pattern1WriteIndex])
                        {
                            endFlag = this.PrintParameter(e, brush, font, penItem, textFormatLeft, rectangle, pattern1Node, 1, string.Empty, endFlag, colIndex, endFlag, (r) => r, ConvertDetailToEmpty);

                            // Stops at the first block that did not fit; later columns keep their
                            // flags false, and on the next page this loop resumes at the first
                            // unset flag.
                            if (endFlag)
                            {
                                break;
                            }

                            this._writeList[pattern1WriteIndex] = true;
                        }

                        // The flag index advances on every pass, also on passes skipped because
                        // the flag was already set, so it stays equal to colIndex + 4.
                        pattern1WriteIndex++;
                    }

                    #endregion (下限)入力値1

                    #region (上限)入力値1

                    // Pattern 2 follows the same layout: label flag 17, then flags 18 to 29 for
                    // its twelve columns.
                    if (!this._writeList[17])
                    {
                        endFlag = this.PrintParameter(e, brush, font, penItem, textFormatLeft, rectangle, pattern2Node, 0, string.Empty, endFlag, 1, endFlag, (r) =>
                        {
                            return string.Format(Properties.Resources.DB600Device_Print_JoinFormat_8, r);
                        }, ConvertDetailToEmpty);

                        if (!endFlag)
                        {
                            this._writeList[17] = true;
                        }
                    }

                    int pattern2WriteIndex = 18;

                    for (int colIndex = 1; colIndex <= 12; colIndex++)
                    {
                        if (!this._writeList[pattern2WriteIndex])
                        {
                            endFlag = this.PrintParameter(e, brush, font, penItem, textFormatLeft, rectangle, pattern2Node, 1, string.Empty, endFlag, colIndex, endFlag, (r) => r, ConvertDetailToEmpty);

                            if (endFlag)
                            {
                                break;
                            }

                            this._writeList[pattern2WriteIndex] = true;
                        }

                        pattern2WriteIndex++;
                    }

                    #endregion (上限)入力値1

                    #region (下限)入力値2

                    // Pattern 3 uses label flag 30 and column flags 31 to 42.
                    if (!this._writeList[30])
                    {
                        endFlag = this.PrintParameter(e, brush, font, penItem, textFormatLeft, rectangle, pattern3Node, 0, string.Empty, endFlag, 1, endFlag, (r) =>
                        {
                            return string.Format(Properties.Resources.DB600Device_Print_JoinFormat_6, r);
                        }, ConvertDetailToEmpty);

                        if (!endFlag)
                        {
                            this._writeList[30] = true;
                        }
                    }

                    int pattern3WriteIndex = 31;

                    for (int colIndex = 1; colIndex <= 12; colIndex++)
                    {
                        if (!this._writeList[pattern3WriteIndex])
                        {
                            endFlag = this.PrintParameter(e, brush, font, penItem, textFormatLeft, rectangle, pattern3Node, 1, string.Empty, endFlag, colIndex, endFlag, (r) => r, ConvertDetailToEmpty);

                            if (endFlag)
                            {
                                break;
                            }

                            this._writeList[pattern3WriteIndex] = true;
                        }

                        pattern3WriteIndex++;
                    }

                    #endregion (下限)入力値2

                    #region (上限)入力値2

                    // Pattern 4 uses label flag 43 and column flags 44 to 55.
                    if (!this._writeList[43])
                    {
                        endFlag = this.PrintParameter(e, brush, font, penItem, textFormatLeft, rectangle, pattern4Node, 0, string.Empty, endFlag, 1, endFlag, (r) =>
                        {
                            return string.Format(Properties.Resources.DB600Device_Print_JoinFormat_4, r);
                        }, ConvertDetailToEmpty);

                        if (!endFlag)
                        {
                            this._writeList[43] = true;
                        }
                    }

                    int pattern4WriteIndex = 44;

                    for (int colIndex = 1; colIndex <= 12; colIndex++)
                    {
                        if (!this._writeList[pattern4WriteIndex])
                        {
                            // The last column of pattern 4 always asks for the full-width closing
                            // rule, which ends the range table group.
                            endFlag = this.PrintParameter(e, brush, font, penItem, textFormatLeft, rectangle, pattern4Node, 1, string.Empty, endFlag, colIndex, endFlag || (colIndex == 12), (r) => r, ConvertDetailToEmpty);

                            if (endFlag)
                            {
                                break;
                            }

                            this._writeList[pattern4WriteIndex] = true;
                        }

                        pattern4WriteIndex++;
                    }

                    #endregion (上限)入力値2

                    // nodeIndex advances only inside this branch. When the program type is not
                    // enabled, the next section reads the child that this section would otherwise
                    // have used.
                    nodeIndex++;
                }

                #endregion MODE3

                #region MODE4 単位名・小数点桁数

                // Flags 56 to 63 cover eight table columns of the unit name and decimal places
                // node.
                int groupWriteIndex = 56;

                for (int colIndex = 1; colIndex <= 8; colIndex++)
                {
                    if (!this._writeList[groupWriteIndex])
                    {
                        // Only the first block gets the group title; later blocks print beneath it
                        // with an empty title.
                        var rowHeader = colIndex == 1 ? "MODE3" : string.Empty;
                        // endFlag || colIndex == 8 draws the closing rule when the page runs out
                        // or after the eighth column.
                        endFlag = this.PrintParameter(e, brush, font, penItem, textFormatLeft, rectangle, rankNode, nodeIndex, rowHeader, endFlag, colIndex, endFlag || (colIndex == 8), (r) => r, ConvertDetailToEmpty);

                        if (endFlag)
                        {
                            break;
                        }

                        this._writeList[groupWriteIndex] = true;
                    }

                    groupWriteIndex++;
                }

                nodeIndex++;


                #endregion MODE4

                #region MODE5 演算式

                // Flags 64 to 67 cover four table columns of the expression node.
                int eventWriteIndex = 64;
                var eventNode = rankNode.Nodes[nodeIndex] as ThreeTreeNode;
                // The same child node that PrintParameter prints is read here only for its column
                // captions; if its Item is not a data table, the caption prefix is empty.
                var eventTable = eventNode.Item as IConfigDataTable;

                for (int colIndex = 1; colIndex <= 4; colIndex++)
                {
                    if (!this._writeList[eventWriteIndex])
                    {
                        var rowHeader = colIndex == 1 ? "MODE4" : string.Empty;
                        // Cols is indexed with colIndex directly, the same index that
                        // PrintParameter uses for the cell lookup.
                        string colName = eventTable != null ? eventTable.Cols[colIndex].Caption : string.Empty;

                        endFlag = this.PrintParameter(e, brush, font, penItem, textFormatLeft, rectangle, rankNode, nodeIndex, rowHeader, endFlag, colIndex, endFlag || (colIndex == 4), (r) =>
                        {
                            // Each row caption is prefixed with its column's caption through
                            // JoinFormat_1, so the four blocks can be told apart even though they
                            // share row captions.
                            return string.Format(Properties.Resources.DB600Device_Print_JoinFormat_1, colName, r);
                        }, ConvertDetailToEmpty);

                        if (endFlag)
                        {
                            break;
                        }

                        this._writeList[eventWriteIndex] = true;
                    }

                    eventWriteIndex++;
                }

                nodeIndex++;

                #endregion MODE5

                #region MODE6 2段階表示出力切換入力

                // Flags 68 and 69 belong to single-block sections that are attempted regardless of
                // the device options.
                if (!this._writeList[68])
                {
                    endFlag = this.PrintParameter(e, brush, font, penItem, textFormatLeft, rectangle, rankNode, nodeIndex, "MODE5", endFlag, 1, true, (r) =>
                    {
                        // Any caption containing KeyText_1 is shortened to exactly KeyText_1.
                        return r.Contains(Properties.Resources.DB600Device_Print_KeyText_1) ? Properties.Resources.DB600Device_Print_KeyText_1 : r;
                    }, ConvertDetailToEmpty);

                    if (!endFlag)
                    {
                        this._writeList[68] = true;
                    }
                }

                nodeIndex++;

                #endregion

                #region MODE7 伝送オフセット・ゲイン

                if (!this._writeList[69])
                {
                    endFlag = this.PrintParameter(e, brush, font, penItem, textFormatLeft, rectangle, rankNode, nodeIndex, "MODE6", endFlag, 1, true, (r) => r, ConvertDetailToEmpty);

                    if (!endFlag)
                    {
                        this._writeList[69] = true;
                    }
                }

                nodeIndex++;

                #endregion

                #region MODEa 入力切替の2段階表示入力

                // Present only when a second adjustment output is set. As with the range table,
                // nodeIndex advances only inside the branch.
                if (this._adjustment2 != AdjustmentOutputType.Non)
                {
                    if (!this._writeList[70])
                    {
                        endFlag = this.PrintParameter(e, brush, font, penItem, textFormatLeft, rectangle, rankNode, nodeIndex, "MODE7", endFlag, 1, true, (r) => r, ConvertDetailToEmpty);

                        if (!endFlag)
                        {
                            this._writeList[70] = true;
                        }
                    }

                    nodeIndex++;
                }

                #endregion

                #region MODEb 通信速度

                // Printed for any communication interface except none, DI15 and EV59. Captions
                // pass through ConvertCommPalamHeader.
                if (this._commInterfaceType != CommInterfaceType.Non &&
                    this._commInterfaceType != CommInterfaceType.DI15 &&
                    this._commInterfaceType != CommInterfaceType.EV59)
                {
                    if (!this._writeList[71])
                    {
                        endFlag = this.PrintParameter(e, brush, font, penItem, textFormatLeft, rectangle, rankNode, nodeIndex, "MODEa", endFlag, 1, true, ConvertCommPalamHeader, ConvertDetailToEmpty);

                        if (!endFlag)
                        {
                            this._writeList[71] = true;
                        }
                    }

                    nodeIndex++;
                }

                #endregion

                #region MODEc 伝送先機番

                // Printed only for transmission output types other than none and Output2.
                if (this._transmissionOutputType != TransmissionOutputType.Non &&
                    this._transmissionOutputType != TransmissionOutputType.Output2)
                {
                    if (!this._writeList[72])
                    {
                        endFlag = this.PrintParameter(e, brush, font, penItem, textFormatLeft, rectangle, rankNode, nodeIndex, "MODEb", endFlag, 1, true, (r) => r, ConvertDetailToEmpty);

                        if (!endFlag)
                        {
                            this._writeList[72] = true;
                        }
                    }

                    nodeIndex++;
                }

                #endregion

                #region MODEd 平均値移動設定

                // Printed when either a remote input or a communication interface is present, as
                // decided by the two extension helpers.
                if (RemoteInputTypeExtension.HasRemoteInput(this._remoteInputType) ||
                    CommInterfaceTypeExtension.HasCommInterfase(this._commInterfaceType))
                {
                    if (!this._writeList[73])
                    {
                        endFlag = this.PrintParameter(e, brush, font, penItem, textFormatLeft, rectangle, rankNode, nodeIndex, "MODEc", endFlag, 1, true, (r) => r, ConvertDetailToEmpty);

                        if (!endFlag)
                        {
                            this._writeList[73] = true;
                        }
                    }

                    nodeIndex++;
                }

                #endregion

                #region MODEt リモート入力チェック機能オン・オフ

                // Printed for DI15, the two 5-input serial interfaces, or any of the four 2-input
                // remote input types.
                if (this._commInterfaceType == CommInterfaceType.DI15 ||
                    this._commInterfaceType == CommInterfaceType.Serial422_Input5 ||
                    this._commInterfaceType == CommInterfaceType.Serial485_Input5 ||
                    this._remoteInputType == RemoteInputType.Input2 ||
                    this._remoteInputType == RemoteInputType.Signal0_10V_Input2 ||
                    this._remoteInputType == RemoteInputType.Signal0_1V_Input2 ||
                    this._remoteInputType == RemoteInputType.Signal4_20mA_Input2)
                {
                    if (!this._writeList[74])
                    {
                        endFlag = this.PrintParameter(e, brush, font, penItem, textFormatLeft, rectangle, rankNode, nodeIndex, "MODEd", endFlag, 1, true, (r) => r, ConvertDetailToEmpty);

                        if (!endFlag)
                        {
                            this._writeList[74] = true;
                        }
                    }

                    nodeIndex++;
                }

                // Flag 75 is attempted on every page regardless of options, and it is the last
                // section drawn.
                if (!this._writeList[75])
                {
                    endFlag = this.PrintParameter(e, brush, font, penItem, textFormatLeft, rectangle, rankNode, nodeIndex, "MODEt", endFlag, 1, true, (r) => r, ConvertDetailToEmpty);

                    if (!endFlag)
                    {
                        this._writeList[75] = true;
                    }
                }

                nodeIndex++;

                #endregion

                // Closes the current table column with its four vertical rules, from the top of
                // the table area down to the last row drawn. PrintHeader draws the same rules for
                // the first column when it opens a second one.
                e.Graphics.DrawLine(penItem, _verticalLineBase, rectangle.Top - HorizontalLineAdjustValue, _verticalLineBase, this._currentTableTop - HorizontalLineAdjustValue);
                e.Graphics.DrawLine(penItem, _verticalLineBase + Header1Width, rectangle.Top - HorizontalLineAdjustValue, _verticalLineBase + Header1Width, this._currentTableTop - HorizontalLineAdjustValue);
                e.Graphics.DrawLine(penItem, _verticalLineBase + Header2Width, rectangle.Top - HorizontalLineAdjustValue, _verticalLineBase + Header2Width, this._currentTableTop - HorizontalLineAdjustValue);
                e.Graphics.DrawLine(penItem, _verticalLineBase + ValueWidth, rectangle.Top - HorizontalLineAdjustValue, _verticalLineBase + ValueWidth, this._currentTableTop - HorizontalLineAdjustValue);

                // A count of at most 2 means only one column was opened on this page, so the
                // remarks cell goes below it here. When a second column was opened, PrintHeader
                // already put the remarks under the first column.
                if (_printColumnCount <= 2)
                {
                    var message = Properties.Resources.DB600Device_Print_RemarksMessage;
                    e.Graphics.FillRectangle(Brushes.LightGray, _verticalLineBase + 0.5f, _currentTableTop + 0.5f, 50f, RowHeight - 0.5f);
                    e.Graphics.DrawString(message, font, brush, _verticalLineBase + 50 + 5, this._currentTableTop + 3, textFormatLeft);
                }
            }

            // Another page is requested until the last flag in _writeList is set. Flags of
            // sections whose conditions are false never become true, but only the last flag is
            // read, so they do not keep printing going.
            e.HasMorePages = !this._writeList[this._writeList.Count() - 1];
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 文字列の区切り以降を取り除く
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private string ConvertDetailToEmpty(string text)
        {
            // Keeps the text before the first occurrence of the separator resource and returns
            // text without it unchanged. It is the value converter for every block.
            string result = text;
            int index = text.IndexOf(Properties.Resources.DB600Device_Print_SeparationText);
            if(index >= 0)
            {
                result = text.Substring(0, index);
            }
            return result;
        }


        /// <summary>
        /// 文字列を変換する
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private string ConvertCommPalamHeader(string text)
        {
            // Removes every "communication " and "Communication " from a caption. If the result
            // starts with "[COM1] ", that prefix is stripped, the first letter of the rest is
            // upper-cased and the prefix is put back. For example, "[COM1] communication speed"
            // becomes "[COM1] speed", then "speed", then "[COM1] Speed".
            string result = text;

            if(result.Contains("communication ") || result.Contains("Communication "))
            {
                result = result.Replace("communication ", string.Empty);
                result = result.Replace("Communication ", string.Empty);

                // Captions that do not start with the prefix keep the casing left after the
                // removal.
                if(result.StartsWith("[COM1] "))
                {
                    result = result.Replace("[COM1] ", string.Empty);
                    string c = result.Substring(0, 1).ToUpper();
                    String remainsHeader = result.Length > 1 ? result.Substring(1, result.Length - 1) : string.Empty;
                    result = string.Format("[COM1] {0}{1}", c, remainsHeader);
                }
            }
            return result;
        }

        /// <summary>
        /// 印刷するヘッダーを出力する
        /// </summary>
        /// <param name="e">印刷ページイベント引数</param>
        /// <param name="brush">ブラシ</param>
        /// <param name="font">フォント</param>
        /// <param name="penItem">ペン</param>
        /// <param name="textFormat">フォーマット</param>
        /// <param name="rectangle">矩形</param>
        /// <param name="printColumnCount">今印刷している列の数は何番目か</param>
        private void PrintHeader(PrintPageEventArgs e, Brush brush, Font font, Pen penItem, StringFormat textFormat, Rectangle rectangle, int printColumnCount)
        {
            // Every column starts at the left margin; a second column is then shifted right.
            this._leftBase = e.MarginBounds.Left;

            // For a column after the first, the previous column is closed with its vertical rules,
            // a bottom rule and the remarks cell before _verticalLineBase is recomputed. This
            // order of steps has to be kept.
            if (printColumnCount > 1)
            {
                e.Graphics.DrawLine(penItem, this._verticalLineBase, rectangle.Top - HorizontalLineAdjustValue, this._verticalLineBase, this._currentTableTop - HorizontalLineAdjustValue);
                e.Graphics.DrawLine(penItem, this._verticalLineBase + Header1Width, rectangle.Top - HorizontalLineAdjustValue, this._verticalLineBase + Header1Width, this._currentTableTop - HorizontalLineAdjustValue);
                e.Graphics.DrawLine(penItem, this._verticalLineBase + Header2Width, rectangle.Top - HorizontalLineAdjustValue, this._verticalLineBase + Header2Width, this._currentTableTop - HorizontalLineAdjustValue);
                e.Graphics.DrawLine(penItem, this._verticalLineBase + ValueWidth, rectangle.Top - HorizontalLineAdjustValue, this._verticalLineBase + ValueWidth, this._currentTableTop - HorizontalLineAdjustValue);
                e.Graphics.DrawLine(penItem, this._verticalLineBase, this._currentTableTop - HorizontalLineAdjustValue, this._verticalLineBase + ValueWidth, this._currentTableTop - HorizontalLineAdjustValue);

                var message = Properties.Resources.DB600Device_Print_RemarksMessage;
                e.Graphics.FillRectangle(Brushes.LightGray, this._verticalLineBase + 0.5f, this._currentTableTop + 0.5f, 50f, RowHeight - 0.5f);
                e.Graphics.DrawString(message, font, brush, this._verticalLineBase + 50 + 5, this._currentTableTop + 3, textFormat);

                // The second column starts 350 units to the right. With a left margin of 100,
                // column text starts at 100 and 450 and the rules sit at 93 and 443.
                this._leftBase += 350;
            }

            // Rules sit 7 units to the left of the column's text start.
            this._verticalLineBase = this._leftBase - 7;

            // Each new column resets the row cursor to the top of the table area.
            this._currentTableTop = rectangle.Top;
            e.Graphics.DrawLine(penItem, this._verticalLineBase, this._currentTableTop - HorizontalLineAdjustValue, this._verticalLineBase + ValueWidth, this._currentTableTop - HorizontalLineAdjustValue);

            // Gray band across the full table width behind the three column titles.
            e.Graphics.FillRectangle(Brushes.Gray, this._verticalLineBase + 0.5f, this._currentTableTop - HorizontalLineAdjustValue + 0.5f, ValueWidth - 0.5f, RowHeight - 0.5f);
            // Resource offset that moves the first column title left, so its position can be tuned
            // from resources.
            int adjustmentCount = Properties.Resources.DB600Device_HeaderPrintAdjustmentCount.ConvertTo<int>();

            e.Graphics.DrawString(Properties.Resources.DB600Device_Print_ColumnHeader1Name, font, brush, this._leftBase - adjustmentCount, this._currentTableTop, textFormat);
            e.Graphics.DrawString(Properties.Resources.DB600Device_Print_ColumnHeader2Name, font, brush, this._leftBase + Header1Width + 50, this._currentTableTop, textFormat);
            e.Graphics.DrawString(Properties.Resources.DB600Device_Print_ColumnHeader3Name, font, brush, this._leftBase + Header2Width + 45, this._currentTableTop, textFormat);

            // The title row takes one RowHeight, and the rule beneath it marks where the parameter
            // rows begin.
            this._currentTableTop += RowHeight;
            e.Graphics.DrawLine(penItem, this._verticalLineBase, this._currentTableTop - HorizontalLineAdjustValue, this._verticalLineBase + ValueWidth, this._currentTableTop - HorizontalLineAdjustValue);
        }

        /// <summary>
        /// パラメータを出力する
        /// </summary>
        /// <param name="e">印刷ページイベント引数</param>
        /// <param name="brush">ブラシ</param>
        /// <param name="font">フォント</param>
        /// <param name="penItem">ペン</param>
        /// <param name="textFormat">フォーマット</param>
        /// <param name="rectangle">矩形</param>
        /// <param name="baseNode">起点となるノード</param>
        /// <param name="nodeIndex">起点ノードからの位置</param>
        /// <param name="headerTitle">処理の名前</param>
        /// <param name="isEnd">もう印刷終了か</param>
        /// <param name="columnIndex">列のインデックス</param>
        /// <param name="isWriteEndLine">終端線を引くか</param>
        /// <param name="captionConverter">パラメータ名の変換</param>
        /// <param name="valueConverter">値の変換</param>
        /// <returns></returns>
        private bool PrintParameter(PrintPageEventArgs e, Brush brush, Font font, Pen penItem, StringFormat textFormat, Rectangle rectangle, ThreeTreeNode baseNode, int nodeIndex, string headerTitle, bool isEnd, int columnIndex, bool isWriteEndLine, Func<string, string> captionConverter, Func<string, string> valueConverter)
        {
            // Draws one block: the group title, then the caption and value of each usable row for
            // one table column. It returns the page-end state, which is isEnd as passed, or true
            // when the block does not fit and no further column may be opened. rowIndex counts
            // every row, printed or not, so cell lookups stay aligned with the table.
            var rowIndex = 0;

            // The block's table is the Item of baseNode's child at nodeIndex.
            ThreeTreeNode node = baseNode.Nodes[nodeIndex] as ThreeTreeNode;
            IConfigDataTable table = node.Item as IConfigDataTable;

            // The fit test uses the table's full row count, including rows that are skipped later,
            // so a block can move to a new column or page earlier than its printed height needs. A
            // block is never split across columns.
            if (this._currentTableTop + table.Rows.Count * RowHeight > rectangle.Bottom)
            {
                // A count of 3 means both columns of this page are in use, so the page ends.
                // Otherwise a second column is opened and the block is drawn there without
                // checking again.
                if (this._printColumnCount > 2)
                {
                    isEnd = true;
                }
                else
                {
                    this.PrintHeader(e, brush, font, penItem, textFormat, rectangle, this._printColumnCount);
                    this._printColumnCount++;
                }
            }

            // Once isEnd is true nothing more is drawn, so the caller's flag for this block stays
            // false.
            if (!isEnd)
            {
                // The first group title uses the size from the operation font resource; every
                // other title uses size 7.
                var headerFontSize = headerTitle.Equals(Properties.Resources.DB600Device_Print_RowHeader1Name) ?
                                            Properties.Resources.DB600Device_OrerationFontSize.ConvertTo<int>() :
                                            7;
                var headerFont = new Font(Definition.DefaultFontFamily, (float)headerFontSize);
                // The title is drawn 7 units left of the column's text start, in the leftmost
                // header column beside the captions.
                e.Graphics.DrawString(headerTitle, headerFont, brush, this._leftBase - 7, this._currentTableTop, textFormat);
                headerFont.Dispose();

                foreach (var row in table.Rows.List)
                {
                    // A row is printed only when it has a non-empty caption, the table has this
                    // column and a cell exists there. Other rows take no space.
                    if (!string.IsNullOrEmpty(row.Caption) && (table.Cols.Count > columnIndex) && (table[columnIndex, rowIndex] != null))
                    {
                        // Rows whose shown value equals their shown default get light gray behind
                        // the caption and value cells.
                        if (this.IsDefaultCellValue(table, rowIndex, columnIndex))
                        {
                            e.Graphics.FillRectangle(Brushes.LightGray, this._verticalLineBase + Header1Width + 0.5f, this._currentTableTop - HorizontalLineAdjustValue + 0.5f, 149.5f, RowHeight - 0.5f);
                            e.Graphics.FillRectangle(Brushes.LightGray, this._verticalLineBase + Header2Width + 0.5f, this._currentTableTop - HorizontalLineAdjustValue + 0.5f, 149.5f, RowHeight - 0.5f);
                        }

                        // パラメータ名を印刷する
                        e.Graphics.DrawString(captionConverter(row.Caption), font, brush, this._leftBase + Header1Width, this._currentTableTop, textFormat);

                        // 設定値を印刷する
                        e.Graphics.DrawString(valueConverter(GetCellValueText(table, rowIndex, columnIndex)), font, brush, this._leftBase + Header2Width, this._currentTableTop, textFormat);

                        // Each printed row moves the cursor down one RowHeight. The rule under it
                        // spans only the caption and value columns, leaving the title column open
                        // for the whole group.
                        this._currentTableTop += RowHeight;
                        e.Graphics.DrawLine(penItem, this._verticalLineBase + Header1Width, this._currentTableTop - HorizontalLineAdjustValue, this._verticalLineBase + ValueWidth, this._currentTableTop - HorizontalLineAdjustValue);
                    }

                    rowIndex++;
                }
            }

            // The full-width rule is drawn at the current cursor even when this call drew no rows.
            if (isWriteEndLine)
            {
                e.Graphics.DrawLine(penItem, this._verticalLineBase, this._currentTableTop - HorizontalLineAdjustValue, this._verticalLineBase + ValueWidth, this._currentTableTop - HorizontalLineAdjustValue);
            }

            // True tells the caller the page is full; callers pass it back in as isEnd on their
            // next call.
            return isEnd;
        }

        /// <summary>
        /// 値をテキストに変換して返す
        /// </summary>
        /// <param name="table">値</param>
        /// <param name="row">行</param>
        /// <param name="col">列</param>
        /// <returns>テキスト</returns>
        private string GetCellValueText(IConfigDataTable table, int row, int col)
        {
            // Returns empty text when the cell is missing. Formattable values use the cell's
            // DisplayFormat with the current culture, and other values use ToString. If the cell's
            // DataMap has an entry for the raw value, the mapped text replaces the formatted text,
            // so choice cells show their labels.
            string valueText = string.Empty;

            // The table indexer takes the column first and the row second.
            IConfigDataCell cell = table[col, row];

            if (cell != null)
            {
                object value = cell.GetValue();
                IFormattable valueFormattable = value as IFormattable;

                if (valueFormattable != null)
                {
                    valueText = valueFormattable.ToString(cell.DisplayFormat, null);
                }
                else
                {
                    valueText = value.ToString();
                }

                if (cell.DataMap != null && cell.DataMap.Contains(value))
                {
                    valueText = Convert.ToString(cell.DataMap[value]);
                }
            }

            return valueText;
        }

        /// <summary>
        /// デフォルト値をテキストに変換して返す
        /// </summary>
        /// <param name="table"></param>
        /// <param name="row"></param>
        /// <param name="col"></param>
        /// <returns></returns>
        private string GetCellDefaultValueText(IConfigDataTable table, int row, int col)
        {
            string defaultValueText = string.Empty;

            IConfigDataCell cell = table[col, row];

            if (cell != null)
            {
                // Same steps as GetCellValueText, applied to the default value, so both sides of
                // the comparison in IsDefaultCellValue are formatted the same way.
                object defaulValue = cell.GetDefaultValue();
                IFormattable valueFormattable = defaulValue as IFormattable;

                if (valueFormattable != null)
                {
                    defaultValueText = valueFormattable.ToString(cell.DisplayFormat, null);
                }
                else
                {
                    defaultValueText = defaulValue.ToString();
                }

                if (cell.DataMap != null && cell.DataMap.Contains(defaulValue))
                {
                    defaultValueText = Convert.ToString(cell.DataMap[defaulValue]);
                }
            }

            return defaultValueText;
        }

        /// <summary>
        /// 指定セルの値がデフォルト値かどうか
        /// </summary>
        /// <param name="table"></param>
        /// <param name="row"></param>
        /// <param name="col"></param>
        /// <returns></returns>
        private bool IsDefaultCellValue(IConfigDataTable table, int row, int col)
        {
            string valueText = GetCellValueText(table, row, col);
            string defaultText = GetCellDefaultValueText(table, row, col);

            // Compares shown text ordinally, not raw values. With DisplayFormat "0.0", a value of
            // 1.04 and a default of 1.0 both show "1.0", so the cell counts as default.
            return valueText.Equals(defaultText);
        }

        #endregion
    }
}
