/*
 * Builds the configuration table for the device's external signal inputs: one header column, one
 * header row, and one editable "Value" cell for each digital input row. Which inputs appear
 * depends on the communication interface type and model size (input 1 alone, or inputs 1–5) and,
 * separately, on the remote input type (inputs 6–7). Each cell ties register address 48000+n to
 * the shared read/write function, editor, a per-input validator, and a pair of byte-conversion
 * lambdas. The same cells are also collected in _externalSignalList, which is rebuilt on every
 * call.
 */
namespace NorroRio.ProjectARC.DB6Series {
    using NorroRio.Communication;
    using NorroRio.Extensions;
    using NorroRio.ProjectARC.Extentions;
    using NorroRio.ProjectARC.Configure;
    using NorroRio.ProjectARC.Configure.ConfigDataSet;
    using NorroRio.ProjectARC.Recorder;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Text;
    using System.Windows.Forms;

    public partial class DB600Device : IConfigure, IRecorder, IDevice
    {

        #region Action Area - ConfigureVarables
        /// <summary>
        /// Returns a new table each time and replaces _externalSignalList, so cells from an earlier
        /// call are dropped from the list. If neither the interface condition nor the remote-input
        /// condition matches, the table holds only the header column and row, and the list stays
        /// empty.
        /// </summary>
        private ConfigDataTable GetExternalSignalTable() {
            ConfigDataTable cdt;                         // 数据表
            ConfigDataColumn cdc;                       // 数据列
            ConfigDataRow cdr;                          // 数据行

            cdt = new ConfigDataTable("ExternalSignal");

            // The header column takes true as its third argument and has no caption. Its width
            // comes from a resource string converted to int.
            cdc = new ConfigDataColumn(cdt, "Header", true) { Width = Properties.Resources.DB600Device_ExternalSignal_Column1.ConvertTo<int>(), Caption = string.Empty };
            cdt.Cols.Add(cdc);

            // From here on cdc keeps pointing at this Value column. Every later cdt[cdc, row]
            // assignment depends on that, so reassigning cdc would put the signal cells in the
            // wrong column.
            cdc = new ConfigDataColumn(cdt, "Value", false) { Width = Properties.Resources.DB600Device_ExternalSignal_Column2.ConvertTo<int>(), Caption = Properties.Resources.ColCaption_Value };
            cdt.Cols.Add(cdc);
            cdr = new ConfigDataRow(cdt, "Header", true) { Caption = string.Empty };
            cdt.Rows.Add(cdr);

            _externalSignalList = new List<ConfigDataCell<ExternalSignalType>>();

            // Only these three interface types get inputs 1–5. A Size_3 model gets input 1 alone,
            // and every other model size gets all five.
            if (_commInterfaceType == CommInterfaceType.DI15 || _commInterfaceType == CommInterfaceType.Serial422_Input5 || _commInterfaceType == CommInterfaceType.Serial485_Input5) {
                if (_modelSize == ModelSizeType.Size_3) {
                    cdr = new ConfigDataRow(cdt, "SignalNo.1", false) {
                        Caption = string.Format(Properties.Resources.DB600Device_RowCaption_DINumberFormat, 1)
                    };
                    cdt.Rows.Add(cdr);

                    // The encoder turns the enum's code into a short, takes its bytes with
                    // BitConverter, and passes them through ReverseCommand. The decoder applies
                    // ReverseCommand before ToInt16, so the two lambdas mirror each other. For
                    // example, on a little-endian host a code of 3 gives bytes 03 00 before the
                    // reversal. FindValue then maps the decoded short back to the enum member
                    // whose GetCode matches it.
                    cdt[cdc, cdr] = new ConfigDataCell<ExternalSignalType>(48001,
                        AnalogReadWriteFunction, GetExternalSignalEditor,
                        (r) => ExternalSignalValidate(1, r),
                        (r) => ReverseCommand(BitConverter.GetBytes((short)r.GetCode())),
                        (r) => FindValue<ExternalSignalType, short>(BitConverter.ToInt16(ReverseCommand(r), 0), (conv) => conv.GetCode())) {
                        // NON is the default, and DataMap supplies the enum's display names for
                        // the editor's choices.
                        DefaultValue = ExternalSignalType.NON,
                        DataMap = EnumExtentions.GetEnumDataMap<ExternalSignalType>(r => r.GetDisplayName())
                    };

                    // The list holds the same cell object that is stored in the table, so the two
                    // refer to the same cells.
                    this._externalSignalList.Add((ConfigDataCell<ExternalSignalType>)cdt[cdc, cdr]);
                }
                else {
                    var cdrA = new ConfigDataRow(cdt, "SignalNo.1", false) {
                        Caption = string.Format(Properties.Resources.DB600Device_RowCaption_DINumberFormat, 1)
                    };
                    cdt.Rows.Add(cdrA);

                    var cdrB = new ConfigDataRow(cdt, "SignalNo.2", false) {
                        Caption = string.Format(Properties.Resources.DB600Device_RowCaption_DINumberFormat, 2)
                    };
                    cdt.Rows.Add(cdrB);

                    var cdrC = new ConfigDataRow(cdt, "SignalNo.3", false) {
                        Caption = string.Format(Properties.Resources.DB600Device_RowCaption_DINumberFormat, 3)
                    };
                    cdt.Rows.Add(cdrC);

                    var cdrD = new ConfigDataRow(cdt, "SignalNo.4", false) {
                        Caption = string.Format(Properties.Resources.DB600Device_RowCaption_DINumberFormat, 4)
                    };
                    cdt.Rows.Add(cdrD);

                    var cdrE = new ConfigDataRow(cdt, "SignalNo.5", false) {
                        Caption = string.Format(Properties.Resources.DB600Device_RowCaption_DINumberFormat, 5)
                    };
                    cdt.Rows.Add(cdrE);

                    // Input n always uses address 48000+n together with ExternalSignalValidate(n,
                    // …). Keep the address, the validator index and the row caption number in step
                    // when adding or moving an input.
                    cdt[cdc, cdrA] = new ConfigDataCell<ExternalSignalType>(48001,
                        AnalogReadWriteFunction, GetExternalSignalEditor,
                        (r) => ExternalSignalValidate(1, r),
                        (r) => ReverseCommand(BitConverter.GetBytes((short)r.GetCode())),
                        (r) => FindValue<ExternalSignalType, short>(BitConverter.ToInt16(ReverseCommand(r), 0), (conv) => conv.GetCode())) {
                        DefaultValue = ExternalSignalType.NON,
                        DataMap = EnumExtentions.GetEnumDataMap<ExternalSignalType>(r => r.GetDisplayName())
                    };

                    cdt[cdc, cdrB] = new ConfigDataCell<ExternalSignalType>(48002,
                        AnalogReadWriteFunction, GetExternalSignalEditor,
                        (r) => ExternalSignalValidate(2, r),
                        (r) => ReverseCommand(BitConverter.GetBytes((short)r.GetCode())),
                        (r) => FindValue<ExternalSignalType, short>(BitConverter.ToInt16(ReverseCommand(r), 0), (conv) => conv.GetCode())) {
                        DefaultValue = ExternalSignalType.NON,
                        DataMap = EnumExtentions.GetEnumDataMap<ExternalSignalType>(r => r.GetDisplayName())
                    };

                    cdt[cdc, cdrC] = new ConfigDataCell<ExternalSignalType>(48003,
                        AnalogReadWriteFunction, GetExternalSignalEditor,
                        (r) => ExternalSignalValidate(3, r),
                        (r) => ReverseCommand(BitConverter.GetBytes((short)r.GetCode())),
                        (r) => FindValue<ExternalSignalType, short>(BitConverter.ToInt16(ReverseCommand(r), 0), (conv) => conv.GetCode())) {
                        DefaultValue = ExternalSignalType.NON,
                        DataMap = EnumExtentions.GetEnumDataMap<ExternalSignalType>(r => r.GetDisplayName())
                    };

                    cdt[cdc, cdrD] = new ConfigDataCell<ExternalSignalType>(48004,
                        AnalogReadWriteFunction, GetExternalSignalEditor,
                        (r) => ExternalSignalValidate(4, r),
                        (r) => ReverseCommand(BitConverter.GetBytes((short)r.GetCode())),
                        (r) => FindValue<ExternalSignalType, short>(BitConverter.ToInt16(ReverseCommand(r), 0), (conv) => conv.GetCode())) {
                        DefaultValue = ExternalSignalType.NON,
                        DataMap = EnumExtentions.GetEnumDataMap<ExternalSignalType>(r => r.GetDisplayName())
                    };

                    cdt[cdc, cdrE] = new ConfigDataCell<ExternalSignalType>(48005,
                        AnalogReadWriteFunction, GetExternalSignalEditor,
                        (r) => ExternalSignalValidate(5, r),
                        (r) => ReverseCommand(BitConverter.GetBytes((short)r.GetCode())),
                        (r) => FindValue<ExternalSignalType, short>(BitConverter.ToInt16(ReverseCommand(r), 0), (conv) => conv.GetCode())) {
                        DefaultValue = ExternalSignalType.NON,
                        DataMap = EnumExtentions.GetEnumDataMap<ExternalSignalType>(r => r.GetDisplayName())
                    };

                    // The cells are appended in input order 1 to 5, after all five rows and cells
                    // have been created.
                    this._externalSignalList.Add((ConfigDataCell<ExternalSignalType>)cdt[cdc, cdrA]);
                    this._externalSignalList.Add((ConfigDataCell<ExternalSignalType>)cdt[cdc, cdrB]);
                    this._externalSignalList.Add((ConfigDataCell<ExternalSignalType>)cdt[cdc, cdrC]);
                    this._externalSignalList.Add((ConfigDataCell<ExternalSignalType>)cdt[cdc, cdrD]);
                    this._externalSignalList.Add((ConfigDataCell<ExternalSignalType>)cdt[cdc, cdrE]);
                }
            }
            // This is a separate if, not an else. Inputs 6 and 7 are added for these four remote
            // input types whatever the interface type is, so the table can contain rows 6–7
            // without rows 1–5.
            if (_remoteInputType == RemoteInputType.Input2 || _remoteInputType == RemoteInputType.Signal0_10V_Input2 ||
                _remoteInputType == RemoteInputType.Signal0_1V_Input2 || _remoteInputType == RemoteInputType.Signal4_20mA_Input2) {
                    // These rows are added after any rows from the first block, so they always sit
                    // below inputs 1–5 in the table.
                    var cdrF = new ConfigDataRow(cdt, "SignalNo.6", false) { Caption = string.Format(Properties.Resources.DB600Device_RowCaption_DINumberFormat, 6) };
                    cdt.Rows.Add(cdrF);

                    var cdrG = new ConfigDataRow(cdt, "SignalNo.7", false) { Caption = string.Format(Properties.Resources.DB600Device_RowCaption_DINumberFormat, 7) };
                    cdt.Rows.Add(cdrG);

                    // This follows the same cell pattern, with addresses 48006 and 48007 and
                    // validator indexes 6 and 7.
                    cdt[cdc, cdrF] = new ConfigDataCell<ExternalSignalType>(48006,
                        AnalogReadWriteFunction, GetExternalSignalEditor,
                        (r) => ExternalSignalValidate(6, r),
                        (r) => ReverseCommand(BitConverter.GetBytes((short)r.GetCode())),
                        (r) => FindValue<ExternalSignalType, short>(BitConverter.ToInt16(ReverseCommand(r), 0), (conv) => conv.GetCode())) {
                        DefaultValue = ExternalSignalType.NON,
                        DataMap = EnumExtentions.GetEnumDataMap<ExternalSignalType>(r => r.GetDisplayName())
                    };

                    cdt[cdc, cdrG] = new ConfigDataCell<ExternalSignalType>(48007,
                        AnalogReadWriteFunction, GetExternalSignalEditor,
                        (r) => ExternalSignalValidate(7, r),
                        (r) => ReverseCommand(BitConverter.GetBytes((short)r.GetCode())),
                        (r) => FindValue<ExternalSignalType, short>(BitConverter.ToInt16(ReverseCommand(r), 0), (conv) => conv.GetCode())) {
                        DefaultValue = ExternalSignalType.NON,
                        DataMap = EnumExtentions.GetEnumDataMap<ExternalSignalType>(r => r.GetDisplayName())
                    };

                    // These are appended after any earlier cells, so a list index does not always
                    // equal the input number minus one. For example, a Size_3 model with an Input2
                    // remote type gives the list [48001, 48006, 48007].
                    this._externalSignalList.Add((ConfigDataCell<ExternalSignalType>)cdt[cdc, cdrF]);
                    this._externalSignalList.Add((ConfigDataCell<ExternalSignalType>)cdt[cdc, cdrG]);
           }
            // The caller receives the finished table, and _externalSignalList now holds exactly
            // the signal cells it contains.
            return cdt;
        }
        #endregion
    }
}
