/*
 * Builds the alarm parameter grid for the DB600 device: a header row plus nine event rows whose
 * cells each turn a value into a register image at a fixed address, and back, through
 * AnalogReadWriteFunction. Rows EV.1 to EV.4 carry an extension, an event type, a dead band and an
 * output phase. In those rows the extension and event type cells share one address, and each one's
 * encoder reads the other cell's current value to rebuild the combined bytes. Rows EV.5 to EV.9
 * carry only an event type and an output phase. Whether each output phase editor is enabled is
 * decided from the device's output and interface settings when the table is built. Change handlers
 * wired at the end keep the EV.1 to EV.4 dead band cells in step with the set-point cell and with
 * each row's own event type.
 */
using NorroRio.Extensions;
using NorroRio.ProjectARC.Configure;
using NorroRio.ProjectARC.Configure.ConfigDataSet;
using NorroRio.ProjectARC.DB6Series.Properties;
using NorroRio.ProjectARC.Extentions;
using NorroRio.ProjectARC.Recorder;
using System;
using System.Linq;
using System.Windows.Forms;

namespace NorroRio.ProjectARC.DB6Series
{
    public partial class DB600Device : IConfigure, IRecorder, IDevice
    {


        #region "アラーム設定テーブル"

        /// <summary>
        /// アラーム設定テーブルを取得します。
        /// </summary>
        /// <returns></returns>
        private ConfigDataTable GetEventParameterTable()
        {
            #region "テーブル定義"
            // The table is keyed "AlarmParameter" and receives two delegates rather than cell
            // arrays. The first yields _svPointCell and the second yields the eight event and
            // extension cells of EV.1 to EV.4. Those fields are only assigned further down, so the
            // delegates read them when invoked, not now. Invoking them before this method has
            // finished would return whatever the fields held before.
            var eventTable = new ConfigDataTable(
                "AlarmParameter",
                () => new IConfigDataCell[] { this._svPointCell },
                () => new IConfigDataCell[] { _event1Cell, this._eventEx1Cell, _event2Cell, this._eventEx2Cell, _event3Cell, this._eventEx3Cell, _event4Cell, this._eventEx4Cell });

            // Each column width is a resource string parsed with ConvertTo<int>, so a resource
            // entry that is not an integer fails here, when the table is built. The third
            // constructor argument is true only for this column and for the header row.
            var headerCol = new ConfigDataColumn(eventTable, "Header", true) { Width = Resources.DB600Device_AlarmParameter_Column1.ConvertTo<int>(), Caption = string.Empty };
            eventTable.Cols.Add(headerCol);
            var extCol = new ConfigDataColumn(eventTable, "EventEx", false) { Width = Resources.DB600Device_AlarmParameter_Column2.ConvertTo<int>(), Caption = Resources.DB600Device_RowCaption_EventExtension };
            eventTable.Cols.Add(extCol);
            // Cells are later placed by column and row object, not by position, so the grid
            // indexer relies on these column variables rather than on the order in which columns
            // are added.
            var eventCol = new ConfigDataColumn(eventTable, "Event", false) { Width = Resources.DB600Device_AlarmParameter_Column3.ConvertTo<int>(), Caption = Resources.DB600Device_RowCaption_EventMode };
            eventTable.Cols.Add(eventCol);
            var outCol = new ConfigDataColumn(eventTable, "Phase", false) { Width = Resources.DB600Device_AlarmParameter_Column4.ConvertTo<int>(), Caption = Resources.DB600Device_RowCaption_EventOutputPhase };
            eventTable.Cols.Add(outCol);

            var deadZoneCol = new ConfigDataColumn(eventTable, "DeadZone", false) { Width = Resources.DB600Device_AlarmParameter_Column5.ConvertTo<int>(), Caption = Resources.DB600Device_RowCaption_EventDeadBand };
            eventTable.Cols.Add(deadZoneCol);


            // Nine event rows follow the header row, each 22 high. EV.5 to EV.9 only receive event
            // type and output phase cells, so their extension and dead band positions are never
            // assigned.
            var headerRow = new ConfigDataRow(eventTable, "Header", true) { Caption = string.Empty };
            eventTable.Rows.Add(headerRow);

            var event1Row = new ConfigDataRow(eventTable, "Event1", false) { Caption = "EV.1", Height = 22 };
            eventTable.Rows.Add(event1Row);
            var event2Row = new ConfigDataRow(eventTable, "Event2", false) { Caption = "EV.2", Height = 22 };
            eventTable.Rows.Add(event2Row);
            var event3Row = new ConfigDataRow(eventTable, "Event3", false) { Caption = "EV.3", Height = 22 };
            eventTable.Rows.Add(event3Row);
            var event4Row = new ConfigDataRow(eventTable, "Event4", false) { Caption = "EV.4", Height = 22 };
            eventTable.Rows.Add(event4Row);
            var event5Row = new ConfigDataRow(eventTable, "Event5", false) { Caption = "EV.5", Height = 22 };
            eventTable.Rows.Add(event5Row);
            var event6Row = new ConfigDataRow(eventTable, "Event6", false) { Caption = "EV.6", Height = 22 };
            eventTable.Rows.Add(event6Row);
            var event7Row = new ConfigDataRow(eventTable, "Event7", false) { Caption = "EV.7", Height = 22 };
            eventTable.Rows.Add(event7Row);
            var event8Row = new ConfigDataRow(eventTable, "Event8", false) { Caption = "EV.8", Height = 22 };
            eventTable.Rows.Add(event8Row);
            var event9Row = new ConfigDataRow(eventTable, "Event9", false) { Caption = "EV.9", Height = 22 };
            eventTable.Rows.Add(event9Row);
            #endregion


            #region "セル設定_通信/通信2 出力1"
            // The enablement flags are computed once here and captured in the editor lambdas. A
            // later change to _eventout, _adjustment2, _transmissionOutputType or
            // _commInterfaceType is therefore seen only after this method runs again. EV.1's
            // output phase is editable only when _eventout is not Non and _adjustment2 is Non.
            bool isEnableEvent1 = this._eventout != EventOutputType.Non && this._adjustment2 == AdjustmentOutputType.Non;
            // Event type of EV.1, at register 40031. Its encoder writes two bytes: the code of
            // _eventEx1Cell first and its own code second. Its decoder takes only the second byte.
            // _eventEx1Cell is read inside the lambda when the lambda is called, so assigning that
            // field in the next statement is enough. A reply shorter than two bytes makes
            // ElementAt throw ArgumentOutOfRangeException.
            _event1Cell = new ConfigDataCell<EventType>(
                    40031,
                    this.AnalogReadWriteFunction,
                    () => this.GetEventTypeValueEditer(isEx: true),
                    r => true,
                    r => new byte[] { this._eventEx1Cell.Value.GetCode(), r.GetCode() },
                    r => r.ElementAt(1).GetEnumItem<EventType, byte>(target => target.GetCode())
                )
            { DefaultValue = EventType.DV_H, DataMap = EnumExtentions.GetEnumDataMap<EventType>(r => r.GetDisplayName()) };

            // Extension of EV.1, at the same address 40031. Both cells encode the full pair, so
            // writing either one also sends the other cell's current value. For example, with an
            // extension code of 1 and an event code of 5, both encoders produce {1, 5}; this cell
            // then decodes byte 0 as 1, and the event cell decodes byte 1 as 5. Validation passes
            // the candidate extension together with the current event type to ValidateEventEx.
            this._eventEx1Cell = new ConfigDataCell<EventExType>(
                    40031,
                    this.AnalogReadWriteFunction,
                    () => this.GetEventExEditer(_event1Cell),
                    r => this.ValidateEventEx(r, this._event1Cell.Value),
                    r => new byte[] { r.GetCode(), this._event1Cell.Value.GetCode() },
                    r => r.ElementAt(0).GetEnumItem<EventExType, byte>(target => target.GetCode())
                )
            { DefaultValue = EventExType.NON, DataMap = EnumExtentions.GetEnumDataMap<EventExType>(r => r.GetDisplayName()) };

            // The extension and event type cells live in fields as well as in the grid, because
            // the other cell's encoder, the dead band lambdas and the change handlers all reach
            // them through those fields.
            eventTable[extCol, event1Row] = this._eventEx1Cell;
            eventTable[eventCol, event1Row] = this._event1Cell;
            // Dead band of EV.1, at the next address, 40032. Both directions go through
            // CalcDeadZoneValue with EV.1's current event type. The last argument is false when
            // encoding and true when decoding. As a result, the value read or written depends on
            // which event type is selected at the time of the transfer. CanSetAlarmDeadZoneCell
            // receives the whole event cell, not just its value.
            eventTable[deadZoneCol, event1Row] = new ConfigDataCell<decimal>(
                    40032,
                    this.AnalogReadWriteFunction,
                    () => this.GetAlarmDeadZoneEditer(_event1Cell),
                    r => this.CanSetAlarmDeadZoneCell(r, this._event1Cell),
                    r =>
                        {
                            // 整形
                            var calc = CalcDeadZoneValue(r, this._event1Cell.Value, false);
                            // The calculated value is narrowed to a 16-bit short before
                            // BitConverter.GetBytes, so it must fit in -32768 to 32767. The
                            // decoder applies the same ReverseCommand step before
                            // BitConverter.ToInt16.
                            return ReverseCommand(BitConverter.GetBytes((short)calc));
                        },
                    r =>
                        {
                            // 整形
                            return CalcDeadZoneValue(BitConverter.ToInt16(ReverseCommand(r), 0), this._event1Cell.Value, true);
                        }
                )
            { DefaultValue = 2M };

            // Output phase of EV.1, at 40033. It is encoded from its code with
            // BitConverter.GetBytes and ReverseCommand. It is decoded by reading a 16-bit value
            // and looking up the matching OutputPhaseType through FindValue, comparing against
            // GetCode. Only this phase editor receives isEnableEvent1; the event type, extension
            // and dead band editors of the row do not.
            eventTable[outCol, event1Row] = new ConfigDataCell<OutputPhaseType>(
                    40033,
                    this.AnalogReadWriteFunction,
                    () => this.GetOutputPhaseEditor(isEnableEvent1),
                    r => true,
                    r => ReverseCommand(BitConverter.GetBytes(r.GetCode())),
                    r => this.FindValue<OutputPhaseType, Int16>(BitConverter.ToInt16(ReverseCommand(r), 0), conv => conv.GetCode())
                )
            { DefaultValue = OutputPhaseType.NORMAL, DataMap = EnumExtentions.GetEnumDataMap<OutputPhaseType>(r => r.GetDisplayName()) };
            #endregion

            #region "セル設定_通信/通信2 出力2"
            // EV.2's phase editor depends only on _eventout not being Non; unlike EV.1,
            // _adjustment2 plays no part.
            bool isEnableEvent2 = this._eventout != EventOutputType.Non;
            // EV.2 repeats the EV.1 layout five addresses on: shared event and extension register
            // 40036, dead band 40037, phase 40038. Its event type defaults to DV_L, where EV.1
            // defaults to DV_H.
            _event2Cell = new ConfigDataCell<EventType>(
                    40036,
                    this.AnalogReadWriteFunction,
                    () => this.GetEventTypeValueEditer(isEx: true),
                    r => true,
                    r => new byte[] { this._eventEx2Cell.Value.GetCode(), r.GetCode() },
                    r => r.ElementAt(1).GetEnumItem<EventType, byte>(target => target.GetCode())
                )
            { DefaultValue = EventType.DV_L, DataMap = EnumExtentions.GetEnumDataMap<EventType>(r => r.GetDisplayName()) };

            // Extension half of 40036. Byte 0 is this extension's code and byte 1 is the event
            // type, read from _event2Cell each time the encoder runs.
            this._eventEx2Cell = new ConfigDataCell<EventExType>(
                    40036,
                    this.AnalogReadWriteFunction,
                    () => this.GetEventExEditer(_event2Cell),
                    r => this.ValidateEventEx(r, this._event2Cell.Value),
                    r => new byte[] { r.GetCode(), this._event2Cell.Value.GetCode() },
                    r => r.ElementAt(0).GetEnumItem<EventExType, byte>(target => target.GetCode())
                )
            { DefaultValue = EventExType.NON, DataMap = EnumExtentions.GetEnumDataMap<EventExType>(r => r.GetDisplayName()) };

            eventTable[extCol, event2Row] = this._eventEx2Cell;
            eventTable[eventCol, event2Row] = this._event2Cell;
            // Dead band of EV.2, converted through CalcDeadZoneValue with _event2Cell's current
            // value. A change of EV.2's event type therefore alters how this register is read and
            // written.
            eventTable[deadZoneCol, event2Row] = new ConfigDataCell<decimal>(
                    40037,
                    this.AnalogReadWriteFunction,
                    () => this.GetAlarmDeadZoneEditer(_event2Cell),
                    r => this.CanSetAlarmDeadZoneCell(r, this._event2Cell),
                    r =>
                        {
                            // 整形
                            var calc = CalcDeadZoneValue(r, this._event2Cell.Value, false);
                            // Same short narrowing and ReverseCommand step as the EV.1 dead band.
                            // A result outside the short range does not fit the register.
                            return ReverseCommand(BitConverter.GetBytes((short)calc));
                        },
                    r =>
                        {
                            // 整形
                            return CalcDeadZoneValue(BitConverter.ToInt16(ReverseCommand(r), 0), this._event2Cell.Value, true);
                        }
                )
            { DefaultValue = 2M };

            // Phase of EV.2, at 40038, enabled by isEnableEvent2.
            eventTable[outCol, event2Row] = new ConfigDataCell<OutputPhaseType>(
                    40038,
                    this.AnalogReadWriteFunction,
                    () => this.GetOutputPhaseEditor(isEnableEvent2),
                    r => true,
                    r => ReverseCommand(BitConverter.GetBytes(r.GetCode())),
                    r => this.FindValue<OutputPhaseType, Int16>(BitConverter.ToInt16(ReverseCommand(r), 0), conv => conv.GetCode())
                )
            { DefaultValue = OutputPhaseType.NORMAL, DataMap = EnumExtentions.GetEnumDataMap<OutputPhaseType>(r => r.GetDisplayName()) };
            #endregion

            #region "セル設定_通信/通信2 出力3"
            // EV.3 and EV.4 share one flag. Their phase editors are enabled only when
            // _transmissionOutputType is one of the four Output2 variants listed.
            bool isEnableEvent34 = this._transmissionOutputType == TransmissionOutputType.Output2 ||
                                this._transmissionOutputType == TransmissionOutputType.Signal0_10V_Output2 ||
                                this._transmissionOutputType == TransmissionOutputType.Signal0_1V_Output2 ||
                                this._transmissionOutputType == TransmissionOutputType.Signal4_20mA_Output2;
            // EV.3 occupies 40041 to 40043 and its event type defaults to DV_H, like EV.1. The
            // encoder pairs its code with _eventEx3Cell's code in the same byte order as the rows
            // above.
            _event3Cell = new ConfigDataCell<EventType>(
                    40041,
                    this.AnalogReadWriteFunction,
                    () => this.GetEventTypeValueEditer(isEx: true),
                    r => true,
                    r => new byte[] { this._eventEx3Cell.Value.GetCode(), r.GetCode() },
                    r => r.ElementAt(1).GetEnumItem<EventType, byte>(target => target.GetCode())
                )
            { DefaultValue = EventType.DV_H, DataMap = EnumExtentions.GetEnumDataMap<EventType>(r => r.GetDisplayName()) };

            // Extension half of 40041. Encoding takes _event3Cell.Value at call time, so a write
            // from either cell carries the latest pair.
            this._eventEx3Cell = new ConfigDataCell<EventExType>(
                    40041,
                    this.AnalogReadWriteFunction,
                    () => this.GetEventExEditer(_event3Cell),
                    r => this.ValidateEventEx(r, this._event3Cell.Value),
                    r => new byte[] { r.GetCode(), this._event3Cell.Value.GetCode() },
                    r => r.ElementAt(0).GetEnumItem<EventExType, byte>(target => target.GetCode())
                )
            { DefaultValue = EventExType.NON, DataMap = EnumExtentions.GetEnumDataMap<EventExType>(r => r.GetDisplayName()) };

            eventTable[extCol, event3Row] = this._eventEx3Cell;
            eventTable[eventCol, event3Row] = this._event3Cell;
            // Dead band of EV.3, at 40042, tied to _event3Cell's event type in validation,
            // encoding and decoding.
            eventTable[deadZoneCol, event3Row] = new ConfigDataCell<decimal>(
                    40042,
                    this.AnalogReadWriteFunction,
                    () => this.GetAlarmDeadZoneEditer(_event3Cell),
                    r => this.CanSetAlarmDeadZoneCell(r, this._event3Cell),
                    r =>
                        {
                            // 整形
                            var calc = CalcDeadZoneValue(r, this._event3Cell.Value, false);
                            // Narrowed to short before conversion, as in the rows above.
                            return ReverseCommand(BitConverter.GetBytes((short)calc));
                        },
                    r =>
                        {
                            // 整形
                            return CalcDeadZoneValue(BitConverter.ToInt16(ReverseCommand(r), 0), this._event3Cell.Value, true);
                        }
                )
            { DefaultValue = 2M };

            // Phase of EV.3, at 40043, using the shared isEnableEvent34 flag.
            eventTable[outCol, event3Row] = new ConfigDataCell<OutputPhaseType>(
                    40043,
                    this.AnalogReadWriteFunction,
                    () => this.GetOutputPhaseEditor(isEnableEvent34),
                    r => true,
                    r => ReverseCommand(BitConverter.GetBytes(r.GetCode())),
                    r => this.FindValue<OutputPhaseType, Int16>(BitConverter.ToInt16(ReverseCommand(r), 0), conv => conv.GetCode())
                )
            { DefaultValue = OutputPhaseType.NORMAL, DataMap = EnumExtentions.GetEnumDataMap<OutputPhaseType>(r => r.GetDisplayName()) };
            #endregion

            #region "セル設定_通信/通信2 出力4"
            // EV.4 occupies 40046 to 40048 and its event type defaults to DV_L, like EV.2.
            _event4Cell = new ConfigDataCell<EventType>(
                    40046,
                    this.AnalogReadWriteFunction,
                    () => this.GetEventTypeValueEditer(isEx: true),
                    r => true,
                    r => new byte[] { this._eventEx4Cell.Value.GetCode(), r.GetCode() },
                    r => r.ElementAt(1).GetEnumItem<EventType, byte>(target => target.GetCode())
                )
            { DefaultValue = EventType.DV_L, DataMap = EnumExtentions.GetEnumDataMap<EventType>(r => r.GetDisplayName()) };

            // Extension half of 40046, paired with _event4Cell in the same byte order as the rows
            // above.
            this._eventEx4Cell = new ConfigDataCell<EventExType>(
                    40046,
                    this.AnalogReadWriteFunction,
                    () => this.GetEventExEditer(_event4Cell),
                    r => this.ValidateEventEx(r, this._event4Cell.Value),
                    r => new byte[] { r.GetCode(), this._event4Cell.Value.GetCode() },
                    r => r.ElementAt(0).GetEnumItem<EventExType, byte>(target => target.GetCode())
                )
            { DefaultValue = EventExType.NON, DataMap = EnumExtentions.GetEnumDataMap<EventExType>(r => r.GetDisplayName()) };

            eventTable[extCol, event4Row] = this._eventEx4Cell;
            eventTable[eventCol, event4Row] = this._event4Cell;
            // Dead band of EV.4, at 40047, converted with _event4Cell's current event type.
            eventTable[deadZoneCol, event4Row] = new ConfigDataCell<decimal>(
                    40047,
                    this.AnalogReadWriteFunction,
                    () => this.GetAlarmDeadZoneEditer(_event4Cell),
                    r => this.CanSetAlarmDeadZoneCell(r, this._event4Cell),
                    r =>
                        {
                            // 整形
                            var calc = CalcDeadZoneValue(r, this._event4Cell.Value, false);
                            return ReverseCommand(BitConverter.GetBytes((short)calc));
                        },
                    r =>
                        {
                            // 整形
                            return CalcDeadZoneValue(BitConverter.ToInt16(ReverseCommand(r), 0), this._event4Cell.Value, true);
                        }
                )
            { DefaultValue = 2M };

            // Phase of EV.4, at 40048. Like EV.3, it is enabled by isEnableEvent34.
            eventTable[outCol, event4Row] = new ConfigDataCell<OutputPhaseType>(
                    40048,
                    this.AnalogReadWriteFunction,
                    () => this.GetOutputPhaseEditor(isEnableEvent34),
                    r => true,
                    r => ReverseCommand(BitConverter.GetBytes(r.GetCode())),
                    r => this.FindValue<OutputPhaseType, Int16>(BitConverter.ToInt16(ReverseCommand(r), 0), conv => conv.GetCode())
                )
            { DefaultValue = OutputPhaseType.NORMAL, DataMap = EnumExtentions.GetEnumDataMap<OutputPhaseType>(r => r.GetDisplayName()) };
            #endregion

            #region "セル設定_通信インターフェースに拡張I/ORコード出力"
            // The phase editors of EV.5 to EV.9 are enabled together when _commInterfaceType is
            // EV59, Serial422_Output5 or Serial485_Output5.
            bool isEnableEvent59 = this._commInterfaceType == CommInterfaceType.EV59 ||
                                this._commInterfaceType == CommInterfaceType.Serial422_Output5 ||
                                this._commInterfaceType == CommInterfaceType.Serial485_Output5;

            // EV.5 to EV.9 have no extension cell, so their editor is requested with isEx false.
            // Their event type registers run from 40085 to 40089, and their phase registers sit
            // ten higher, at 40095 to 40099. The event type defaults to NON, and these cells are
            // kept only in the grid, not in fields.
            eventTable[eventCol, event5Row] = new ConfigDataCell<EventType>(
                    40085,
                    this.AnalogReadWriteFunction,
                    () => this.GetEventTypeValueEditer(isEx: false),
                    r => true,
                    r =>
                        {
                            // The first byte stays 0 because there is no extension half. With an
                            // event code of 5 the encoder sends {0, 5}, and the decoder reads byte
                            // 1 whatever byte 0 holds.
                            var val = new byte[2];
                            val[1] = r.GetCode();
                            return val;
                        },
                    r => r.ElementAt(1).GetEnumItem<EventType, byte>(target => target.GetCode())
                )
            { DefaultValue = EventType.NON, DataMap = EnumExtentions.GetEnumDataMap<EventType>(r => r.GetDisplayName()) };

            // Phase of EV.5, at 40095, ten above its event type register.
            eventTable[outCol, event5Row] = new ConfigDataCell<OutputPhaseType>(
                    40095,
                    this.AnalogReadWriteFunction,
                    () => this.GetOutputPhaseEditor(isEnableEvent59),
                    r => true,
                    r => ReverseCommand(BitConverter.GetBytes(r.GetCode())),
                    r => this.FindValue<OutputPhaseType, Int16>(BitConverter.ToInt16(ReverseCommand(r), 0), conv => conv.GetCode())
                )
            { DefaultValue = OutputPhaseType.NORMAL, DataMap = EnumExtentions.GetEnumDataMap<OutputPhaseType>(r => r.GetDisplayName()) };

            // EV.6 uses event type register 40086 and, below, phase register 40096.
            eventTable[eventCol, event6Row] = new ConfigDataCell<EventType>(
                    40086,
                    this.AnalogReadWriteFunction,
                    () => this.GetEventTypeValueEditer(isEx: false),
                    r => true,
                    r =>
                        {
                            var val = new byte[2];
                            val[1] = r.GetCode();
                            return val;
                        },
                    r => r.ElementAt(1).GetEnumItem<EventType, byte>(target => target.GetCode())
                )
            { DefaultValue = EventType.NON, DataMap = EnumExtentions.GetEnumDataMap<EventType>(r => r.GetDisplayName()) };

            eventTable[outCol, event6Row] = new ConfigDataCell<OutputPhaseType>(
                    40096,
                    this.AnalogReadWriteFunction,
                    () => this.GetOutputPhaseEditor(isEnableEvent59),
                    r => true,
                    r => ReverseCommand(BitConverter.GetBytes(r.GetCode())),
                    r => this.FindValue<OutputPhaseType, Int16>(BitConverter.ToInt16(ReverseCommand(r), 0), conv => conv.GetCode())
                )
            { DefaultValue = OutputPhaseType.NORMAL, DataMap = EnumExtentions.GetEnumDataMap<OutputPhaseType>(r => r.GetDisplayName()) };

            // EV.7 uses event type register 40087 and phase register 40097.
            eventTable[eventCol, event7Row] = new ConfigDataCell<EventType>(
                    40087,
                    this.AnalogReadWriteFunction,
                    () => this.GetEventTypeValueEditer(isEx: false),
                    r => true,
                    r =>
                        {
                            var val = new byte[2];
                            val[1] = r.GetCode();
                            return val;
                        },
                    r => r.ElementAt(1).GetEnumItem<EventType, byte>(target => target.GetCode())
                )
            { DefaultValue = EventType.NON, DataMap = EnumExtentions.GetEnumDataMap<EventType>(r => r.GetDisplayName()) };

            eventTable[outCol, event7Row] = new ConfigDataCell<OutputPhaseType>(
                    40097,
                    this.AnalogReadWriteFunction,
                    () => this.GetOutputPhaseEditor(isEnableEvent59),
                    r => true,
                    r => ReverseCommand(BitConverter.GetBytes(r.GetCode())),
                    r => this.FindValue<OutputPhaseType, Int16>(BitConverter.ToInt16(ReverseCommand(r), 0), conv => conv.GetCode())
                )
            { DefaultValue = OutputPhaseType.NORMAL, DataMap = EnumExtentions.GetEnumDataMap<OutputPhaseType>(r => r.GetDisplayName()) };

            // EV.8 uses event type register 40088 and phase register 40098.
            eventTable[eventCol, event8Row] = new ConfigDataCell<EventType>(
                    40088,
                    this.AnalogReadWriteFunction,
                    () => this.GetEventTypeValueEditer(isEx: false),
                    r => true,
                    r =>
                        {
                            var val = new byte[2];
                            val[1] = r.GetCode();
                            return val;
                        },
                    r => r.ElementAt(1).GetEnumItem<EventType, byte>(target => target.GetCode())
                )
            { DefaultValue = EventType.NON, DataMap = EnumExtentions.GetEnumDataMap<EventType>(r => r.GetDisplayName()) };

            eventTable[outCol, event8Row] = new ConfigDataCell<OutputPhaseType>(
                    40098,
                    this.AnalogReadWriteFunction,
                    () => this.GetOutputPhaseEditor(isEnableEvent59),
                    r => true,
                    r => ReverseCommand(BitConverter.GetBytes(r.GetCode())),
                    r => this.FindValue<OutputPhaseType, Int16>(BitConverter.ToInt16(ReverseCommand(r), 0), conv => conv.GetCode())
                )
            { DefaultValue = OutputPhaseType.NORMAL, DataMap = EnumExtentions.GetEnumDataMap<OutputPhaseType>(r => r.GetDisplayName()) };

            // EV.9 uses event type register 40089 and phase register 40099.
            eventTable[eventCol, event9Row] = new ConfigDataCell<EventType>(
                    40089,
                    this.AnalogReadWriteFunction,
                    () => this.GetEventTypeValueEditer(isEx: false),
                    r => true,
                    r =>
                        {
                            var val = new byte[2];
                            val[1] = r.GetCode();
                            return val;
                        },
                    r => r.ElementAt(1).GetEnumItem<EventType, byte>(target => target.GetCode())
                )
            { DefaultValue = EventType.NON, DataMap = EnumExtentions.GetEnumDataMap<EventType>(r => r.GetDisplayName()) };

            eventTable[outCol, event9Row] = new ConfigDataCell<OutputPhaseType>(
                    40099,
                    this.AnalogReadWriteFunction,
                    () => this.GetOutputPhaseEditor(isEnableEvent59),
                    r => true,
                    r => ReverseCommand(BitConverter.GetBytes(r.GetCode())),
                    r => this.FindValue<OutputPhaseType, Int16>(BitConverter.ToInt16(ReverseCommand(r), 0), conv => conv.GetCode())
                )
            { DefaultValue = OutputPhaseType.NORMAL, DataMap = EnumExtentions.GetEnumDataMap<OutputPhaseType>(r => r.GetDisplayName()) };
            #endregion

            #region "イベント処理"
            // When the set point changes, the dead band cells of EV.1 to EV.4 are recomputed
            // through UpdateCellValue_FromDeadZoneSvPoint, each with its row's event type cell.
            // The handler captures eventTable, so it updates the cells of the table built by this
            // call. EV.5 to EV.9 have no dead band and are left untouched.
            this._svPointCell.ValueChanged += (sender, e) =>
            {
                // Nothing happens when the sender is not an IConfigDataCell; otherwise the sender
                // itself is not used.
                var s = sender as IConfigDataCell;
                if (s != null)
                {
                    // EV1の不感帯にSVを反映する
                    this.UpdateCellValue_FromDeadZoneSvPoint(eventTable[deadZoneCol, event1Row], this._event1Cell);
                    // EV2の不感帯にSVを反映する
                    this.UpdateCellValue_FromDeadZoneSvPoint(eventTable[deadZoneCol, event2Row], this._event2Cell);
                    // EV3の不感帯にSVを反映する
                    this.UpdateCellValue_FromDeadZoneSvPoint(eventTable[deadZoneCol, event3Row], this._event3Cell);
                    // EV4の不感帯にSVを反映する
                    this.UpdateCellValue_FromDeadZoneSvPoint(eventTable[deadZoneCol, event4Row], this._event4Cell);
                }
            };

            // A change of EV.1's event type recomputes only EV.1's dead band. The dead band's
            // validation and conversion both take this event type, so the dead band is refreshed
            // whenever the type changes.
            this._event1Cell.ValueChanged += (sender, e) =>
            {
                var s = sender as IConfigDataCell;
                if (s != null)
                {
                    // 不感帯を再計算する
                    this.UpdateCellValue_FromDeadZoneSvPoint(eventTable[deadZoneCol, event1Row], this._event1Cell);
                }

            };

            // Same refresh for EV.2, limited to its own dead band cell.
            this._event2Cell.ValueChanged += (sender, e) =>
            {
                var s = sender as IConfigDataCell;
                if (s != null)
                {
                    // 不感帯を再計算する
                    this.UpdateCellValue_FromDeadZoneSvPoint(eventTable[deadZoneCol, event2Row], this._event2Cell);
                }

            };
            // Same refresh for EV.3.
            this._event3Cell.ValueChanged += (sender, e) =>
            {
                var s = sender as IConfigDataCell;
                if (s != null)
                {
                    // 不感帯を再計算する
                    this.UpdateCellValue_FromDeadZoneSvPoint(eventTable[deadZoneCol, event3Row], this._event3Cell);
                }

            };

            // Same refresh for EV.4.
            this._event4Cell.ValueChanged += (sender, e) =>
            {
                var s = sender as IConfigDataCell;
                if (s != null)
                {
                    // 不感帯を再計算する
                    this.UpdateCellValue_FromDeadZoneSvPoint(eventTable[deadZoneCol, event4Row], this._event4Cell);
                }

            };
            #endregion
            // The returned table holds the cells. _event1Cell to _event4Cell and _eventEx1Cell to
            // _eventEx4Cell now point to the same instances, and another call to this method
            // replaces them.
            return eventTable;
        }

        #endregion


    }
}
