/*
 * Supplies the lists, labels and codes that let EventType values be offered, shown and encoded.
 * GetEventTypes walks every member and can drop the alarm group. IsStatusEvent separates the alarm
 * and timer members from the rest. GetDisplayName maps each member to a Resources string, and
 * GetCode maps it to a byte. The label and code switches cover all forty members and throw
 * InvalidEnumArgumentException for other values, while IsStatusEvent never throws.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using NorroRio.ProjectARC.DB6Series.Properties;

namespace NorroRio.ProjectARC.DB6Series
{
    /// <summary>
    /// A new EventType member needs a case in both GetDisplayName and GetCode, or those calls throw
    /// for it. It also needs a decision on whether GetEventTypes and IsStatusEvent should treat it
    /// as an alarm.
    /// </summary>
    public static class EventTypeExtention
    {
        /// <summary>
        /// Yields members lazily in ascending value order, as Enum.GetValues returns them. With
        /// hasAlarmType true, all 40 come out. With false, the 15 members valued 1 to 15 are
        /// skipped, leaving 25: NON, then CRUN (16) through CONST (39). The sequence is rebuilt
        /// each time it is enumerated.
        /// </summary>
        public static IEnumerable<EventType> GetEventTypes(bool hasAlarmType)
        {
            foreach (EventType type in Enum.GetValues(typeof(EventType)))
            {
                if (!hasAlarmType)
                {
                    // The continue in this switch moves on to the next foreach item, because a
                    // switch does not capture continue. Every other member, including NON, falls
                    // out of the switch to the yield below.
                    switch (type)
                    {
                        case EventType.PV_H:
                        case EventType.PV_L:
                        case EventType.DV_H:
                        case EventType.DV_L:
                        case EventType.ADV_H:
                        case EventType.ADV_L:
                        case EventType.SV_H:
                        case EventType.SV_L:
                        case EventType.MV_H:
                        case EventType.MV_L:
                        case EventType.CT_H:
                        case EventType.CT_L:
                        case EventType.TIMER1:
                        case EventType.TIMER2:
                        case EventType.FAIL:
                            continue;
                    }
                }
                // Runs for every member when hasAlarmType is true, and otherwise only for NON and
                // values 16 to 39.
                yield return type;
            }
        }

        /// <summary>
        /// Returns false only for the 14 limit-alarm and timer members, values 1 to 14. NON, FAIL
        /// (15), every state and step member, and any undefined value return true without an
        /// exception. FAIL counts as a status event here, although GetEventTypes skips it when
        /// hasAlarmType is false.
        /// </summary>
        public static bool IsStatusEvent(this EventType type)
        {
            switch (type)
            {
                case EventType.PV_H:
                case EventType.PV_L:
                case EventType.DV_H:
                case EventType.DV_L:
                case EventType.ADV_H:
                case EventType.ADV_L:
                case EventType.SV_H:
                case EventType.SV_L:
                case EventType.MV_H:
                case EventType.MV_L:
                case EventType.CT_H:
                case EventType.CT_L:
                case EventType.TIMER1:
                case EventType.TIMER2:
                    return false;
                default:
                    return true;
            }
        }

        /// <summary>
        /// Maps each member to a localized string from Resources. The twelve numbered step members
        /// share one format resource, which string.Format fills with the step number.
        /// </summary>
        public static string GetDisplayName(this EventType type)
        {
            switch (type)
            {
                case EventType.NON:
                    return Resources.EventType_None;
                case EventType.PV_H:
                    return Resources.EventType_PVUpper;
                case EventType.PV_L:
                    return Resources.EventType_PVLower;
                case EventType.DV_H:
                    return Resources.EventType_DVUpper;
                case EventType.DV_L:
                    return Resources.EventType_DVLower;
                case EventType.ADV_H:
                    return Resources.EventType_ADVUpper;
                case EventType.ADV_L:
                    return Resources.EventType_ADVLower;
                case EventType.SV_H:
                    return Resources.EventType_SVUpper;
                case EventType.SV_L:
                    return Resources.EventType_SVLower;
                case EventType.MV_H:
                    return Resources.EventType_MVUpper;
                case EventType.MV_L:
                    return Resources.EventType_MVLower;
                case EventType.CT_H:
                    return Resources.EventType_CTUpper;
                case EventType.CT_L:
                    return Resources.EventType_CTLower;
                case EventType.TIMER1:
                    return Resources.EventType_Timer1;
                case EventType.TIMER2:
                    return Resources.EventType_Timer2;
                case EventType.FAIL:
                    return Resources.EventType_Fail;
                case EventType.CRUN:
                    return Resources.EventType_ConstRun;
                case EventType.PRSTM:
                    return Resources.EventType_PresetOutState;
                case EventType.REM:
                    return Resources.EventType_RemoteInputState;
                case EventType.SVUP:
                    return Resources.EventType_SVUpState;
                case EventType.SVDW:
                    return Resources.EventType_SVDownState;
                // STEP (21) has its own fixed label, separate from the numbered STEP1 to STEP12
                // format.
                case EventType.STEP:
                    return Resources.EventType_ProgramOperationStepSwitch;
                // STEP1 passes 1 as the format argument. That argument, not the enum value 22, is
                // what appears, so each case must keep its own number.
                case EventType.STEP1:
                    return string.Format(Resources.EventType_ProgramOperationStepFormat, 1);
                case EventType.STEP2:
                    return string.Format(Resources.EventType_ProgramOperationStepFormat, 2);
                case EventType.STEP3:
                    return string.Format(Resources.EventType_ProgramOperationStepFormat, 3);
                case EventType.STEP4:
                    return string.Format(Resources.EventType_ProgramOperationStepFormat, 4);
                case EventType.STEP5:
                    return string.Format(Resources.EventType_ProgramOperationStepFormat, 5);
                case EventType.STEP6:
                    return string.Format(Resources.EventType_ProgramOperationStepFormat, 6);
                case EventType.STEP7:
                    return string.Format(Resources.EventType_ProgramOperationStepFormat, 7);
                case EventType.STEP8:
                    return string.Format(Resources.EventType_ProgramOperationStepFormat, 8);
                case EventType.STEP9:
                    return string.Format(Resources.EventType_ProgramOperationStepFormat, 9);
                case EventType.STEP10:
                    return string.Format(Resources.EventType_ProgramOperationStepFormat, 10);
                case EventType.STEP11:
                    return string.Format(Resources.EventType_ProgramOperationStepFormat, 11);
                case EventType.STEP12:
                    return string.Format(Resources.EventType_ProgramOperationStepFormat, 12);
                case EventType.PRUN:
                    return Resources.EventType_ProgramOperationRun;
                case EventType.STOP:
                    return Resources.EventType_ProgramOperationStop;
                case EventType.ADV:
                    return Resources.EventType_ProgramOperationAdvance;
                case EventType.RESET:
                    return Resources.EventType_ProgramOperationReset;
                case EventType.END:
                    return Resources.EventType_ProgramOperationEnd;
                case EventType.CONST:
                    return Resources.EventType_ProgramOperationSVConst;
                // Undefined values, for example (EventType)40, reach here and throw
                // InvalidEnumArgumentException naming the parameter type.
                default:
                    throw new InvalidEnumArgumentException("type", (int)type, type.GetType());
            }
        }

        /// <summary>
        /// Returns the byte code for each member. Every code equals the member's explicit value,
        /// from 0 for NON up to 39 for CONST, so all of them fit in a byte. The mapping is written
        /// per case and must be kept in step with EventType by hand.
        /// </summary>
        public static byte GetCode(this EventType type)
        {
            switch (type)
            {
                case EventType.NON:
                    return 0;
                case EventType.PV_H:
                    return 1;
                case EventType.PV_L:
                    return 2;
                case EventType.DV_H:
                    return 3;
                case EventType.DV_L:
                    return 4;
                case EventType.ADV_H:
                    return 5;
                case EventType.ADV_L:
                    return 6;
                case EventType.SV_H:
                    return 7;
                case EventType.SV_L:
                    return 8;
                case EventType.MV_H:
                    return 9;
                case EventType.MV_L:
                    return 10;
                case EventType.CT_H:
                    return 11;
                case EventType.CT_L:
                    return 12;
                case EventType.TIMER1:
                    return 13;
                case EventType.TIMER2:
                    return 14;
                case EventType.FAIL:
                    return 15;
                case EventType.CRUN:
                    return 16;
                case EventType.PRSTM:
                    return 17;
                case EventType.REM:
                    return 18;
                case EventType.SVUP:
                    return 19;
                case EventType.SVDW:
                    return 20;
                case EventType.STEP:
                    return 21;
                case EventType.STEP1:
                    return 22;
                case EventType.STEP2:
                    return 23;
                case EventType.STEP3:
                    return 24;
                case EventType.STEP4:
                    return 25;
                case EventType.STEP5:
                    return 26;
                case EventType.STEP6:
                    return 27;
                case EventType.STEP7:
                    return 28;
                case EventType.STEP8:
                    return 29;
                case EventType.STEP9:
                    return 30;
                case EventType.STEP10:
                    return 31;
                case EventType.STEP11:
                    return 32;
                case EventType.STEP12:
                    return 33;
                case EventType.PRUN:
                    return 34;
                case EventType.STOP:
                    return 35;
                case EventType.ADV:
                    return 36;
                case EventType.RESET:
                    return 37;
                case EventType.END:
                    return 38;
                case EventType.CONST:
                    return 39;
                // As in GetDisplayName, a value outside 0 to 39 throws here rather than being
                // narrowed into a byte.
                default:
                    throw new InvalidEnumArgumentException("type", (int)type, type.GetType());
            }
        }
    }
}
