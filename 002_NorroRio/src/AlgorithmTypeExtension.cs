/*
 * Turns an AlgorithmType into a localized label read from Resources and into a short code for it.
 * Both methods handle only POSITION and VELOCITY. Any other value, such as (AlgorithmType)2, makes
 * them throw InvalidEnumArgumentException.
 */
using System.ComponentModel;
using NorroRio.ProjectARC.DB6Series.Properties;

namespace NorroRio.ProjectARC.DB6Series
{
    public static class AlgorithmTypeExtension
    {
        public static string GetDisplayName(this AlgorithmType type)
        {
            switch (type)
            {
                case AlgorithmType.POSITION:
                    return Resources.AlgorithmType_Position;
                case AlgorithmType.VELOCITY:
                    return Resources.AlgorithmType_Velocity;
                default:
                    throw new InvalidEnumArgumentException("type", (int)type, type.GetType());
            }
        }

        /// <summary>
        /// The codes are written per case, POSITION 0 and VELOCITY 1, so they stay the same if the
        /// enum members are reordered.
        /// </summary>
        public static short GetCode(this AlgorithmType type)
        {
            switch (type)
            {
                case AlgorithmType.POSITION:
                    return 0;
                case AlgorithmType.VELOCITY:
                    return 1;
                default:
                    throw new InvalidEnumArgumentException("type", (int)type, type.GetType());
            }
        }
    }
}
