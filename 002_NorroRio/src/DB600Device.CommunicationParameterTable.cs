/*
 * Builds the configuration table that lists the device's communication parameters for display and
 * editing. The table has one header column and one value column, plus a header row. Each parameter
 * row gets a typed cell that carries a numeric first argument, a read or read/write function, an
 * editor factory, a validator, and a pair of converters between the value and a byte array. A
 * digital transmission row is always present. Eight more rows are added only when
 * `_algorithm.IsUpVersion()` returns true.
 */
namespace NorroRio.ProjectARC.DB6Series
{
    using System;
    using System.Security.Cryptography;
    using System.Text;
    using System.ComponentModel;
    using System.Windows.Forms;

    using NorroRio.Extensions;
    using NorroRio.Communication;
    using NorroRio.ProjectARC;
    using NorroRio.ProjectARC.Extentions;
    using NorroRio.ProjectARC.Configure;
    using NorroRio.ProjectARC.Configure.ConfigDataSet;
    using NorroRio.ProjectARC.Recorder;
    using NorroRio.ProjectARC.DB6Series.Properties;

    /// <summary>
    /// The DB600 Device.
    /// </summary>
    public partial class DB600Device : NorroRio.ProjectARC.Configure.IConfigure, NorroRio.ProjectARC.Recorder.IRecorder, IDevice
    {
        #region Manage of Memory

