/*
 * Maps each CommInterfaceType member to a one-character model code, to a localized display name
 * read from Resources, and to a flag telling whether the value has a serial link. All three
 * methods switch over the same seven members. Any other value, such as an integer cast to the
 * enum, throws InvalidEnumArgumentException, so a new member must be added to every switch. Only
 * the display name also depends on ModelSizeType.
 */
using System.ComponentModel;
using NorroRio.ProjectARC.DB6Series.Properties;

namespace NorroRio.ProjectARC.DB6Series
{
    /// <summary>
    /// Stateless extension methods for CommInterfaceType; they can be called in any order.
    /// </summary>
    public static class CommInterfaceTypeExtension
    {
        /// <summary>
        /// 型式コードを取得する
        /// </summary>
        /// <param name="type">
        /// 通信インターフェースの種類
        /// </param>
        /// <returns>
        /// 型式コード
        /// </returns>
        public static string GetCode( this CommInterfaceType type )
        {
            // Each member returns a distinct single character. Non returns the digit "0" and the
            // others return letters that do not follow member order, for example Serial485_Input5
            // gives "S" and Serial422_Output5 gives "B".
            switch ( type )
            {
                case CommInterfaceType.Non:
                    return "0";
                case CommInterfaceType.Serial422_Input5:
                    return "A";
                case CommInterfaceType.Serial485_Input5:
                    return "S";
                case CommInterfaceType.Serial422_Output5:
                    return "B";
                case CommInterfaceType.Serial485_Output5:
                    return "C";
                case CommInterfaceType.DI15:
                    return "D";
                case CommInterfaceType.EV59:
                    return "E";
                default:
                    // The exception records the parameter name, the raw integer and the enum type,
                    // so an undefined value such as (CommInterfaceType)99 is reported as 99.
                    throw new InvalidEnumArgumentException
                        ( "type", ( int ) type, type.GetType() );
            }
        }

        /// <summary>
        /// 表示名を取得する
        /// </summary>
        /// <param name="type">
        /// 通信インターフェースの種類
        /// </param>
        /// <returns>
        /// 表示名
        /// </returns>
        public static string GetDisplayName( this CommInterfaceType type, ModelSizeType size )
        {
            switch ( type )
            {
                case CommInterfaceType.Non:
                    return Resources.CommInterfaceType_None;
                case CommInterfaceType.Serial422_Input5:
                    return Resources.CommInterfaceType_RS422A_DI5;
                case CommInterfaceType.Serial485_Input5:
                    // Only this member looks at size: with ModelSizeType.Size_3 it returns the
                    // RS485_DI1 resource, and with any other size it returns RS485_DI5. Every
                    // other member ignores size.
                    if ( ModelSizeType.Size_3 == size )
                    {
                        return Resources.CommInterfaceType_RS485_DI1;
                    }
                    return Resources.CommInterfaceType_RS485_DI5;
                case CommInterfaceType.Serial422_Output5:
                    return Resources.CommInterfaceType_RS422A_EventOutput5;
                case CommInterfaceType.Serial485_Output5:
                    return Resources.CommInterfaceType_RS485_EventOutput5;
                case CommInterfaceType.DI15:
                    return Resources.CommInterfaceType_DI5;
                case CommInterfaceType.EV59:
                    return Resources.CommInterfaceType_EventOutput5;
                default:
                    throw new InvalidEnumArgumentException
                        ( "type", ( int ) type, type.GetType() );
            }
        }

        /// <summary>
        /// Returns true for the four Serial422 and Serial485 members and false for Non, DI15 and
        /// EV59. Undefined values throw rather than returning false.
        /// </summary>
        public static bool HasCommInterfase( this CommInterfaceType type )
        {
            switch ( type )
            {
                case CommInterfaceType.Non:
                case CommInterfaceType.DI15:
                case CommInterfaceType.EV59:
                    return false;
                case CommInterfaceType.Serial422_Input5:
                case CommInterfaceType.Serial485_Input5:
                case CommInterfaceType.Serial422_Output5:
                case CommInterfaceType.Serial485_Output5:
                    return true;
                default:
                    throw new InvalidEnumArgumentException
                        ( "type", ( int ) type, type.GetType() );
            }
        }
    }
}
