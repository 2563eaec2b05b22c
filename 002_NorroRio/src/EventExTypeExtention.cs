/*
 * Turns an EventExType into a localized option label and a byte code. Both methods cover NON,
 * WAIT, KEEP and WAIT_KEEP, and throw InvalidEnumArgumentException for anything else.
 */
using System.ComponentModel;
using NorroRio.ProjectARC.DB6Series.Properties;

namespace NorroRio.ProjectARC.DB6Series
{
    public static class EventExTypeExtention
    {
        /// <summary>
        /// The labels come from the EventType_Option resources, one per member.
        /// </summary>
        public static string GetDisplayName(this EventExType type)
        {
            switch (type)
            {
                case EventExType.NON:
                    return Resources.EventType_Option_None;
                case EventExType.WAIT:
                    return Resources.EventType_Option_Wait;
                case EventExType.KEEP:
                    return Resources.EventType_Option_Keep;
                case EventExType.WAIT_KEEP:
                    return Resources.EventType_Option_WaitKeep;
                default:
                    throw new InvalidEnumArgumentException("type", (int)type, type.GetType());
            }
        }

        /// <summary>
        /// Returns a byte. Codes 0 to 3 equal the members' values but are set per case, so
        /// WAIT_KEEP stays 3 even if the enum order changes.
        /// </summary>
        public static byte GetCode(this EventExType type)
        {
            switch (type)
            {
                case EventExType.NON:
                    return 0;
                case EventExType.WAIT:
                    return 1;
                case EventExType.KEEP:
                    return 2;
                case EventExType.WAIT_KEEP:
                    return 3;
                default:
                    throw new InvalidEnumArgumentException("type", (int)type, type.GetType());
            }
        }
    }
}