        /// <summary>
        /// Each call returns a fresh table. Only the function cell is also kept on the instance, in
        /// `_functionCell`, and it is replaced on every call that takes the up-version branch.
        /// </summary>
        private ConfigDataTable GetCommunicationParameterTable()
        {
            var table = new ConfigDataTable("CommunicationParameter", null);
            // The header column is created with `true` as its third argument and an empty caption.
            // Its width is parsed from a resource string, so a resource value that cannot convert
            // to int will fail here.
            var headerC = new ConfigDataColumn(table, "Header", true) { Width = Resources.DB600Device_CommInputParameter_Column1.ConvertTo<int>(), Caption = string.Empty };
            table.Cols.Add(headerC);

            var contentC = new ConfigDataColumn(table, "Value") { Width = Resources.DB600Device_CommInputParameter_Column2.ConvertTo<int>(), Caption = Resources.ColCaption_Value };
            table.Cols.Add(contentC);

            // The header row mirrors the header column: `true` flag and empty caption. Every other
            // row is created with the default flag or an explicit `false`.
            var header = new ConfigDataRow(table, "Header", true) { Caption = string.Empty };
            table.Rows.Add(header);

            var digitalTransmissionKindR = new ConfigDataRow(table, "TransmissionKind") { Caption = Resources.DB600Device_RowCaption_DigitalTransmissionType };
            table.Rows.Add(digitalTransmissionKindR);
            // Cells are placed through the table's (column, row) indexer, so the row must already
            // be added. To encode, the enum's code goes through `BitConverter.GetBytes` and then
            // `ReverseCommand`. To decode, `ReverseCommand` is applied to the received bytes, a
            // 16-bit integer is read from offset 0, and `FindValue` looks for the enum member
            // whose `GetCode()` matches. This is the only cell here built with
            // `AnalogReadWriteFunction`, and the only one with its own editor and validator.
            table[contentC, digitalTransmissionKindR] = new ConfigDataCell<TransmissionType>(
                40079,
                AnalogReadWriteFunction,
                () => this.GetTransmissionEditor(),
                r => this.DigitalTransmissionValidate(r),
                r => this.ReverseCommand(BitConverter.GetBytes(r.GetCode())),
                r => this.FindValue<TransmissionType, short>(BitConverter.ToInt16(this.ReverseCommand(r), 0), conv => conv.GetCode()))
            { DefaultValue = TransmissionType.PV, DataMap = NorroRio.ProjectARC.Extentions.EnumExtentions.GetEnumDataMap<TransmissionType>(r => r.GetDisplayName()) };

            // When this returns false, the table holds just the header row and the transmission
            // kind row.
            if (_algorithm.IsUpVersion())
            {
                // Every row in this branch sets `AllowEditing = false`. The cells are paired with
                // `AnalogReadFunction`, unlike the read/write transmission kind cell above.
                var protocolR = new ConfigDataRow(table, "Protocol") { Caption = Resources.DB600Device_RowCaption_Protocol, AllowEditing = false };
                table.Rows.Add(protocolR);

                var functionR = new ConfigDataRow(table, "Function", false) { Caption = Resources.DB600Device_RowCaption_Function, AllowEditing = false };
                table.Rows.Add(functionR);

                var addressR = new ConfigDataRow(table, "Number", false) { Caption = Resources.DB600Device_RowCaption_Number, AllowEditing = false };
                table.Rows.Add(addressR);

                var baudrateR = new ConfigDataRow(table, "Baudrate", false) { Caption = Resources.DB600Device_RowCaption_Baudrate, AllowEditing = false };
                table.Rows.Add(baudrateR);

                var charactorR = new ConfigDataRow(table, "Charactor", false) { Caption = Resources.DB600Device_RowCaption_Charactor, AllowEditing = false };
                table.Rows.Add(charactorR);

                var dtransmissionR = new ConfigDataRow(table, "DTransmissionKind", false) { Caption = Resources.DB600Device_RowCaption_DTransmissionKind, AllowEditing = false };
                table.Rows.Add(dtransmissionR);

                var dtransmissionCycleR = new ConfigDataRow(table, "DTransmissionCycle", false) { Caption = Resources.DB600Device_RowCaption_DTransmissionCycle, AllowEditing = false };
                table.Rows.Add(dtransmissionCycleR);

                var commdisplayMode = new ConfigDataRow(table, "DCommDisplay", false) { Caption = Resources.DB600Device_RowCaption_DCommDisplay, AllowEditing = false };
                table.Rows.Add(commdisplayMode);

                // The enum cells in this branch share one shape: a combo box built from display
                // names, a validator that accepts any value, and the same code-based encode and
                // decode as the transmission kind cell. `DataMap` supplies the enum's display
                // names for each cell.
                table[contentC, protocolR] = new ConfigDataCell<ProtocolMode>(
                    49901,
                    AnalogReadFunction,
                    () => this.GetComboBox<ProtocolMode>(r => r.GetDisplayName()),
                    r => true,
                    r => this.ReverseCommand(BitConverter.GetBytes(r.GetCode())),
                    r => this.FindValue<ProtocolMode, short>(BitConverter.ToInt16(this.ReverseCommand(r), 0), mode => mode.GetCode()))
                { DefaultValue = ProtocolMode.Rtu, DataMap = NorroRio.ProjectARC.Extentions.EnumExtentions.GetEnumDataMap<ProtocolMode>(r => r.GetDisplayName()) };

                // This cell is assigned to a field before it goes into the table, so other members
                // of the class can reach the function setting directly.
                this._functionCell = new ConfigDataCell<FunctionMode>(
                    49902, 
                    AnalogReadFunction, 
                    () => this.GetComboBox<FunctionMode>(r => r.GetDisplayName()), 
                    r => true, 
                    r => this.ReverseCommand(BitConverter.GetBytes(r.GetCode())), 
                    r => this.FindValue<FunctionMode, short>(BitConverter.ToInt16(this.ReverseCommand(r), 0), mode => mode.GetCode()))
                { DefaultValue = FunctionMode.Comm, DataMap = NorroRio.ProjectARC.Extentions.EnumExtentions.GetEnumDataMap<FunctionMode>(r => r.GetDisplayName()) };

                table[contentC, functionR] = _functionCell;

                // The station number is a decimal between 1 and 99, checked by `ValidateScale`.
                // When encoded it is cast to short, so a fractional part is dropped: 12.7 becomes
                // 12, then its bytes pass through `ReverseCommand`. When decoded, the 16-bit value
                // is widened back to decimal, so 12 reads as 12.
                table[contentC, addressR] = new ConfigDataCell<decimal>(49903, AnalogReadFunction, () => this.GetNumericEditor<decimal>(2, 0, 99, 1), r => this.ValidateScale(r, 1, 99), r => this.ReverseCommand(BitConverter.GetBytes((short)r)), r => (decimal)BitConverter.ToInt16(this.ReverseCommand(r), 0)) { DefaultValue = 1 };

                // Defaults to `Bps9600`. Any `BaudrateType` value passes validation, so the range
                // is limited only by the enum members the combo box offers.
                table[contentC, baudrateR] = new ConfigDataCell<BaudrateType>(49904, AnalogReadFunction,
                    () => this.GetComboBox<BaudrateType>(r => r.GetDisplayName()),
                    r => true,
                    r => this.ReverseCommand(BitConverter.GetBytes(r.GetCode())),
                    r => this.FindValue<BaudrateType, short>(BitConverter.ToInt16(this.ReverseCommand(r), 0), mode => mode.GetCode()))
                { DefaultValue = BaudrateType.Bps9600, DataMap = NorroRio.ProjectARC.Extentions.EnumExtentions.GetEnumDataMap<BaudrateType>(r => r.GetDisplayName()) };

                table[contentC, charactorR] = new ConfigDataCell<CharactorType>(49905, AnalogReadFunction,
                    () => this.GetComboBox<CharactorType>(r => r.GetDisplayName()),
                    r => true,
                    r => this.ReverseCommand(BitConverter.GetBytes(r.GetCode())),
                    r => this.FindValue<CharactorType, short>(BitConverter.ToInt16(this.ReverseCommand(r), 0), mode => mode.GetCode()))
                { DefaultValue = CharactorType.C_8N1, DataMap = NorroRio.ProjectARC.Extentions.EnumExtentions.GetEnumDataMap<CharactorType>(r => r.GetDisplayName()) };

                // Uses the same `TransmissionType` enum and the same `PV` default as the editable
                // transmission kind row. This cell, however, has a different numeric first
                // argument, a plain combo box, and no custom validator.
                table[contentC, dtransmissionR] = new ConfigDataCell<TransmissionType>(
                    49906, 
                    AnalogReadFunction, 
                    () => this.GetComboBox<TransmissionType>(r => r.GetDisplayName()),
                    r => true,
                    r => this.ReverseCommand(BitConverter.GetBytes(r.GetCode())),
                    r => this.FindValue<TransmissionType, short>(BitConverter.ToInt16(this.ReverseCommand(r), 0), mode => mode.GetCode()))
                { DefaultValue = TransmissionType.PV, DataMap = NorroRio.ProjectARC.Extentions.EnumExtentions.GetEnumDataMap<TransmissionType>(r => r.GetDisplayName()) };

                // Defaults to `Cycle1000`. Decoding depends on each `CycleType` member having a
                // distinct `GetCode()`, since `FindValue` matches on that code.
                table[contentC, dtransmissionCycleR] = new ConfigDataCell<CycleType>(
                    49907, 
                    AnalogReadFunction, 
                    () => this.GetComboBox<CycleType>(r => r.GetDisplayName()), 
                    r => true, 
                    r => this.ReverseCommand(BitConverter.GetBytes(r.GetCode())), 
                    r => this.FindValue<CycleType, short>(BitConverter.ToInt16(this.ReverseCommand(r), 0), mode => mode.GetCode()))
                { DefaultValue = CycleType.Cycle1000, DataMap = NorroRio.ProjectARC.Extentions.EnumExtentions.GetEnumDataMap<CycleType>(r => r.GetDisplayName()) };

                // This is the last up-version cell. It defaults to `CommDisplayMode.None` and
                // follows the same combo box and code round trip as the other enum cells.
                table[contentC, commdisplayMode] = new ConfigDataCell<CommDisplayMode>(
                    49908, 
                    AnalogReadFunction, 
                    () => this.GetComboBox<CommDisplayMode>(r => r.GetDisplayName()),
                    r => true,
                    r => this.ReverseCommand(BitConverter.GetBytes(r.GetCode())),
                    r => this.FindValue<CommDisplayMode, short>(BitConverter.ToInt16(this.ReverseCommand(r), 0), mode => mode.GetCode()))
                { DefaultValue = CommDisplayMode.None, DataMap = NorroRio.ProjectARC.Extentions.EnumExtentions.GetEnumDataMap<CommDisplayMode>(r => r.GetDisplayName()) };
            }

            // The table is returned with defaults only. The cells' encode and decode delegates run
            // later, when values are exchanged with the device.
            return table;
        }

        #endregion
    }
}
