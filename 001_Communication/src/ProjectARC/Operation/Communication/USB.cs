/*
 * Drives a USB device through the CUSBD.DLL native library as an ICommunication transport. Open
 * finds the device whose ID, read with a vendor request, matches Address, opens a send pipe and a
 * receive pipe on it, and pins the receive buffer; Close, Dispose and failed setup steps in Open
 * release these through one teardown routine. Write encodes a command with the attached IProtocol
 * and sends it, Read takes one block from the receive pipe and validates and decodes it with the
 * same protocol, and CommProcess pairs the two with retries. Open must come before Write and Read,
 * since both use the pipe handles it sets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using NorroRio.Communication;
using NorroRio.Communication.Properties;
using NorroRio.Communication.Protocol;
using NorroRio.Log;

namespace NorroRio.ProjectARC.Operation.Communication
{
    public class USB : ICommunication
    {
        #region DLL methods

        #region CUSBD.DLL

        [DllImport("CUSBD.DLL")]
        private static extern IntPtr Cusbd_Open(uint usb_index);

        [DllImport("CUSBD.DLL")]
        private static extern void Cusbd_Close(IntPtr hUsb);

        [DllImport("CUSBD.DLL")]
        private static extern int Cusbd_Check(IntPtr hUsb);

        [DllImport("CUSBD.DLL")]
        private static extern bool Cusbd_ResetDevice(IntPtr hUsb);

        [DllImport("CUSBD.DLL")]
        private static extern IntPtr Cusbd_OpenPipe(IntPtr hUsb, byte pipe_num);

        [DllImport("CUSBD.DLL")]
        private static extern bool Cusbd_AbortPipe(IntPtr hPipe);

        [DllImport("CUSBD.DLL")]
        private static extern bool Cusbd_ResetPipe(IntPtr hPipe);

        [DllImport("CUSBD.DLL")]
        private static extern bool Cusbd_ReadFile(
            IntPtr hPipe, byte[] lpBuffer, UInt32 dwReadSize, ref UInt32 lpdwReadn, UInt32 dwTimeOut);

        [DllImport("CUSBD.DLL")]
        private static extern bool Cusbd_WriteFile(
            IntPtr hPipe, byte[] lpBuffer, UInt32 dwWriteSize, ref UInt32 lpdwWritten, UInt32 dwTimeOut);

        [DllImport("CUSBD.DLL")]
        private static extern bool Cusbd_VendorRequest(
            IntPtr handle, int dirIn,
            byte recipient, byte request,
            ushort value, ushort index,
            ushort length, byte[] data);

        #endregion

        #endregion

        #region Const Value

        /// <summary>
        /// Handle value -1 marks a port or pipe that is not open: native open calls count as failed
        /// when they return it, and every handle field starts at it and is set back to it on close.
        /// </summary>
        private const int INVALID_HANDLE_VALUE = -1;

        private readonly IntPtr INVALID_HANDLE = new IntPtr(INVALID_HANDLE_VALUE);

        private const Byte URB_FUNCTION_VENDOR_DEVICE = 0x17;
        private const Byte URB_FUNCTION_VENDOR_INTERFACE = 0x18;
        private const Byte URB_FUNCTION_VENDOR_ENDPOINT = 0x19;
        private const Byte URB_FUNCTION_VENDOR_OTHER = 0x20;

        #endregion

        #region Variable

        private IntPtr hUsbPort;
        private IntPtr hSendPipe;
        private IntPtr hReceivePipe;

        /// <summary>
        /// 256-byte buffer that each Read fills in a single native call; Open pins it and UsbClose
        /// unpins it.
        /// </summary>
        private byte[] _receiveBuffer = new byte[0x100];
        private GCHandle _hReceive;

        #endregion

        #region Constructor

        public USB()
        {
            // All three handles start invalid, so the first Open opens them instead of trying to
            // reset them.
            hUsbPort = INVALID_HANDLE;
            hSendPipe = INVALID_HANDLE;
            hReceivePipe = INVALID_HANDLE;
        }

        /// <summary>
        /// Address is the device ID that OpenPort compares against each device's reported ID;
        /// Timeout goes unchanged to every native read and write; RetryCount sets how many extra
        /// attempts CommProcess makes.
        /// </summary>
        public USB(IProtocol protocol, int address, uint timeout, int retryCount)
            : this()
        {
            this.Address = address;
            this.Timeout = timeout;
            this.RetryCount = retryCount;

            this.Protocol = protocol;
        }

        #endregion

        #region Properties

        public uint Timeout { get; set; }

        public int RetryCount { get; set; }

        public int Address { get; set; }

        public bool IsOpen
        {
            // Queries the native library on every access and is true only when Cusbd_Check returns
            // 0, so a check that throws reports the port as closed.
            get { return UsbCheck(hUsbPort); }
        }

        public CommunicateType Type
        {
            get { return CommunicateType.USB; }
        }

        public IProtocol Protocol { get; set; }

        #endregion

        #region ICommunicate members

        /// <summary>
        /// On the first call each handle is opened; on later calls a port or pipe that is already
        /// open is reset instead, and a failed reset closes everything before throwing. The port
        /// comes first because both pipes are opened from its handle, and the receive buffer is
        /// pinned last, only if it is not pinned already.
        /// </summary>
        public void Open(bool isRetry)
        {
            if (hUsbPort.Equals(INVALID_HANDLE))
            {
                hUsbPort = OpenPort(this.Address);
            }
            else if (!UsbReset(hUsbPort))
            {
                UsbClose();
                throw new Exception(Resources.Communication_FailedUSBConnect);
            }

            // Reached when OpenPort found no device whose ID equals Address, because it then
            // returns the invalid handle.
            if (hUsbPort.Equals(INVALID_HANDLE))
            {
                throw new Exception(Resources.Communication_FailedUSBConnect);
            }

            // Pipe 0 carries outgoing commands and pipe 1 carries replies.
            if (hSendPipe.Equals(INVALID_HANDLE))
            {
                hSendPipe = OpenPipe(hUsbPort, 0x00); // Send Port
            }
            else if (!ResetPipe(hSendPipe))
            {
                UsbClose();
                throw new Exception(Resources.Communication_FailedSendPortConnect);
            }

            if (hSendPipe.Equals(INVALID_HANDLE))
            {
                UsbClose();
                throw new Exception(Resources.Communication_FailedSendPortConnect);
            }

            if (hReceivePipe.Equals(INVALID_HANDLE))
            {
                hReceivePipe = OpenPipe(hUsbPort, 0x01); // Receive Port   
            }
            else if (!ResetPipe(hReceivePipe))
            {
                UsbClose();
                throw new Exception(Resources.Communication_FailedRecivePortConnect);
            }

            if (hReceivePipe.Equals(INVALID_HANDLE))
            {
                UsbClose();
                throw new Exception(Resources.Communication_FailedRecivePortConnect);
            }

            if (!_hReceive.IsAllocated)
            {
                _hReceive = GCHandle.Alloc(_receiveBuffer, GCHandleType.Pinned);
            }
        }

        public void Close()
        {
            UsbClose();
        }

        /// <summary>
        /// Sends the protocol-encoded command in one native write and fails unless the reported
        /// count equals the encoded length; for example, 8 encoded bytes must report 8 written.
        /// </summary>
        public void Write(byte[] command)
        {
            byte[] bytes = Protocol.Encode(command);

            TraceLog.DebugInfo(
                string.Format(Resources.USB_SendCommandFormat, BitConverter.ToString(bytes)));

            GCHandle _hToSend = GCHandle.Alloc(bytes, GCHandleType.Pinned);

            try
            {
                UInt32 lp = 0;

                if (!Cusbd_WriteFile(hSendPipe, bytes, (uint)bytes.Length, ref lp, Timeout))
                {
                    throw new Exception(Resources.Communication_FailedSendCommand);
                }

                if (bytes.Length != lp)
                {
                    throw new Exception(Resources.Communication_FailedSendCommand);
                }

                Thread.Sleep(100);

                // After the 100 ms pause a zero-length write goes to the same pipe, and a failure
                // here also throws.
                if (!Cusbd_WriteFile(hSendPipe, bytes, 0, ref lp, Timeout))
                {
                    throw new Exception(Resources.Communication_FailedSendCommand);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                _hToSend.Free();
            }
        }

        /// <summary>
        /// Makes exactly one native read of up to 256 bytes and keeps only the count reported, so
        /// 12 bytes read give a 12-byte array; the requested length is not passed to the native
        /// call. When the native read returns false the list stays empty, and that empty array
        /// still goes to the protocol.
        /// </summary>
        public byte[] Read(int length)
        {
            List<byte> receiveList = new List<byte>();

            try
            {
                UInt32 lpRead = 0;

                if (Cusbd_ReadFile(hReceivePipe, _receiveBuffer, (UInt32)_receiveBuffer.Length, ref lpRead, this.Timeout))
                {
                    if (lpRead > 0)
                    {
                        receiveList.AddRange(_receiveBuffer.Take((int)lpRead));
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            TraceLog.DebugInfo(
                string.Format(Resources.USB_ReceiveCommandFormat, BitConverter.ToString(receiveList.ToArray())));

            // Validation comes before decoding, so whatever the protocol raises for a bad frame
            // stops Read before Decode runs.
            Protocol.ValidateCommand(receiveList.ToArray());

            return Protocol.Decode(receiveList.ToArray());
        }

        /// <summary>
        /// Runs write then read up to RetryCount + 1 times: with RetryCount 2, passes 0, 1 and 2
        /// are made, and a CommErrorException on pass 2 is rethrown. Only CommErrorException leads
        /// to a retry; any other exception, including the plain exceptions Write throws on a failed
        /// send, ends the loop at once. The first successful pass breaks out, so the result holds
        /// one decoded reply, and a negative RetryCount makes no pass and returns an empty array.
        /// </summary>
        public byte[] CommProcess(byte[] command, int length)
        {
            List<byte> _xferBuffer = new List<byte>();

            for (int index = 0; index <= RetryCount; index++)
            {
                try
                {
                    Write(command);

                    _xferBuffer.AddRange(Read(length));
                }
                catch (CommErrorException ex)
                {
                    if (index < RetryCount)
                    {
                        continue;
                    }

                    throw ex;
                }

                break;
            }

            return _xferBuffer.ToArray();
        }

        #endregion

        #region IDispose members

        /// <summary>
        /// Uses the same teardown as Close; the teardown checks each handle first, so calling
        /// either more than once is harmless.
        /// </summary>
        public void Dispose()
        {
            UsbClose();
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Probes USB indexes 1 through 127, sending a 4-byte vendor device request to each index
        /// that opens and reading bytes 2 and 3 of the reply as a 16-bit ID. The first device whose
        /// ID equals usbId stays open and is returned, and every other opened handle is closed; if
        /// no index matches, the invalid handle comes back. A native exception is wrapped in the
        /// USB connect failure exception.
        /// </summary>
        private IntPtr OpenPort(int usbId)
        {
            IntPtr hUsb = INVALID_HANDLE;

            byte[] deviceDesc = new byte[0x04];

            try
            {
                for (uint index = 1; index <= 127; index++)
                {
                    hUsb = Cusbd_Open(index);

                    if (!hUsb.Equals(INVALID_HANDLE)
                        && Cusbd_VendorRequest(hUsb, 1, URB_FUNCTION_VENDOR_DEVICE, 1, 1, 1, 4, deviceDesc))
                    {
                        // If bytes 2 and 3 are 0x05 and 0x00, BitConverter on a little-endian
                        // machine gives 5, which matches an Address of 5.
                        int id = BitConverter.ToInt16(
                            deviceDesc.Skip(2).Take(2).ToArray(), 0);

                        if (usbId == id)
                        {
                            break;
                        }
                        else
                        {
                            Cusbd_Close(hUsb);
                            hUsb = INVALID_HANDLE;
                        }
                    }
                    else if (!hUsb.Equals(INVALID_HANDLE))
                    {
                        Cusbd_Close(hUsb);
                        hUsb = INVALID_HANDLE;
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw new Exception(Resources.Communication_FailedUSBConnect, ex);
            }

            return hUsb;
        }

        private bool UsbCheck(IntPtr hUsb)
        {
            int ret = int.MaxValue;

            try
            {
                ret = Cusbd_Check(hUsb);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return ret != 0 ? false : true;
        }

        /// <summary>
        /// Returns the native reset result; if the call throws, the message goes to the console and
        /// the initial true is returned, so Open carries on with the existing port.
        /// </summary>
        private bool UsbReset(IntPtr hUsb)
        {
            bool ret = true;

            try
            {
                ret = Cusbd_ResetDevice(hUsb);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return ret;
        }

        /// <summary>
        /// On a native exception the invalid handle is returned, and Open turns that into a send or
        /// receive port failure.
        /// </summary>
        private IntPtr OpenPipe(IntPtr hUsb, byte kind)
        {
            IntPtr hPipe = INVALID_HANDLE;

            try
            {
                hPipe = Cusbd_OpenPipe(hUsb, kind);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return hPipe;
        }

        /// <summary>
        /// Returns false if the native call throws, after writing the message to the console;
        /// UsbClose ignores the result and marks the pipe invalid anyway.
        /// </summary>
        private bool AbortPipe(IntPtr hPipe)
        {
            bool ret = false;

            try
            {
                ret = Cusbd_AbortPipe(hPipe);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return ret;
        }

        /// <summary>
        /// Open uses this to reuse a pipe that is already open; a false result makes Open close
        /// everything and throw.
        /// </summary>
        private bool ResetPipe(IntPtr hPipe)
        {
            bool ret = false;

            try
            {
                ret = Cusbd_ResetPipe(hPipe);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return ret;
        }

        /// <summary>
        /// Aborts both pipes before closing the port they were opened from, sets each handle back
        /// to invalid so the next Open starts fresh, then unpins the receive buffer. Each step
        /// checks its handle first, so repeated calls do nothing extra.
        /// </summary>
        private void UsbClose()
        {
            if (!hSendPipe.Equals(INVALID_HANDLE))
            {
                AbortPipe(hSendPipe);
                hSendPipe = INVALID_HANDLE;
            }

            if (!hReceivePipe.Equals(INVALID_HANDLE))
            {
                AbortPipe(hReceivePipe);
                hReceivePipe = INVALID_HANDLE;
            }

            if (!hUsbPort.Equals(INVALID_HANDLE))
            {
                Cusbd_Close(hUsbPort);
                hUsbPort = INVALID_HANDLE;
            }

            if (_hReceive.IsAllocated)
            {
                _hReceive.Free();
            }
        }

        #endregion
    }
}
