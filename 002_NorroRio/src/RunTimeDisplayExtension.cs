using System;
using System.ComponentModel;

using NorroRio.ProjectARC.DB6Series.Properties;

namespace NorroRio.ProjectARC.DB6Series
{
    public static class RunTimeDisplayExtension
    {
        public static string GetDisplayName(this RunTimeDisplay type)
        {
            switch (type)
            {
                case RunTimeDisplay.PASS_STEP:
                    return Resources.RunTimeDisplay_PassStep;

                case RunTimeDisplay.REMAIN_STEP:
                    return Resources.RunTimeDisplay_RemainStep;
                default:
                    // Reached by undefined values, such as those cast in GetValue.
                    throw new InvalidEnumArgumentException("type", (int)type, typeof(RunTimeDisplay));
            }
        }

        /// <summary>
        /// Lấy mã code theo kiểu dữ liệu kiểu byte
        /// Dùng cho việc gửi nhận dữ liệu giữa các thiết bị và giao diện phần mềm
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static byte GetCode(this RunTimeDisplay type)
        {
            switch (type)
            {
                case RunTimeDisplay.PASS_STEP: return 0;
                case RunTimeDisplay.REMAIN_STEP: return 1;
                default:
                    throw new InvalidEnumArgumentException("type", (int)type, typeof(RunTimeDisplay));
            }
        }

        /// <summary>
        /// Trả về RunTimeDisplay từ dữ liệu nguồn được truyền vào
        /// - Sử dụng dữ liệu gốc của mảng để lấy dữ liệu
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        public static RunTimeDisplay GetValue(byte[] command)
        {
            // Reads the first two bytes in machine byte order, so on little-endian hosts {1, 0}
            // gives 1; fewer than two bytes throws. The cast does not check the value, so an
            // undefined one only fails later in GetDisplayName or GetCode.
            return (RunTimeDisplay)BitConverter.ToInt16(command, 0);
        }
    }
}
