/*
 * Describes the DB600 controller to the configuration and recording framework: it supplies fixed
 * communication defaults, builds the tree of configuration tables, checks the model code of a
 * connected unit and prepares a print job. The constructor passes the model code to Initialize
 * before creating the parameter descriptors. GetData keeps the tables it builds in fields and
 * decides which branches to add from the option fields _programType, _adjustment2,
 * _commInterfaceType, _transmissionOutputType and _remoteInputType. ValidateModelBeforeComm opens
 * the port if needed, reads the model string and closes the port again. GetPrintDocument stores
 * the data set and wires up handlers that clear _writeList before and after each print run.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using NorroRio.Communication;
using NorroRio.ProjectARC.Configure;
using NorroRio.ProjectARC.Configure.ConfigDataSet;
using NorroRio.ProjectARC.Controls.ThreeStateTreeView;
using NorroRio.ProjectARC.DB6Series.Properties;
using NorroRio.ProjectARC.Extentions;
using NorroRio.ProjectARC.Recorder;
using NorroRio.ProjectARC.Recorder.Recording;


namespace NorroRio.ProjectARC.DB6Series
{
    public partial class DB600Device : IConfigure, IRecorder, IDevice
    {
        /// <summary>
        /// Measurement range cell read by IsDirectVoltage; while it is null that property reports
        /// false.
        /// </summary>
        private ConfigDataCell<RangeKind> _rangeCell;
        /// <summary>
        /// Control form cell read by IsSplitControl; while it is null that property reports false.
        /// </summary>
        private ConfigDataCell<ControlForm> _controlFormCell;

        /// <summary>
        /// Pattern tables are filled by GetData only when program operation is enabled, so they
        /// stay null otherwise; each pattern has a general table (Gen) and a step table.
        /// </summary>
        private ConfigDataProgramTable _pattern1GenTable;
        private ConfigDataProgramTable _pattern1Table;
        private ConfigDataProgramTable _pattern2GenTable;
        private ConfigDataProgramTable _pattern2Table;
        private ConfigDataProgramTable _pattern3GenTable;
        private ConfigDataProgramTable _pattern3Table;
        private ConfigDataProgramTable _pattern4GenTable;
        private ConfigDataProgramTable _pattern4Table;
        /// <summary>
        /// Parameter tables that GetData stores so the rest of the class can reach the same
        /// instances that are shown in the tree.
        /// </summary>
        private ConfigDataTable _runningParameterTable;
        private ConfigDataTable _groupParameterTable;
        private ConfigDataTable _eventParameterTable;
        private ConfigDataTable _remoteParameterTable;

        /// <summary>
        /// Option types tested by GetData to decide which optional tree branches the device offers.
        /// </summary>
        private AdjustmentOutputType _adjustment2;
        private CommInterfaceType _commInterfaceType;
        private RemoteInputType _remoteInputType;
        private TransmissionOutputType _transmissionOutputType;
        /// <summary>
        /// Data set handed to GetPrintDocument and kept for the print event handlers.
        /// </summary>
        private ConfigDataSet _dataSet;

        /// <summary>
        /// Parameter descriptors created once in the constructor and fixed afterwards.
        /// </summary>
        protected readonly ParameterInfo SvDecimalPlaceParam;
        protected readonly ParameterInfo PvDecimalPlaceParam;
        protected readonly ParameterInfo PvStatusParam;
        public readonly ParameterInfo SvParam;
        public readonly ParameterInfo PvParam;
        public readonly ParameterInfo MvParam;
        protected readonly AlarmParameterInfo Alarm1Param;
        protected readonly AlarmParameterInfo Alarm2Param;
        protected readonly AlarmParameterInfo Alarm3Param;
        protected readonly AlarmParameterInfo Alarm4Param;
        protected readonly AlarmStatusParameterInfo Alarm1StatusParam;
        protected readonly AlarmStatusParameterInfo Alarm2StatusParam;
        protected readonly AlarmStatusParameterInfo Alarm3StatusParam;
        protected readonly AlarmStatusParameterInfo Alarm4StatusParam;


        /// <summary>
        /// True only for the four DC voltage ranges DC5V, DC10V, DC100mV and DC20mV; any other
        /// range, or no range cell yet, gives false.
        /// </summary>
        private Boolean IsDirectVoltage
        {
            get
            {
                Boolean result = false;
                if (_rangeCell != null)
                {
                    if (_rangeCell.Value == RangeKind.DC5V || _rangeCell.Value == RangeKind.DC10V ||
                        _rangeCell.Value == RangeKind.DC100mV || _rangeCell.Value == RangeKind.DC20mV)
                    {
                        result = true;
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// True only when a control form cell exists and its value is Split.
        /// </summary>
        private Boolean IsSplitControl
        {
            get
            {
                Boolean result = false;
                if (_controlFormCell != null && _controlFormCell.Value == ControlForm.Split)
                {
                    result = true;
                }

                return result;
            }
        }



        /// <summary>
        /// Function set for cells that are both read and written, including multi-register writes.
        /// </summary>
        private readonly DeviceFunction[] AnalogReadWriteFunction = new[]
        {
            DeviceFunction.AnalogConfigRead, DeviceFunction.AnalogConfigWrite,
            DeviceFunction.MultiAnalogWrite
        };


        /// <summary>
        /// Function set for read-only cells.
        /// </summary>
        private readonly DeviceFunction[] AnalogReadFunction = new[] { DeviceFunction.AnalogConfigRead };

		/// <summary>
		/// Initialize runs first with the model code, so any state it sets is in place before the
		/// Create... methods build the parameter descriptors.
		/// </summary>
		public DB600Device(string modelCode) 
		{
			this.ModelCode = modelCode;
			this.Initialize(this.ModelCode);

			this.SvDecimalPlaceParam = CreateSvDecimalPlaceParam();
			this.PvDecimalPlaceParam = CreatePvDecimalPlaceParam();
			this.PvStatusParam = CreatePvStatusParam();

			this.Alarm1StatusParam = CreateAlarm1StatusParam();
			this.Alarm2StatusParam = CreateAlarm2StatusParam();
			this.Alarm3StatusParam = CreateAlarm3StatusParam();
			this.Alarm4StatusParam = CreateAlarm4StatusParam();

			this.Alarm1Param = CreateAlarm1Param();
			this.Alarm2Param = CreateAlarm2Param();
			this.Alarm3Param = CreateAlarm3Param();
			this.Alarm4Param = CreateAlarm4Param();

			this.SvParam = CreateSvParam();
			this.PvParam = CreatePvParam();
			this.MvParam = CreateMvParam();
		}

        public String ModelCode { get; private set; }

        public string DeviceName
        {
            get { return "DB600"; }
        }


        public DeviceType DeviceType
        {
            get { return DeviceType.Controller; }
        }

        public DeviceCommType SupportedCommunication
        {
            get { return DeviceCommType.Com; }
        }

        /// <summary>
        /// Defaults offered for a new connection: three retries, a 2000 timeout, no command
        /// interval or device delay, and a 1000 update cycle.
        /// </summary>
        public Int32 DefaultRetryCount
        {
            get { return 3; }
        }

        public Int32 DefaultTimeout
        {
            get { return 2000; }
        }

        public Int32 DefaultCommandInterval
        {
            get { return 0; }
        }

        public Int32 DefaultDeviceDelay
        {
            get { return 0; }
        }

        public Int32 DefaultUpdateCycle
        {
            get { return 1000; }
        }

        public Icon Icon
        {
            get { return SystemIcons.Application; }
        }

        public Boolean CanParameterConfig
        {
            get { return true; }
        }

        public Boolean HasWebSite
        {
            get { return false; }
        }

        public Boolean HasFTPServer
        {
            get { return false; }
        }

        /// <summary>
        /// Each call returns a new DB600Scan; ValidateModelBeforeComm uses it to learn which
        /// registers hold the model code.
        /// </summary>
        public IScanable CreateScanable()
        {
            return new DB600Scan();
        }

        public Boolean IsEnableConfigure
        {
            get { return true; }
        }

        /// <summary>
        /// Builds one root node named after the device and adds its children in display order:
        /// running info, execute, running, program (optional), group, event, input, control, then
        /// the optional output, communication, transmission, remote and external-signal branches,
        /// and finally system.
        /// </summary>
        public ConfigDataSet GetData()
        {
            ThreeTreeNode rootNode = new ThreeTreeNode(this.DeviceName);
            List<ThreeTreeNode> nodes = new List<ThreeTreeNode>();

            ThreeTreeNode tmpNode = new ThreeTreeNode(Resources.DB600Device_TreeNode_RunningInfomation);
            tmpNode.Item = this.GetRunningInfomationTable();
            rootNode.Nodes.Add(tmpNode);

            // The input node is created here but added to the root only after the event parameter
            // node, so it appears later in the tree.
            ThreeTreeNode inputNode = new ThreeTreeNode(Resources.DB600Device_TreeNode_InputParameter);
            inputNode.Item = this.GetInputParameterTable();
            ConfigDataTable communicationTable = this.GetCommunicationParameterTable(); // GetProgramTable が _functionCell を使うので先に作る

            ThreeTreeNode tmpNodeChild = new ThreeTreeNode(Resources.DB600Device_TreeNode_ExecuteParameter);
            this._executeParameterTable = this.GetExecuteParameterTable();
            tmpNodeChild.Item = this._executeParameterTable;
            rootNode.Nodes.Add(tmpNodeChild);
            

            tmpNodeChild = new ThreeTreeNode(Resources.DB600Device_TreeNode_RunningParameter);
            this._runningParameterTable = this.GetRunningParameterTable(); 
            tmpNodeChild.Item = this._runningParameterTable;
            rootNode.Nodes.Add(tmpNodeChild);

            // With program operation enabled, the four pattern step tables are built and flagged
            // as step tables before the general program table and the pattern groups that use
            // them.
            if (_programType == ProgramType.Enable)
            {
                ThreeTreeNode programSetting = new ThreeTreeNode(Resources.DB600Device_TreeNode_ProgramParameter);
                
                _pattern1Table = GetPattern1StepTable();
                _pattern1Table.isStepsTable = true;

                _pattern2Table = GetPattern2StepTable();
                _pattern2Table.isStepsTable = true;
                _pattern3Table = GetPattern3StepTable();
                _pattern3Table.isStepsTable = true;
                _pattern4Table = GetPattern4StepTable();
                _pattern4Table.isStepsTable = true;
                
                ThreeTreeNode generalNode = new ThreeTreeNode(Resources.DB600Device_TreeNode_General);
                generalNode.Item = this.GetProgramTable();


                // Each pattern group holds two children: its general table, which is stored in a
                // Gen field, and its step table built above.
                ThreeTreeNode pattern1Group = new ThreeTreeNode(
                    String.Format(Resources.DB600Device_TreeNode_PatternSettingFormat, 1));

                ThreeTreeNode patternGeneral = new ThreeTreeNode(Resources.DB600Device_TreeNode_General);
                this._pattern1GenTable = this.GetPattern1Table();
                patternGeneral.Item = this._pattern1GenTable;
                
                ThreeTreeNode patternNode = new ThreeTreeNode(Resources.DB600Device_TreeNode_StepSetting);
                patternNode.Item = this._pattern1Table;
                
                pattern1Group.Nodes.Add(patternGeneral);
                pattern1Group.Nodes.Add(patternNode);

                ThreeTreeNode pattern2Group = new ThreeTreeNode(
                    String.Format(Resources.DB600Device_TreeNode_PatternSettingFormat, 2));

                ThreeTreeNode pattern2General = new ThreeTreeNode(Resources.DB600Device_TreeNode_General);
                this._pattern2GenTable = this.GetPattern2Table();
                pattern2General.Item = this._pattern2GenTable;
                
                ThreeTreeNode patternNode2 = new ThreeTreeNode(Resources.DB600Device_TreeNode_StepSetting);
                patternNode2.Item = this._pattern2Table;
                pattern2Group.Nodes.Add(pattern2General);
                pattern2Group.Nodes.Add(patternNode2);

                ThreeTreeNode pattern3Group = new ThreeTreeNode(
                    String.Format(Resources.DB600Device_TreeNode_PatternSettingFormat, 3));

                ThreeTreeNode pattern3General = new ThreeTreeNode(Resources.DB600Device_TreeNode_General);
                this._pattern3GenTable = this.GetPattern3Table();
                pattern3General.Item = this._pattern3GenTable;
                
                ThreeTreeNode patternNode3 = new ThreeTreeNode(Resources.DB600Device_TreeNode_StepSetting);
                patternNode3.Item = this._pattern3Table;
                
                pattern3Group.Nodes.Add(pattern3General);
                pattern3Group.Nodes.Add(patternNode3);

                ThreeTreeNode pattern4Group = new ThreeTreeNode(
                    String.Format(Resources.DB600Device_TreeNode_PatternSettingFormat, 4));

                ThreeTreeNode pattern4General = new ThreeTreeNode(Resources.DB600Device_TreeNode_General);
                this._pattern4GenTable = this.GetPattern4Table();
                pattern4General.Item = this._pattern4GenTable;
                
                ThreeTreeNode patternNode4 = new ThreeTreeNode(Resources.DB600Device_TreeNode_StepSetting);
                patternNode4.Item = this._pattern4Table;
                
                pattern4Group.Nodes.Add(pattern4General);
                pattern4Group.Nodes.Add(patternNode4);

                programSetting.Nodes.Add(generalNode);
                programSetting.Nodes.Add(pattern1Group);
                programSetting.Nodes.Add(pattern2Group);
                programSetting.Nodes.Add(pattern3Group);
                programSetting.Nodes.Add(pattern4Group);

                rootNode.Nodes.Add(programSetting);
            }
            else
            {
                // Without program operation no program branch is added; instead the running mode
                // cell is built at reference 49521, and its condition lambda tests _programType
                // again each time it is evaluated.
                this._runningModeCell = new ConfigDataCell<RunningMode>(49521,
                                                                       AnalogReadWriteFunction,
                                                                       GetRunningModeEditor,
                                                                       r => (_programType == ProgramType.Enable),
                                                                       r => ReverseCommand(BitConverter.GetBytes(r.GetCode())),
                                                                       r => FindValue<RunningMode, Int16>(BitConverter.ToInt16(ReverseCommand(r), 0), conv => conv.GetCode()))
                {
                    // Fix is the starting value, and the selectable entries come from each
                    // RunningMode's display name.
                    DefaultValue = RunningMode.Fix,

                    DataMap = EnumExtentions.GetEnumDataMap<RunningMode>(c => c.GetDisplayName())
                };
               
            }

            tmpNode = new ThreeTreeNode(Resources.DB600Device_TreeNode_GroupParameter);
            this._groupParameterTable = this.GetGroupParameterTable();
            tmpNode.Item = this._groupParameterTable;
            rootNode.Nodes.Add(tmpNode);

            tmpNode = new ThreeTreeNode(Resources.DB600Device_TreeNode_EventParameter);
            this._eventParameterTable = this.GetEventParameterTable();
            tmpNode.Item = this._eventParameterTable;
            rootNode.Nodes.Add(tmpNode);

            rootNode.Nodes.Add(inputNode);

            tmpNode = new ThreeTreeNode(Resources.DB600Device_TreeNode_ControlParameter);
            tmpNode.Item = this.GetOutputParameterTable();
            rootNode.Nodes.Add(tmpNode);

            // The second output branch appears only when a second adjustment output is fitted.
            if (this._adjustment2 != AdjustmentOutputType.Non)
            {
                tmpNode = new ThreeTreeNode(Resources.DB600Device_TreeNode_SecondOutputParameter);
                tmpNode.Item = this.GetOutputParameterSecondTable();
                rootNode.Nodes.Add(tmpNode);
            }

            // The communication table was built earlier in every case, but it is shown only for
            // interface types other than Non, DI15 and EV59.
            if (this._commInterfaceType != CommInterfaceType.Non && this._commInterfaceType != CommInterfaceType.DI15
                && this._commInterfaceType != CommInterfaceType.EV59
                )
            {
                tmpNode = new ThreeTreeNode(Resources.DB600Device_TreeNode_CommunicationParameter);
                tmpNode.Item = communicationTable;
                rootNode.Nodes.Add(tmpNode);
            }

            // Transmission settings are left out both when there is no transmission output and
            // when it is Output2.
            if (this._transmissionOutputType != TransmissionOutputType.Non &&
                this._transmissionOutputType != TransmissionOutputType.Output2)
            {
                tmpNode = new ThreeTreeNode(Resources.DB600Device_TreeNode_TransmissionParameter);
                tmpNode.Item = this.GetTransmissionParameterTable();
                rootNode.Nodes.Add(tmpNode);
            }

            // The remote SV branch appears when either a remote input or a communication interface
            // is present, and only then is _remoteParameterTable assigned.
            if (this._remoteInputType.HasRemoteInput() || this._commInterfaceType.HasCommInterfase())
            {
                tmpNode = new ThreeTreeNode(Resources.DB600Device_TreeNode_RemoteSVInputParameter);
                this._remoteParameterTable = this.GetRemoteTable();
                tmpNode.Item = this._remoteParameterTable;
                rootNode.Nodes.Add(tmpNode);
            }

            // External signal settings appear for DI15 and the two Input5 serial interfaces, or
            // for any of the Input2 remote input variants.
            if (this._commInterfaceType == CommInterfaceType.DI15 || this._commInterfaceType == CommInterfaceType.Serial422_Input5 ||
                this._commInterfaceType == CommInterfaceType.Serial485_Input5 || this._remoteInputType == RemoteInputType.Input2 ||
                this._remoteInputType == RemoteInputType.Signal0_10V_Input2 || this._remoteInputType == RemoteInputType.Signal0_1V_Input2 ||
                this._remoteInputType == RemoteInputType.Signal4_20mA_Input2)
            {
                tmpNode = new ThreeTreeNode(Resources.DB600Device_TreeNode_ExternalSignalParameter);
                tmpNode.Item = this.GetExternalSignalTable();
                rootNode.Nodes.Add(tmpNode);
            }

            tmpNode = new ThreeTreeNode(Resources.DB600Device_TreeNode_SystemParameter);
            tmpNode.Item = this.GetMachineSetupTable();
            rootNode.Nodes.Add(tmpNode);

            nodes.Add(rootNode);

            ConfigDataSet dataSet = new ConfigDataSet(this.ModelCode,
                this.DeviceName, nodes);

            return dataSet;
        }

        /// <summary>
        /// Returns true when the connected unit's model code matches this instance's code in its
        /// first 12 characters and in the character at index 13; the character at index 12 is not
        /// compared.
        /// </summary>
        public Boolean ValidateModelBeforeComm(ICommunication com, Byte slaveAddress, out String model)
        {
            IScanable scanable = this.CreateScanable();
            Boolean result = false;
            // One command code per register, from the scan reference number through ReadCount
            // consecutive numbers, all carrying the scan command's data.
            IEnumerable<CommandCode> cmd = Enumerable.Range(scanable.ScanCommand.ReferenceNo, scanable.ReadCount).Select(
                r => new CommandCode(r, scanable.ScanCommand.Data));

            // Only the first frame produced by CommandBuilder is sent.
            Byte[] sendCommand = CommandBuilder.CreateCommand
                (slaveAddress, scanable.Function, cmd).FirstOrDefault();

            Byte[] recvCommand = new Byte[0];

            // Send the command
            try
            {
                // The port is opened if needed and always closed afterwards, even if it was
                // already open on entry; an exception from CommProcess still closes the port and
                // then propagates.
                if (!com.IsOpen)
                {
                    com.Open(true);
                }
                recvCommand = com.CommProcess(sendCommand, 9999);
            }
            finally
            {
                // Close the connection
                if (com.IsOpen)
                {
                    com.Close();
                }
            }
            // Get the model code
            model = String.Empty;
            // Each register carries two ASCII characters, read from offset 3 of the reply; with
            // ReadCount 8 that is 16 characters, so the reply must be at least 19 bytes long.
            var ASCIICount = 2 * scanable.ReadCount;
            if (recvCommand.Length >= 3 + ASCIICount)
            {
                model = Encoding.ASCII.GetString(recvCommand, 3, ASCIICount).Trim();
                // The string must keep its full length after Trim, so padding at either end fails
                // the check, and both codes need more than 13 characters; model keeps the trimmed
                // text even when the result is false.
                if (model.Length == ASCIICount && model.Length > 13 && this.ModelCode.Length > 13)
                {
                    String ownHead = this.ModelCode.Substring(0, 12);
                    String otherHead = model.Substring(0, 12);

                    // Index 13 is a single character treated here as the power voltage position of
                    // the code.
                    String ownPowerVoltage = this.ModelCode.Substring(13, 1);
                    String otherPowerVoltage = model.Substring(13, 1);
                    if (ownHead.Equals(otherHead) && ownPowerVoltage.Equals(otherPowerVoltage))
                    {
                        result = true;
                    }
                }
                

            }
            return result;
        }

        /// <summary>
        /// Margins are in hundredths of an inch; default margins of 100 on every side become 80
        /// left, 70 right, 50 top and 20 bottom.
        /// </summary>
        public PrintDocument GetPrintDocument(ConfigDataSet dataSet)
        {
            this._dataSet = dataSet;
            PrintDocument printDocument = new PrintDocument();

            Margins m = printDocument.DefaultPageSettings.Margins;
            printDocument.DefaultPageSettings.Margins = new Margins(m.Left - 20, m.Right - 30, m.Top / 2, m.Bottom / 5);

            // The handlers read shared fields, so this instance should print one document at a
            // time.
            printDocument.BeginPrint += DocumentItem_BeginPrint;
            printDocument.PrintPage += DocumentItem_PrintPage;
            printDocument.EndPrint += DocumentItem_EndPrint;
            
            return printDocument;
        }
        
        /// <summary>
        /// Clears every write flag so each print run starts with none set.
        /// </summary>
        private void DocumentItem_BeginPrint(Object sender, PrintEventArgs e)
        {
            for (Int32 j = 0; j < this._writeList.Count(); j++)
            {
                this._writeList[j] = false;
            }
        }

        /// <summary>
        /// Clears the flags again at the end so a later print run is not affected by this one.
        /// </summary>
        private void DocumentItem_EndPrint(Object sender, PrintEventArgs e)
        {
            for (Int32 j = 0; j < this._writeList.Count(); j++)
            {
                this._writeList[j] = false;
            }
        }

        /// <summary>
        /// Fixed set of 76 flags, cleared by the BeginPrint and EndPrint handlers.
        /// </summary>
        private Boolean[] _writeList = new Boolean[76];
    }
}
