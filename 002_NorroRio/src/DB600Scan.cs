/*
 * Checks whether a scan reply comes from a DB6-series device: it tests the reply length, pulls out
 * a fixed-width ASCII model code and lets the device factory decide whether that code is accepted.
 */
using System;
using System.Text;
using NorroRio.Communication;
using NorroRio.Log;

namespace NorroRio.ProjectARC.DB6Series
{
    /// <summary>
    /// デバイス情報
    /// </summary>
    public class DB600Scan : IScanable 
    {
        public DeviceFunction Function => DeviceFunction.AnalogConfigRead;

        public CommandCode ScanCommand => new CommandCode(49551, new byte[0]);

        /// <summary>
        /// 読み込み数（１デバイスにつき２Byteの読み込み数）
        /// </summary>
        public int ReadCount => 7;

        public bool ValidateScanReceive(byte[] receive, out string model)
        {
            var isValidate = false;
            var description = string.Empty;
            model = string.Empty;
            try
            {
                // Needs 3 leading bytes plus 2 per register read, so with ReadCount 7 the reply
                // must be at least 17 bytes, and bytes 3 to 16 hold the code.
                if (receive.Length >= 3 + 2 * this.ReadCount)
                {
                    var code = Encoding.ASCII.GetString(receive, 3, 2 * this.ReadCount).Trim();
                    if (code.Length == this.ReadCount * 2 && code.StartsWith("DB6"))
                    {
                        var factory = new DB6SeriesDeviceFactory();
                        // model keeps this text even when the factory then rejects it.
                        model = code;
                        isValidate = factory.ValidateCode(model, out description);
                    }
                }
            }
            catch (Exception ex)
            {
                TraceLog.TraceError(ex);
                isValidate = false;
            }
            return isValidate;
        }
    }
}
