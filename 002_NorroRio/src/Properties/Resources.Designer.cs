namespace NorroRio.ProjectARC.DB6Series.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("NorroRio.ProjectARC.DB6Series.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースに対し、
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string AdjustmentMode_OnOffPulse {
            get {
                return ResourceManager.GetString("AdjustmentMode_OnOffPulse", resourceCulture);
            }
        }
        
        internal static string AdjustmentMode_OnOffServoMinimal {
            get {
                return ResourceManager.GetString("AdjustmentMode_OnOffServoMinimal", resourceCulture);
            }
        }
        
        internal static string AdjustmentMode_OnOffServoStandard {
            get {
                return ResourceManager.GetString("AdjustmentMode_OnOffServoStandard", resourceCulture);
            }
        }
        
        internal static string AdjustmentMode_OutputCurrent {
            get {
                return ResourceManager.GetString("AdjustmentMode_OutputCurrent", resourceCulture);
            }
        }
        
        internal static string AdjustmentMode_OutputVoltage {
            get {
                return ResourceManager.GetString("AdjustmentMode_OutputVoltage", resourceCulture);
            }
        }
        
        internal static string AdjustmentMode_SSRPulse {
            get {
                return ResourceManager.GetString("AdjustmentMode_SSRPulse", resourceCulture);
            }
        }
        
        internal static string AdjustmentOutputType_Ampere {
            get {
                return ResourceManager.GetString("AdjustmentOutputType_Ampere", resourceCulture);
            }
        }
        
        internal static string AdjustmentOutputType_Bolt {
            get {
                return ResourceManager.GetString("AdjustmentOutputType_Bolt", resourceCulture);
            }
        }
        
        internal static string AdjustmentOutputType_None {
            get {
                return ResourceManager.GetString("AdjustmentOutputType_None", resourceCulture);
            }
        }
        
        internal static string AdjustmentOutputType_OnOffPulse {
            get {
                return ResourceManager.GetString("AdjustmentOutputType_OnOffPulse", resourceCulture);
            }
        }
        
        internal static string AdjustmentOutputType_OnOffServo {
            get {
                return ResourceManager.GetString("AdjustmentOutputType_OnOffServo", resourceCulture);
            }
        }
        
        internal static string AdjustmentOutputType_SSRPulse {
            get {
                return ResourceManager.GetString("AdjustmentOutputType_SSRPulse", resourceCulture);
            }
        }
        
        internal static string AlarmReleaseMode_Reset {
            get {
                return ResourceManager.GetString("AlarmReleaseMode_Reset", resourceCulture);
            }
        }
        
        internal static string AlgorithmType_Position {
            get {
                return ResourceManager.GetString("AlgorithmType_Position", resourceCulture);
            }
        }
        
        internal static string AlgorithmType_Velocity {
            get {
                return ResourceManager.GetString("AlgorithmType_Velocity", resourceCulture);
            }
        }
        
        internal static string AlgorithmType_ZRise {
            get {
                return ResourceManager.GetString("AlgorithmType_ZRise", resourceCulture);
            }
        }
        
        internal static string AlignmentType_Direct {
            get {
                return ResourceManager.GetString("AlignmentType_Direct", resourceCulture);
            }
        }
        
        internal static string AlignmentType_Reverse {
            get {
                return ResourceManager.GetString("AlignmentType_Reverse", resourceCulture);
            }
        }
        
        internal static string ATStart_Down {
            get {
                return ResourceManager.GetString("ATStart_Down", resourceCulture);
            }
        }
        
        internal static string ATStart_Up {
            get {
                return ResourceManager.GetString("ATStart_Up", resourceCulture);
            }
        }
        
        internal static string AutoTuningMode_End {
            get {
                return ResourceManager.GetString("AutoTuningMode_End", resourceCulture);
            }
        }
        
        internal static string AutoTuningMode_Start {
            get {
                return ResourceManager.GetString("AutoTuningMode_Start", resourceCulture);
            }
        }
        
        internal static string AutoTuningMode_Start2 {
            get {
                return ResourceManager.GetString("AutoTuningMode_Start2", resourceCulture);
            }
        }
        
        internal static string BaudrateType_Bps19200 {
            get {
                return ResourceManager.GetString("BaudrateType_Bps19200", resourceCulture);
            }
        }
        
        internal static string BaudrateType_Bps2400 {
            get {
                return ResourceManager.GetString("BaudrateType_Bps2400", resourceCulture);
            }
        }
        
        internal static string BaudrateType_Bps38400 {
            get {
                return ResourceManager.GetString("BaudrateType_Bps38400", resourceCulture);
            }
        }
        
        internal static string BaudrateType_Bps4800 {
            get {
                return ResourceManager.GetString("BaudrateType_Bps4800", resourceCulture);
            }
        }
        
        internal static string BaudrateType_Bps9600 {
            get {
                return ResourceManager.GetString("BaudrateType_Bps9600", resourceCulture);
            }
        }
        
        internal static string CalcResetType_Continuation {
            get {
                return ResourceManager.GetString("CalcResetType_Continuation", resourceCulture);
            }
        }
        
        internal static string CalcResetType_Reset {
            get {
                return ResourceManager.GetString("CalcResetType_Reset", resourceCulture);
            }
        }
        
        internal static string CharactorType_C_7E1 {
            get {
                return ResourceManager.GetString("CharactorType_C_7E1", resourceCulture);
            }
        }
        
        internal static string CharactorType_C_7E2 {
            get {
                return ResourceManager.GetString("CharactorType_C_7E2", resourceCulture);
            }
        }
        
        internal static string CharactorType_C_7O1 {
            get {
                return ResourceManager.GetString("CharactorType_C_7O1", resourceCulture);
            }
        }
        
        internal static string CharactorType_C_7O2 {
            get {
                return ResourceManager.GetString("CharactorType_C_7O2", resourceCulture);
            }
        }
        
        internal static string CharactorType_C_8E1 {
            get {
                return ResourceManager.GetString("CharactorType_C_8E1", resourceCulture);
            }
        }
        
        internal static string CharactorType_C_8E2 {
            get {
                return ResourceManager.GetString("CharactorType_C_8E2", resourceCulture);
            }
        }
        
        internal static string CharactorType_C_8N1 {
            get {
                return ResourceManager.GetString("CharactorType_C_8N1", resourceCulture);
            }
        }
        
        internal static string CharactorType_C_8N2 {
            get {
                return ResourceManager.GetString("CharactorType_C_8N2", resourceCulture);
            }
        }
        
        internal static string CharactorType_C_8O1 {
            get {
                return ResourceManager.GetString("CharactorType_C_8O1", resourceCulture);
            }
        }
        
        internal static string CharactorType_C_8O2 {
            get {
                return ResourceManager.GetString("CharactorType_C_8O2", resourceCulture);
            }
        }
        
        internal static string ColCaption_Value {
            get {
                return ResourceManager.GetString("ColCaption_Value", resourceCulture);
            }
        }
        
        internal static string CommDisplayMode_Disp {
            get {
                return ResourceManager.GetString("CommDisplayMode_Disp", resourceCulture);
            }
        }
        
        internal static string CommDisplayMode_None {
            get {
                return ResourceManager.GetString("CommDisplayMode_None", resourceCulture);
            }
        }
        
        internal static string CommInterfaceType_DI5 {
            get {
                return ResourceManager.GetString("CommInterfaceType_DI5", resourceCulture);
            }
        }
        
        internal static string CommInterfaceType_EventOutput5 {
            get {
                return ResourceManager.GetString("CommInterfaceType_EventOutput5", resourceCulture);
            }
        }
        
        internal static string CommInterfaceType_None {
            get {
                return ResourceManager.GetString("CommInterfaceType_None", resourceCulture);
            }
        }
        
        internal static string CommInterfaceType_RS232C {
            get {
                return ResourceManager.GetString("CommInterfaceType_RS232C", resourceCulture);
            }
        }
        
        internal static string CommInterfaceType_RS422A {
            get {
                return ResourceManager.GetString("CommInterfaceType_RS422A", resourceCulture);
            }
        }
        
        internal static string CommInterfaceType_RS422A_DI5 {
            get {
                return ResourceManager.GetString("CommInterfaceType_RS422A_DI5", resourceCulture);
            }
        }
        
        internal static string CommInterfaceType_RS422A_EventOutput5 {
            get {
                return ResourceManager.GetString("CommInterfaceType_RS422A_EventOutput5", resourceCulture);
            }
        }
        
        internal static string CommInterfaceType_RS485 {
            get {
                return ResourceManager.GetString("CommInterfaceType_RS485", resourceCulture);
            }
        }
        
        internal static string CommInterfaceType_RS485_DI1 {
            get {
                return ResourceManager.GetString("CommInterfaceType_RS485_DI1", resourceCulture);
            }
        }
        
        internal static string CommInterfaceType_RS485_DI5 {
            get {
                return ResourceManager.GetString("CommInterfaceType_RS485_DI5", resourceCulture);
            }
        }
        
        internal static string CommInterfaceType_RS485_EventOutput5 {
            get {
                return ResourceManager.GetString("CommInterfaceType_RS485_EventOutput5", resourceCulture);
            }
        }
        
        internal static string ControlAlgorithmType_PID {
            get {
                return ResourceManager.GetString("ControlAlgorithmType_PID", resourceCulture);
            }
        }
        
        internal static string ControlAlgorithmType_PID_Old {
            get {
                return ResourceManager.GetString("ControlAlgorithmType_PID_Old", resourceCulture);
            }
        }
        
        internal static string ControlAlgorithmType_Z_PID {
            get {
                return ResourceManager.GetString("ControlAlgorithmType_Z_PID", resourceCulture);
            }
        }
        
        internal static string ControlAlgorithmType_Z_PID_Old {
            get {
                return ResourceManager.GetString("ControlAlgorithmType_Z_PID_Old", resourceCulture);
            }
        }
        
        internal static string ControlForm_Pid {
            get {
                return ResourceManager.GetString("ControlForm_Pid", resourceCulture);
            }
        }
        
        internal static string ControlForm_Split {
            get {
                return ResourceManager.GetString("ControlForm_Split", resourceCulture);
            }
        }
        
        internal static string CtDisplay_Display {
            get {
                return ResourceManager.GetString("CtDisplay_Display", resourceCulture);
            }
        }
        
        internal static string CtDisplay_Non {
            get {
                return ResourceManager.GetString("CtDisplay_Non", resourceCulture);
            }
        }
        
        internal static string CycleType_Cycle100 {
            get {
                return ResourceManager.GetString("CycleType_Cycle100", resourceCulture);
            }
        }
        
        internal static string CycleType_Cycle1000 {
            get {
                return ResourceManager.GetString("CycleType_Cycle1000", resourceCulture);
            }
        }
        
        internal static string CycleType_Cycle200 {
            get {
                return ResourceManager.GetString("CycleType_Cycle200", resourceCulture);
            }
        }
        
        internal static string DB600Device_AlarmInfo_ADV_LowerAlarm {
            get {
                return ResourceManager.GetString("DB600Device_AlarmInfo_ADV_LowerAlarm", resourceCulture);
            }
        }
        
        internal static string DB600Device_AlarmInfo_ADV_UpperAlarm {
            get {
                return ResourceManager.GetString("DB600Device_AlarmInfo_ADV_UpperAlarm", resourceCulture);
            }
        }
        
        internal static string DB600Device_AlarmInfo_ConstOperation_RunReady {
            get {
                return ResourceManager.GetString("DB600Device_AlarmInfo_ConstOperation_RunReady", resourceCulture);
            }
        }
        
        internal static string DB600Device_AlarmInfo_CT_LowerAlarm {
            get {
                return ResourceManager.GetString("DB600Device_AlarmInfo_CT_LowerAlarm", resourceCulture);
            }
        }
        
        internal static string DB600Device_AlarmInfo_CT_UpperAlarm {
            get {
                return ResourceManager.GetString("DB600Device_AlarmInfo_CT_UpperAlarm", resourceCulture);
            }
        }
        
        internal static string DB600Device_AlarmInfo_DV_LowerAlarm {
            get {
                return ResourceManager.GetString("DB600Device_AlarmInfo_DV_LowerAlarm", resourceCulture);
            }
        }
        
        internal static string DB600Device_AlarmInfo_DV_UpperAlarm {
            get {
                return ResourceManager.GetString("DB600Device_AlarmInfo_DV_UpperAlarm", resourceCulture);
            }
        }
        
        internal static string DB600Device_AlarmInfo_FAIL {
            get {
                return ResourceManager.GetString("DB600Device_AlarmInfo_FAIL", resourceCulture);
            }
        }
        
        internal static string DB600Device_AlarmInfo_MV_LowerAlarm {
            get {
                return ResourceManager.GetString("DB600Device_AlarmInfo_MV_LowerAlarm", resourceCulture);
            }
        }
        
        internal static string DB600Device_AlarmInfo_MV_UpperAlarm {
            get {
                return ResourceManager.GetString("DB600Device_AlarmInfo_MV_UpperAlarm", resourceCulture);
            }
        }
        
        internal static string DB600Device_AlarmInfo_Option_Keep {
            get {
                return ResourceManager.GetString("DB600Device_AlarmInfo_Option_Keep", resourceCulture);
            }
        }
        
        internal static string DB600Device_AlarmInfo_Option_KeepPlus {
            get {
                return ResourceManager.GetString("DB600Device_AlarmInfo_Option_KeepPlus", resourceCulture);
            }
        }
        
        internal static string DB600Device_AlarmInfo_Option_Wait {
            get {
                return ResourceManager.GetString("DB600Device_AlarmInfo_Option_Wait", resourceCulture);
            }
        }
        
        internal static string DB600Device_AlarmInfo_Option_WaitKeep {
            get {
                return ResourceManager.GetString("DB600Device_AlarmInfo_Option_WaitKeep", resourceCulture);
            }
        }
        
        internal static string DB600Device_AlarmInfo_Option_WaitKeepPlus {
            get {
                return ResourceManager.GetString("DB600Device_AlarmInfo_Option_WaitKeepPlus", resourceCulture);
            }
        }
        
        internal static string DB600Device_AlarmInfo_Option_WaitPlus {
            get {
                return ResourceManager.GetString("DB600Device_AlarmInfo_Option_WaitPlus", resourceCulture);
            }
        }
        
        internal static string DB600Device_AlarmInfo_PresetOutState {
            get {
                return ResourceManager.GetString("DB600Device_AlarmInfo_PresetOutState", resourceCulture);
            }
        }
        
        internal static string DB600Device_AlarmInfo_ProgramOperation_Advance {
            get {
                return ResourceManager.GetString("DB600Device_AlarmInfo_ProgramOperation_Advance", resourceCulture);
            }
        }
        
        internal static string DB600Device_AlarmInfo_ProgramOperation_End {
            get {
                return ResourceManager.GetString("DB600Device_AlarmInfo_ProgramOperation_End", resourceCulture);
            }
        }
        
        internal static string DB600Device_AlarmInfo_ProgramOperation_Reset {
            get {
                return ResourceManager.GetString("DB600Device_AlarmInfo_ProgramOperation_Reset", resourceCulture);
            }
        }
        
        internal static string DB600Device_AlarmInfo_ProgramOperation_RunReady {
            get {
                return ResourceManager.GetString("DB600Device_AlarmInfo_ProgramOperation_RunReady", resourceCulture);
            }
        }
        
        internal static string DB600Device_AlarmInfo_ProgramOperation_Stop {
            get {
                return ResourceManager.GetString("DB600Device_AlarmInfo_ProgramOperation_Stop", resourceCulture);
            }
        }
        
        internal static string DB600Device_AlarmInfo_ProgramOperation_SVConst {
            get {
                return ResourceManager.GetString("DB600Device_AlarmInfo_ProgramOperation_SVConst", resourceCulture);
            }
        }
        
        internal static string DB600Device_AlarmInfo_ProgramOperationStepFormat {
            get {
                return ResourceManager.GetString("DB600Device_AlarmInfo_ProgramOperationStepFormat", resourceCulture);
            }
        }
        
        internal static string DB600Device_AlarmInfo_ProgramOperationStepSwitch {
            get {
                return ResourceManager.GetString("DB600Device_AlarmInfo_ProgramOperationStepSwitch", resourceCulture);
            }
        }
        
        internal static string DB600Device_AlarmInfo_PV_LowerAlarm {
            get {
                return ResourceManager.GetString("DB600Device_AlarmInfo_PV_LowerAlarm", resourceCulture);
            }
        }
        
        internal static string DB600Device_AlarmInfo_PV_UpperAlarm {
            get {
                return ResourceManager.GetString("DB600Device_AlarmInfo_PV_UpperAlarm", resourceCulture);
            }
        }
        
        internal static string DB600Device_AlarmInfo_RemoteInputState {
            get {
                return ResourceManager.GetString("DB600Device_AlarmInfo_RemoteInputState", resourceCulture);
            }
        }
        
        internal static string DB600Device_AlarmInfo_SV_LowerAlarm {
            get {
                return ResourceManager.GetString("DB600Device_AlarmInfo_SV_LowerAlarm", resourceCulture);
            }
        }
        
        internal static string DB600Device_AlarmInfo_SV_UpperAlarm {
            get {
                return ResourceManager.GetString("DB600Device_AlarmInfo_SV_UpperAlarm", resourceCulture);
            }
        }
        
        internal static string DB600Device_AlarmInfo_SVDownState {
            get {
                return ResourceManager.GetString("DB600Device_AlarmInfo_SVDownState", resourceCulture);
            }
        }
        
        internal static string DB600Device_AlarmInfo_SVUpState {
            get {
                return ResourceManager.GetString("DB600Device_AlarmInfo_SVUpState", resourceCulture);
            }
        }
        
        internal static string DB600Device_AlarmInfo_Timer1 {
            get {
                return ResourceManager.GetString("DB600Device_AlarmInfo_Timer1", resourceCulture);
            }
        }
        
        internal static string DB600Device_AlarmInfo_Timer2 {
            get {
                return ResourceManager.GetString("DB600Device_AlarmInfo_Timer2", resourceCulture);
            }
        }
        
        internal static string DB600Device_AlarmParameter_Column1 {
            get {
                return ResourceManager.GetString("DB600Device_AlarmParameter_Column1", resourceCulture);
            }
        }
        
        internal static string DB600Device_AlarmParameter_Column2 {
            get {
                return ResourceManager.GetString("DB600Device_AlarmParameter_Column2", resourceCulture);
            }
        }
        
        internal static string DB600Device_AlarmParameter_Column3 {
            get {
                return ResourceManager.GetString("DB600Device_AlarmParameter_Column3", resourceCulture);
            }
        }
        
        internal static string DB600Device_AlarmParameter_Column4 {
            get {
                return ResourceManager.GetString("DB600Device_AlarmParameter_Column4", resourceCulture);
            }
        }
        
        internal static string DB600Device_AlarmParameter_Column5 {
            get {
                return ResourceManager.GetString("DB600Device_AlarmParameter_Column5", resourceCulture);
            }
        }
        
        internal static string DB600Device_CommInputParameter_Column1 {
            get {
                return ResourceManager.GetString("DB600Device_CommInputParameter_Column1", resourceCulture);
            }
        }
        
        internal static string DB600Device_CommInputParameter_Column2 {
            get {
                return ResourceManager.GetString("DB600Device_CommInputParameter_Column2", resourceCulture);
            }
        }
        
        internal static string DB600Device_ControlParameter_Column1 {
            get {
                return ResourceManager.GetString("DB600Device_ControlParameter_Column1", resourceCulture);
            }
        }
        
        internal static string DB600Device_ControlParameter_Column2 {
            get {
                return ResourceManager.GetString("DB600Device_ControlParameter_Column2", resourceCulture);
            }
        }
        
        internal static string DB600Device_ControlParameterOutput_Column1 {
            get {
                return ResourceManager.GetString("DB600Device_ControlParameterOutput_Column1", resourceCulture);
            }
        }
        
        internal static string DB600Device_ControlParameterOutput_Column2 {
            get {
                return ResourceManager.GetString("DB600Device_ControlParameterOutput_Column2", resourceCulture);
            }
        }
        
        internal static string DB600Device_DeviceModelHeaderFormat {
            get {
                return ResourceManager.GetString("DB600Device_DeviceModelHeaderFormat", resourceCulture);
            }
        }
        
        internal static string DB600Device_DeviceNameHeaderFormat {
            get {
                return ResourceManager.GetString("DB600Device_DeviceNameHeaderFormat", resourceCulture);
            }
        }
        
        internal static string DB600Device_EightKindsParameter_Column1 {
            get {
                return ResourceManager.GetString("DB600Device_EightKindsParameter_Column1", resourceCulture);
            }
        }
        
        internal static string DB600Device_EightKindsParameter_Column2 {
            get {
                return ResourceManager.GetString("DB600Device_EightKindsParameter_Column2", resourceCulture);
            }
        }
        
        internal static string DB600Device_EightKindsParameter_Column3 {
            get {
                return ResourceManager.GetString("DB600Device_EightKindsParameter_Column3", resourceCulture);
            }
        }
        
        internal static string DB600Device_EightKindsParameter_Column4 {
            get {
                return ResourceManager.GetString("DB600Device_EightKindsParameter_Column4", resourceCulture);
            }
        }
        
        internal static string DB600Device_EightKindsParameter_Column5 {
            get {
                return ResourceManager.GetString("DB600Device_EightKindsParameter_Column5", resourceCulture);
            }
        }
        
        internal static string DB600Device_EightKindsParameter_Column6 {
            get {
                return ResourceManager.GetString("DB600Device_EightKindsParameter_Column6", resourceCulture);
            }
        }
        
        internal static string DB600Device_EightKindsParameter_Column7 {
            get {
                return ResourceManager.GetString("DB600Device_EightKindsParameter_Column7", resourceCulture);
            }
        }
        
        internal static string DB600Device_EightKindsParameter_Column8 {
            get {
                return ResourceManager.GetString("DB600Device_EightKindsParameter_Column8", resourceCulture);
            }
        }
        
        internal static string DB600Device_EightKindsParameter_Column9 {
            get {
                return ResourceManager.GetString("DB600Device_EightKindsParameter_Column9", resourceCulture);
            }
        }
        
        internal static string DB600Device_ExternalSignal_Column1 {
            get {
                return ResourceManager.GetString("DB600Device_ExternalSignal_Column1", resourceCulture);
            }
        }
        
        internal static string DB600Device_ExternalSignal_Column2 {
            get {
                return ResourceManager.GetString("DB600Device_ExternalSignal_Column2", resourceCulture);
            }
        }
        
        internal static string DB600Device_Feedback_Column1 {
            get {
                return ResourceManager.GetString("DB600Device_Feedback_Column1", resourceCulture);
            }
        }
        
        internal static string DB600Device_Feedback_Column2 {
            get {
                return ResourceManager.GetString("DB600Device_Feedback_Column2", resourceCulture);
            }
        }
        
        internal static string DB600Device_HeaderPrintAdjustmentCount {
            get {
                return ResourceManager.GetString("DB600Device_HeaderPrintAdjustmentCount", resourceCulture);
            }
        }
        
        internal static string DB600Device_InputParameter_Column1 {
            get {
                return ResourceManager.GetString("DB600Device_InputParameter_Column1", resourceCulture);
            }
        }
        
        internal static string DB600Device_InputParameter_Column2 {
            get {
                return ResourceManager.GetString("DB600Device_InputParameter_Column2", resourceCulture);
            }
        }
        
        internal static string DB600Device_MachineSetup_Column1 {
            get {
                return ResourceManager.GetString("DB600Device_MachineSetup_Column1", resourceCulture);
            }
        }
        
        internal static string DB600Device_MachineSetup_Column2 {
            get {
                return ResourceManager.GetString("DB600Device_MachineSetup_Column2", resourceCulture);
            }
        }
        
        internal static string DB600Device_NotDeclaredValue {
            get {
                return ResourceManager.GetString("DB600Device_NotDeclaredValue", resourceCulture);
            }
        }
        
        internal static string DB600Device_OperationLock_Column1 {
            get {
                return ResourceManager.GetString("DB600Device_OperationLock_Column1", resourceCulture);
            }
        }
        
        internal static string DB600Device_OperationLock_Column2 {
            get {
                return ResourceManager.GetString("DB600Device_OperationLock_Column2", resourceCulture);
            }
        }
        
        internal static string DB600Device_OrerationFontSize {
            get {
                return ResourceManager.GetString("DB600Device_OrerationFontSize", resourceCulture);
            }
        }
        
        internal static string DB600Device_OutputParameter_Column1 {
            get {
                return ResourceManager.GetString("DB600Device_OutputParameter_Column1", resourceCulture);
            }
        }
        
        internal static string DB600Device_OutputParameter_Column2 {
            get {
                return ResourceManager.GetString("DB600Device_OutputParameter_Column2", resourceCulture);
            }
        }
        
        internal static string DB600Device_OutputParameterSecond_Column1 {
            get {
                return ResourceManager.GetString("DB600Device_OutputParameterSecond_Column1", resourceCulture);
            }
        }
        
        internal static string DB600Device_OutputParameterSecond_Column2 {
            get {
                return ResourceManager.GetString("DB600Device_OutputParameterSecond_Column2", resourceCulture);
            }
        }
        
        internal static string DB600Device_ParameterInfo_Alarm1 {
            get {
                return ResourceManager.GetString("DB600Device_ParameterInfo_Alarm1", resourceCulture);
            }
        }
        
        internal static string DB600Device_ParameterInfo_Alarm2 {
            get {
                return ResourceManager.GetString("DB600Device_ParameterInfo_Alarm2", resourceCulture);
            }
        }
        
        internal static string DB600Device_ParameterInfo_Alarm3 {
            get {
                return ResourceManager.GetString("DB600Device_ParameterInfo_Alarm3", resourceCulture);
            }
        }
        
        internal static string DB600Device_ParameterInfo_Alarm4 {
            get {
                return ResourceManager.GetString("DB600Device_ParameterInfo_Alarm4", resourceCulture);
            }
        }
        
        internal static string DB600Device_ParameterInfo_AlarmForm1 {
            get {
                return ResourceManager.GetString("DB600Device_ParameterInfo_AlarmForm1", resourceCulture);
            }
        }
        
        internal static string DB600Device_ParameterInfo_AlarmForm2 {
            get {
                return ResourceManager.GetString("DB600Device_ParameterInfo_AlarmForm2", resourceCulture);
            }
        }
        
        internal static string DB600Device_ParameterInfo_AlarmForm3 {
            get {
                return ResourceManager.GetString("DB600Device_ParameterInfo_AlarmForm3", resourceCulture);
            }
        }
        
        internal static string DB600Device_ParameterInfo_AlarmForm4 {
            get {
                return ResourceManager.GetString("DB600Device_ParameterInfo_AlarmForm4", resourceCulture);
            }
        }
        
        internal static string DB600Device_ParameterInfo_PVDecimalPlace {
            get {
                return ResourceManager.GetString("DB600Device_ParameterInfo_PVDecimalPlace", resourceCulture);
            }
        }
        
        internal static string DB600Device_ParameterInfo_PVStatus {
            get {
                return ResourceManager.GetString("DB600Device_ParameterInfo_PVStatus", resourceCulture);
            }
        }
        
        internal static string DB600Device_ParameterInfo_SVDecimalPlace {
            get {
                return ResourceManager.GetString("DB600Device_ParameterInfo_SVDecimalPlace", resourceCulture);
            }
        }
        
        internal static string DB600Device_Pattern1_Column1 {
            get {
                return ResourceManager.GetString("DB600Device_Pattern1_Column1", resourceCulture);
            }
        }
        
        internal static string DB600Device_Pattern1_Column2 {
            get {
                return ResourceManager.GetString("DB600Device_Pattern1_Column2", resourceCulture);
            }
        }
        
        internal static string DB600Device_Pattern1Step_Column1 {
            get {
                return ResourceManager.GetString("DB600Device_Pattern1Step_Column1", resourceCulture);
            }
        }
        
        internal static string DB600Device_Pattern2_Column1 {
            get {
                return ResourceManager.GetString("DB600Device_Pattern2_Column1", resourceCulture);
            }
        }
        
        internal static string DB600Device_Pattern2_Column2 {
            get {
                return ResourceManager.GetString("DB600Device_Pattern2_Column2", resourceCulture);
            }
        }
        
        internal static string DB600Device_Pattern2Step_Column1 {
            get {
                return ResourceManager.GetString("DB600Device_Pattern2Step_Column1", resourceCulture);
            }
        }
        
        internal static string DB600Device_Pattern3_Column1 {
            get {
                return ResourceManager.GetString("DB600Device_Pattern3_Column1", resourceCulture);
            }
        }
        
        internal static string DB600Device_Pattern3_Column2 {
            get {
                return ResourceManager.GetString("DB600Device_Pattern3_Column2", resourceCulture);
            }
        }
        
        internal static string DB600Device_Pattern3Step_Column1 {
            get {
                return ResourceManager.GetString("DB600Device_Pattern3Step_Column1", resourceCulture);
            }
        }
        
        internal static string DB600Device_Pattern4_Column1 {
            get {
                return ResourceManager.GetString("DB600Device_Pattern4_Column1", resourceCulture);
            }
        }
        
        internal static string DB600Device_Pattern4_Column2 {
            get {
                return ResourceManager.GetString("DB600Device_Pattern4_Column2", resourceCulture);
            }
        }
        
        internal static string DB600Device_Pattern4Step_Column1 {
            get {
                return ResourceManager.GetString("DB600Device_Pattern4Step_Column1", resourceCulture);
            }
        }
        
        internal static string DB600Device_Print_ColumnHeader1Name {
            get {
                return ResourceManager.GetString("DB600Device_Print_ColumnHeader1Name", resourceCulture);
            }
        }
        
        internal static string DB600Device_Print_ColumnHeader2Name {
            get {
                return ResourceManager.GetString("DB600Device_Print_ColumnHeader2Name", resourceCulture);
            }
        }
        
        internal static string DB600Device_Print_ColumnHeader3Name {
            get {
                return ResourceManager.GetString("DB600Device_Print_ColumnHeader3Name", resourceCulture);
            }
        }
        
        internal static string DB600Device_Print_JoinFormat_1 {
            get {
                return ResourceManager.GetString("DB600Device_Print_JoinFormat_1", resourceCulture);
            }
        }
        
        internal static string DB600Device_Print_JoinFormat_10 {
            get {
                return ResourceManager.GetString("DB600Device_Print_JoinFormat_10", resourceCulture);
            }
        }
        
        internal static string DB600Device_Print_JoinFormat_2 {
            get {
                return ResourceManager.GetString("DB600Device_Print_JoinFormat_2", resourceCulture);
            }
        }
        
        internal static string DB600Device_Print_JoinFormat_3 {
            get {
                return ResourceManager.GetString("DB600Device_Print_JoinFormat_3", resourceCulture);
            }
        }
        
        internal static string DB600Device_Print_JoinFormat_4 {
            get {
                return ResourceManager.GetString("DB600Device_Print_JoinFormat_4", resourceCulture);
            }
        }
        
        internal static string DB600Device_Print_JoinFormat_5 {
            get {
                return ResourceManager.GetString("DB600Device_Print_JoinFormat_5", resourceCulture);
            }
        }
        
        internal static string DB600Device_Print_JoinFormat_6 {
            get {
                return ResourceManager.GetString("DB600Device_Print_JoinFormat_6", resourceCulture);
            }
        }
        
        internal static string DB600Device_Print_JoinFormat_7 {
            get {
                return ResourceManager.GetString("DB600Device_Print_JoinFormat_7", resourceCulture);
            }
        }
        
        internal static string DB600Device_Print_JoinFormat_8 {
            get {
                return ResourceManager.GetString("DB600Device_Print_JoinFormat_8", resourceCulture);
            }
        }
        
        internal static string DB600Device_Print_JoinFormat_9 {
            get {
                return ResourceManager.GetString("DB600Device_Print_JoinFormat_9", resourceCulture);
            }
        }
        
        internal static string DB600Device_Print_KeyText_1 {
            get {
                return ResourceManager.GetString("DB600Device_Print_KeyText_1", resourceCulture);
            }
        }
        
        internal static string DB600Device_Print_RemarksMessage {
            get {
                return ResourceManager.GetString("DB600Device_Print_RemarksMessage", resourceCulture);
            }
        }
        
        internal static string DB600Device_Print_ReplaceText_1 {
            get {
                return ResourceManager.GetString("DB600Device_Print_ReplaceText_1", resourceCulture);
            }
        }
        
        internal static string DB600Device_Print_ReplaceText_2 {
            get {
                return ResourceManager.GetString("DB600Device_Print_ReplaceText_2", resourceCulture);
            }
        }
        
        internal static string DB600Device_Print_RowHeader1Name {
            get {
                return ResourceManager.GetString("DB600Device_Print_RowHeader1Name", resourceCulture);
            }
        }
        
        internal static string DB600Device_Print_SeparationText {
            get {
                return ResourceManager.GetString("DB600Device_Print_SeparationText", resourceCulture);
            }
        }
        
        internal static string DB600Device_PrintFontSize {
            get {
                return ResourceManager.GetString("DB600Device_PrintFontSize", resourceCulture);
            }
        }
        
        internal static string DB600Device_Program_Column1 {
            get {
                return ResourceManager.GetString("DB600Device_Program_Column1", resourceCulture);
            }
        }
        
        internal static string DB600Device_Program_Column2 {
            get {
                return ResourceManager.GetString("DB600Device_Program_Column2", resourceCulture);
            }
        }
        
        internal static string DB600Device_Remote_Column1 {
            get {
                return ResourceManager.GetString("DB600Device_Remote_Column1", resourceCulture);
            }
        }
        
        internal static string DB600Device_Remote_Column2 {
            get {
                return ResourceManager.GetString("DB600Device_Remote_Column2", resourceCulture);
            }
        }
        
        internal static string DB600Device_RowCaption_AlarmReset {
            get {
                return ResourceManager.GetString("DB600Device_RowCaption_AlarmReset", resourceCulture);
            }
        }
        
        internal static string DB600Device_RowCaption_Baudrate {
            get {
                return ResourceManager.GetString("DB600Device_RowCaption_Baudrate", resourceCulture);
            }
        }
        
        internal static string DB600Device_RowCaption_CalcReset {
            get {
                return ResourceManager.GetString("DB600Device_RowCaption_CalcReset", resourceCulture);
            }
        }
        
        internal static string DB600Device_RowCaption_Cascade_Bias {
            get {
                return ResourceManager.GetString("DB600Device_RowCaption_Cascade_Bias", resourceCulture);
            }
        }
        
        internal static string DB600Device_RowCaption_Cascade_Ratio {
            get {
                return ResourceManager.GetString("DB600Device_RowCaption_Cascade_Ratio", resourceCulture);
            }
        }
        
        internal static string DB600Device_RowCaption_Charactor {
            get {
                return ResourceManager.GetString("DB600Device_RowCaption_Charactor", resourceCulture);
            }
        }
        
        internal static string DB600Device_RowCaption_ConstOperationPIDNumber {
            get {
                return ResourceManager.GetString("DB600Device_RowCaption_ConstOperationPIDNumber", resourceCulture);
            }
        }
        
        internal static string DB600Device_RowCaption_DCommDisplay {
            get {
                return ResourceManager.GetString("DB600Device_RowCaption_DCommDisplay", resourceCulture);
            }
        }
        
        internal static string DB600Device_RowCaption_DigitalTransmissionType {
            get {
                return ResourceManager.GetString("DB600Device_RowCaption_DigitalTransmissionType", resourceCulture);
            }
        }
        
        internal static string DB600Device_RowCaption_DINumberFormat {
            get {
                return ResourceManager.GetString("DB600Device_RowCaption_DINumberFormat", resourceCulture);
            }
        }
        
        internal static string DB600Device_RowCaption_DTransmissionCycle {
            get {
                return ResourceManager.GetString("DB600Device_RowCaption_DTransmissionCycle", resourceCulture);
            }
        }
        
        internal static string DB600Device_RowCaption_DTransmissionKind {
            get {
                return ResourceManager.GetString("DB600Device_RowCaption_DTransmissionKind", resourceCulture);
            }
        }
        
        internal static string DB600Device_RowCaption_EndOutput {
            get {
                return ResourceManager.GetString("DB600Device_RowCaption_EndOutput", resourceCulture);
            }
        }
        
        internal static string DB600Device_RowCaption_EndOutput2 {
            get {
                return ResourceManager.GetString("DB600Device_RowCaption_EndOutput2", resourceCulture);
            }
        }
        
        internal static string DB600Device_RowCaption_EventDeadBand {
            get {
                return ResourceManager.GetString("DB600Device_RowCaption_EventDeadBand", resourceCulture);
            }
        }
        
        internal static string DB600Device_RowCaption_EventExtension {
            get {
                return ResourceManager.GetString("DB600Device_RowCaption_EventExtension", resourceCulture);
            }
        }
        
        internal static string DB600Device_RowCaption_EventFormat {
            get {
                return ResourceManager.GetString("DB600Device_RowCaption_EventFormat", resourceCulture);
            }
        }
        
        internal static string DB600Device_RowCaption_EventMode {
            get {
                return ResourceManager.GetString("DB600Device_RowCaption_EventMode", resourceCulture);
            }
        }
        
        internal static string DB600Device_RowCaption_EventOutputPhase {
            get {
                return ResourceManager.GetString("DB600Device_RowCaption_EventOutputPhase", resourceCulture);
            }
        }
        
        internal static string DB600Device_RowCaption_Execution8ParameterNumber {
            get {
                return ResourceManager.GetString("DB600Device_RowCaption_Execution8ParameterNumber", resourceCulture);
            }
        }
        
        internal static string DB600Device_RowCaption_ExecutionPatternNumber {
            get {
                return ResourceManager.GetString("DB600Device_RowCaption_ExecutionPatternNumber", resourceCulture);
            }
        }
        
        internal static string DB600Device_RowCaption_FeedForwardControlSwitch {
            get {
                return ResourceManager.GetString("DB600Device_RowCaption_FeedForwardControlSwitch", resourceCulture);
            }
        }
        
        internal static string DB600Device_RowCaption_Function {
            get {
                return ResourceManager.GetString("DB600Device_RowCaption_Function", resourceCulture);
            }
        }
        
        internal static string DB600Device_RowCaption_InputType {
            get {
                return ResourceManager.GetString("DB600Device_RowCaption_InputType", resourceCulture);
            }
        }
        
        internal static string DB600Device_RowCaption_KeyLock {
            get {
                return ResourceManager.GetString("DB600Device_RowCaption_KeyLock", resourceCulture);
            }
        }
        
        internal static string DB600Device_RowCaption_LinkedPattern {
            get {
                return ResourceManager.GetString("DB600Device_RowCaption_LinkedPattern", resourceCulture);
            }
        }
        
        internal static string DB600Device_RowCaption_MultiOutputSwitch {
            get {
                return ResourceManager.GetString("DB600Device_RowCaption_MultiOutputSwitch", resourceCulture);
            }
        }
        
        internal static string DB600Device_RowCaption_Number {
            get {
                return ResourceManager.GetString("DB600Device_RowCaption_Number", resourceCulture);
            }
        }
        
        internal static string DB600Device_RowCaption_ParameterStorage {
            get {
                return ResourceManager.GetString("DB600Device_RowCaption_ParameterStorage", resourceCulture);
            }
        }
        
        internal static string DB600Device_RowCaption_PatternClear {
            get {
                return ResourceManager.GetString("DB600Device_RowCaption_PatternClear", resourceCulture);
            }
        }
        
        internal static string DB600Device_RowCaption_PatternCopyDestination {
            get {
                return ResourceManager.GetString("DB600Device_RowCaption_PatternCopyDestination", resourceCulture);
            }
        }
        
        internal static string DB600Device_RowCaption_PatternCopySource {
            get {
                return ResourceManager.GetString("DB600Device_RowCaption_PatternCopySource", resourceCulture);
            }
        }
        
        internal static string DB600Device_RowCaption_PatternFormat {
            get {
                return ResourceManager.GetString("DB600Device_RowCaption_PatternFormat", resourceCulture);
            }
        }
        
        internal static string DB600Device_RowCaption_PatternRepeat {
            get {
                return ResourceManager.GetString("DB600Device_RowCaption_PatternRepeat", resourceCulture);
            }
        }
        
        internal static string DB600Device_RowCaption_PatternResetSV {
            get {
                return ResourceManager.GetString("DB600Device_RowCaption_PatternResetSV", resourceCulture);
            }
        }
        
        internal static string DB600Device_RowCaption_PIDDeadBand_OutputDeadBand {
            get {
                return ResourceManager.GetString("DB600Device_RowCaption_PIDDeadBand_OutputDeadBand", resourceCulture);
            }
        }
        
        internal static string DB600Device_RowCaption_PortSwitch {
            get {
                return ResourceManager.GetString("DB600Device_RowCaption_PortSwitch", resourceCulture);
            }
        }
        
        internal static string DB600Device_RowCaption_PowerOnAction {
            get {
                return ResourceManager.GetString("DB600Device_RowCaption_PowerOnAction", resourceCulture);
            }
        }
        
        internal static string DB600Device_RowCaption_ProgramConstOperation {
            get {
                return ResourceManager.GetString("DB600Device_RowCaption_ProgramConstOperation", resourceCulture);
            }
        }
        
        internal static string DB600Device_RowCaption_ProgramDrive {
            get {
                return ResourceManager.GetString("DB600Device_RowCaption_ProgramDrive", resourceCulture);
            }
        }
        
        internal static string DB600Device_RowCaption_Protocol {
            get {
                return ResourceManager.GetString("DB600Device_RowCaption_Protocol", resourceCulture);
            }
        }
        
        internal static string DB600Device_RowCaption_PVErrorOutput {
            get {
                return ResourceManager.GetString("DB600Device_RowCaption_PVErrorOutput", resourceCulture);
            }
        }
        
        internal static string DB600Device_RowCaption_PVStart {
            get {
                return ResourceManager.GetString("DB600Device_RowCaption_PVStart", resourceCulture);
            }
        }
        
        internal static string DB600Device_RowCaption_ReadyAlarmOutput {
            get {
                return ResourceManager.GetString("DB600Device_RowCaption_ReadyAlarmOutput", resourceCulture);
            }
        }
        
        internal static string DB600Device_RowCaption_RealTemperatureCompensation {
            get {
                return ResourceManager.GetString("DB600Device_RowCaption_RealTemperatureCompensation", resourceCulture);
            }
        }
        
        internal static string DB600Device_RowCaption_ResetSV {
            get {
                return ResourceManager.GetString("DB600Device_RowCaption_ResetSV", resourceCulture);
            }
        }
        
        internal static string DB600Device_RowCaption_RunDisplayDefaultView {
            get {
                return ResourceManager.GetString("DB600Device_RowCaption_RunDisplayDefaultView", resourceCulture);
            }
        }
        
        internal static string DB600Device_RowCaption_RunDisplaySVView {
            get {
                return ResourceManager.GetString("DB600Device_RowCaption_RunDisplaySVView", resourceCulture);
            }
        }
        
        internal static string DB600Device_RowCaption_RunDisplayTimeView {
            get {
                return ResourceManager.GetString("DB600Device_RowCaption_RunDisplayTimeView", resourceCulture);
            }
        }
        
        internal static string DB600Device_RowCaption_RunReady {
            get {
                return ResourceManager.GetString("DB600Device_RowCaption_RunReady", resourceCulture);
            }
        }
        
        internal static string DB600Device_RowCaption_StartSV {
            get {
                return ResourceManager.GetString("DB600Device_RowCaption_StartSV", resourceCulture);
            }
        }
        
        internal static string DB600Device_RowCaption_StepCount {
            get {
                return ResourceManager.GetString("DB600Device_RowCaption_StepCount", resourceCulture);
            }
        }
        
        internal static string DB600Device_RowCaption_StepTime_HourOrMinute {
            get {
                return ResourceManager.GetString("DB600Device_RowCaption_StepTime_HourOrMinute", resourceCulture);
            }
        }
        
        internal static string DB600Device_RowCaption_StepTime_MinuteOrSecond {
            get {
                return ResourceManager.GetString("DB600Device_RowCaption_StepTime_MinuteOrSecond", resourceCulture);
            }
        }
        
        internal static string DB600Device_RowCaption_SVValue {
            get {
                return ResourceManager.GetString("DB600Device_RowCaption_SVValue", resourceCulture);
            }
        }
        
        internal static string DB600Device_RowCaption_Time_HourOfMinute {
            get {
                return ResourceManager.GetString("DB600Device_RowCaption_Time_HourOfMinute", resourceCulture);
            }
        }
        
        internal static string DB600Device_RowCaption_Time_MinuteOfSecond {
            get {
                return ResourceManager.GetString("DB600Device_RowCaption_Time_MinuteOfSecond", resourceCulture);
            }
        }
        
        internal static string DB600Device_RowCaption_TimeUnit {
            get {
                return ResourceManager.GetString("DB600Device_RowCaption_TimeUnit", resourceCulture);
            }
        }
        
        internal static string DB600Device_RowCaption_Tracking {
            get {
                return ResourceManager.GetString("DB600Device_RowCaption_Tracking", resourceCulture);
            }
        }
        
        internal static string DB600Device_RunningParameter_Column1 {
            get {
                return ResourceManager.GetString("DB600Device_RunningParameter_Column1", resourceCulture);
            }
        }
        
        internal static string DB600Device_RunningParameter_Column2 {
            get {
                return ResourceManager.GetString("DB600Device_RunningParameter_Column2", resourceCulture);
            }
        }
        
        internal static string DB600Device_Set_Column1 {
            get {
                return ResourceManager.GetString("DB600Device_Set_Column1", resourceCulture);
            }
        }
        
        internal static string DB600Device_Status_Column1 {
            get {
                return ResourceManager.GetString("DB600Device_Status_Column1", resourceCulture);
            }
        }
        
        internal static string DB600Device_Status_Column2 {
            get {
                return ResourceManager.GetString("DB600Device_Status_Column2", resourceCulture);
            }
        }
        
        internal static string DB600Device_SvSetting_Column1 {
            get {
                return ResourceManager.GetString("DB600Device_SvSetting_Column1", resourceCulture);
            }
        }
        
        internal static string DB600Device_SvSetting_Column2 {
            get {
                return ResourceManager.GetString("DB600Device_SvSetting_Column2", resourceCulture);
            }
        }
        
        internal static string DB600Device_TreeNode_CommunicationParameter {
            get {
                return ResourceManager.GetString("DB600Device_TreeNode_CommunicationParameter", resourceCulture);
            }
        }
        
        internal static string DB600Device_TreeNode_ControlParameter {
            get {
                return ResourceManager.GetString("DB600Device_TreeNode_ControlParameter", resourceCulture);
            }
        }
        
        internal static string DB600Device_TreeNode_EventParameter {
            get {
                return ResourceManager.GetString("DB600Device_TreeNode_EventParameter", resourceCulture);
            }
        }
        
        internal static string DB600Device_TreeNode_ExecuteParameter {
            get {
                return ResourceManager.GetString("DB600Device_TreeNode_ExecuteParameter", resourceCulture);
            }
        }
        
        internal static string DB600Device_TreeNode_ExternalSignalParameter {
            get {
                return ResourceManager.GetString("DB600Device_TreeNode_ExternalSignalParameter", resourceCulture);
            }
        }
        
        internal static string DB600Device_TreeNode_General {
            get {
                return ResourceManager.GetString("DB600Device_TreeNode_General", resourceCulture);
            }
        }
        
        internal static string DB600Device_TreeNode_GroupParameter {
            get {
                return ResourceManager.GetString("DB600Device_TreeNode_GroupParameter", resourceCulture);
            }
        }
        
        internal static string DB600Device_TreeNode_InputParameter {
            get {
                return ResourceManager.GetString("DB600Device_TreeNode_InputParameter", resourceCulture);
            }
        }
        
        internal static string DB600Device_TreeNode_PatternSettingFormat {
            get {
                return ResourceManager.GetString("DB600Device_TreeNode_PatternSettingFormat", resourceCulture);
            }
        }
        
        internal static string DB600Device_TreeNode_ProgramParameter {
            get {
                return ResourceManager.GetString("DB600Device_TreeNode_ProgramParameter", resourceCulture);
            }
        }
        
        internal static string DB600Device_TreeNode_RemoteSVInputParameter {
            get {
                return ResourceManager.GetString("DB600Device_TreeNode_RemoteSVInputParameter", resourceCulture);
            }
        }
        
        internal static string DB600Device_TreeNode_RunningInfomation {
            get {
                return ResourceManager.GetString("DB600Device_TreeNode_RunningInfomation", resourceCulture);
            }
        }
        
        internal static string DB600Device_TreeNode_RunningParameter {
            get {
                return ResourceManager.GetString("DB600Device_TreeNode_RunningParameter", resourceCulture);
            }
        }
        
        internal static string DB600Device_TreeNode_SecondOutputParameter {
            get {
                return ResourceManager.GetString("DB600Device_TreeNode_SecondOutputParameter", resourceCulture);
            }
        }
        
        internal static string DB600Device_TreeNode_StepSetting {
            get {
                return ResourceManager.GetString("DB600Device_TreeNode_StepSetting", resourceCulture);
            }
        }
        
        internal static string DB600Device_TreeNode_SystemParameter {
            get {
                return ResourceManager.GetString("DB600Device_TreeNode_SystemParameter", resourceCulture);
            }
        }
        
        internal static string DB600Device_TreeNode_TransmissionParameter {
            get {
                return ResourceManager.GetString("DB600Device_TreeNode_TransmissionParameter", resourceCulture);
            }
        }
        
        internal static string DB6SeriesDeviceFactory_CanNotSelectRemoteSignalIn_48x48 {
            get {
                return ResourceManager.GetString("DB6SeriesDeviceFactory_CanNotSelectRemoteSignalIn_48x48", resourceCulture);
            }
        }
        
        internal static string DB6SeriesDeviceFactory_CanNotSelectTransmissionSignal_48x48 {
            get {
                return ResourceManager.GetString("DB6SeriesDeviceFactory_CanNotSelectTransmissionSignal_48x48", resourceCulture);
            }
        }
        
        internal static string DB6SeriesDeviceFactory_InvalidFormatCode {
            get {
                return ResourceManager.GetString("DB6SeriesDeviceFactory_InvalidFormatCode", resourceCulture);
            }
        }
        
        internal static string DB6SeriesDeviceFactory_InvalidFormatCodeOfAdjustmentOutput1 {
            get {
                return ResourceManager.GetString("DB6SeriesDeviceFactory_InvalidFormatCodeOfAdjustmentOutput1", resourceCulture);
            }
        }
        
        internal static string DB6SeriesDeviceFactory_InvalidFormatCodeOfAdjustmentOutput2 {
            get {
                return ResourceManager.GetString("DB6SeriesDeviceFactory_InvalidFormatCodeOfAdjustmentOutput2", resourceCulture);
            }
        }
        
        internal static string DB6SeriesDeviceFactory_InvalidFormatCodeOfAlgorithmType {
            get {
                return ResourceManager.GetString("DB6SeriesDeviceFactory_InvalidFormatCodeOfAlgorithmType", resourceCulture);
            }
        }
        
        internal static string DB6SeriesDeviceFactory_InvalidFormatCodeOfCommunicationInterface {
            get {
                return ResourceManager.GetString("DB6SeriesDeviceFactory_InvalidFormatCodeOfCommunicationInterface", resourceCulture);
            }
        }
        
        internal static string DB6SeriesDeviceFactory_InvalidFormatCodeOfEventOutput {
            get {
                return ResourceManager.GetString("DB6SeriesDeviceFactory_InvalidFormatCodeOfEventOutput", resourceCulture);
            }
        }
        
        internal static string DB6SeriesDeviceFactory_InvalidFormatCodeOfPowervoltage {
            get {
                return ResourceManager.GetString("DB6SeriesDeviceFactory_InvalidFormatCodeOfPowervoltage", resourceCulture);
            }
        }
        
        internal static string DB6SeriesDeviceFactory_InvalidFormatCodeOfProgramFanction {
            get {
                return ResourceManager.GetString("DB6SeriesDeviceFactory_InvalidFormatCodeOfProgramFanction", resourceCulture);
            }
        }
        
        internal static string DB6SeriesDeviceFactory_InvalidFormatCodeOfRemoteOutputSignal {
            get {
                return ResourceManager.GetString("DB6SeriesDeviceFactory_InvalidFormatCodeOfRemoteOutputSignal", resourceCulture);
            }
        }
        
        internal static string DB6SeriesDeviceFactory_InvalidFormatCodeOfSize {
            get {
                return ResourceManager.GetString("DB6SeriesDeviceFactory_InvalidFormatCodeOfSize", resourceCulture);
            }
        }
        
        internal static string DB6SeriesDeviceFactory_InvalidFormatCodeOfTransmissionOutputSignal {
            get {
                return ResourceManager.GetString("DB6SeriesDeviceFactory_InvalidFormatCodeOfTransmissionOutputSignal", resourceCulture);
            }
        }
        
        internal static string DB6SeriesDeviceFactory_InvalidFormatCodeOfWaterproof {
            get {
                return ResourceManager.GetString("DB6SeriesDeviceFactory_InvalidFormatCodeOfWaterproof", resourceCulture);
            }
        }
        
        internal static string DB6SeriesDeviceFactory_IsNotFormatCodeOfDBSeries {
            get {
                return ResourceManager.GetString("DB6SeriesDeviceFactory_IsNotFormatCodeOfDBSeries", resourceCulture);
            }
        }
        
        internal static string DB6SeriesDeviceFactory_NotMeetSelectConditionOfAdjustmentOutput1_48x48 {
            get {
                return ResourceManager.GetString("DB6SeriesDeviceFactory_NotMeetSelectConditionOfAdjustmentOutput1_48x48", resourceCulture);
            }
        }
        
        internal static string DB6SeriesDeviceFactory_NotMeetSelectConditionOfAdjustmentOutput2 {
            get {
                return ResourceManager.GetString("DB6SeriesDeviceFactory_NotMeetSelectConditionOfAdjustmentOutput2", resourceCulture);
            }
        }
        
        internal static string DB6SeriesDeviceFactory_NotMeetSelectConditionOfComInterface_48x48 {
            get {
                return ResourceManager.GetString("DB6SeriesDeviceFactory_NotMeetSelectConditionOfComInterface_48x48", resourceCulture);
            }
        }
        
        internal static string DB6SeriesDeviceFactory_NotMeetSelectConditionOfEventOutput {
            get {
                return ResourceManager.GetString("DB6SeriesDeviceFactory_NotMeetSelectConditionOfEventOutput", resourceCulture);
            }
        }
        
        internal static string DB6SeriesDeviceFactory_NotMeetSelectConditionOfEventOutput_48x48 {
            get {
                return ResourceManager.GetString("DB6SeriesDeviceFactory_NotMeetSelectConditionOfEventOutput_48x48", resourceCulture);
            }
        }
        
        internal static string DB6SeriesDeviceFactory_NotMeetSelectConditionOfRemoteOutputSignal {
            get {
                return ResourceManager.GetString("DB6SeriesDeviceFactory_NotMeetSelectConditionOfRemoteOutputSignal", resourceCulture);
            }
        }
        
        internal static string DB6SeriesDeviceFactory_NotMeetSelectConditionOfTransmissionOutputsignal {
            get {
                return ResourceManager.GetString("DB6SeriesDeviceFactory_NotMeetSelectConditionOfTransmissionOutputsignal", resourceCulture);
            }
        }
        
        internal static string DriveType_Advance {
            get {
                return ResourceManager.GetString("DriveType_Advance", resourceCulture);
            }
        }
        
        internal static string DriveType_End {
            get {
                return ResourceManager.GetString("DriveType_End", resourceCulture);
            }
        }
        
        internal static string DriveType_Reset {
            get {
                return ResourceManager.GetString("DriveType_Reset", resourceCulture);
            }
        }
        
        internal static string DriveType_Run {
            get {
                return ResourceManager.GetString("DriveType_Run", resourceCulture);
            }
        }
        
        internal static string DriveType_Stop {
            get {
                return ResourceManager.GetString("DriveType_Stop", resourceCulture);
            }
        }
        
        internal static string DTransmissionKind_MFB {
            get {
                return ResourceManager.GetString("DTransmissionKind_MFB", resourceCulture);
            }
        }
        
        internal static string DTransmissionKind_MV1 {
            get {
                return ResourceManager.GetString("DTransmissionKind_MV1", resourceCulture);
            }
        }
        
        internal static string DTransmissionKind_MV2 {
            get {
                return ResourceManager.GetString("DTransmissionKind_MV2", resourceCulture);
            }
        }
        
        internal static string DTransmissionKind_PV {
            get {
                return ResourceManager.GetString("DTransmissionKind_PV", resourceCulture);
            }
        }
        
        internal static string DTransmissionKind_SV {
            get {
                return ResourceManager.GetString("DTransmissionKind_SV", resourceCulture);
            }
        }
        
        internal static string EventOutputType_All {
            get {
                return ResourceManager.GetString("EventOutputType_All", resourceCulture);
            }
        }
        
        internal static string EventOutputType_All1 {
            get {
                return ResourceManager.GetString("EventOutputType_All1", resourceCulture);
            }
        }
        
        internal static string EventOutputType_EventOutput1 {
            get {
                return ResourceManager.GetString("EventOutputType_EventOutput1", resourceCulture);
            }
        }
        
        internal static string EventOutputType_EventOutput2 {
            get {
                return ResourceManager.GetString("EventOutputType_EventOutput2", resourceCulture);
            }
        }
        
        internal static string EventOutputType_None {
            get {
                return ResourceManager.GetString("EventOutputType_None", resourceCulture);
            }
        }
        
        internal static string EventType_ADVLower {
            get {
                return ResourceManager.GetString("EventType_ADVLower", resourceCulture);
            }
        }
        
        internal static string EventType_ADVUpper {
            get {
                return ResourceManager.GetString("EventType_ADVUpper", resourceCulture);
            }
        }
        
        internal static string EventType_ConstRun {
            get {
                return ResourceManager.GetString("EventType_ConstRun", resourceCulture);
            }
        }
        
        internal static string EventType_CTLower {
            get {
                return ResourceManager.GetString("EventType_CTLower", resourceCulture);
            }
        }
        
        internal static string EventType_CTUpper {
            get {
                return ResourceManager.GetString("EventType_CTUpper", resourceCulture);
            }
        }
        
        internal static string EventType_DVLower {
            get {
                return ResourceManager.GetString("EventType_DVLower", resourceCulture);
            }
        }
        
        internal static string EventType_DVUpper {
            get {
                return ResourceManager.GetString("EventType_DVUpper", resourceCulture);
            }
        }
        
        internal static string EventType_Fail {
            get {
                return ResourceManager.GetString("EventType_Fail", resourceCulture);
            }
        }
        
        internal static string EventType_MVLower {
            get {
                return ResourceManager.GetString("EventType_MVLower", resourceCulture);
            }
        }
        
        internal static string EventType_MVUpper {
            get {
                return ResourceManager.GetString("EventType_MVUpper", resourceCulture);
            }
        }
        
        internal static string EventType_None {
            get {
                return ResourceManager.GetString("EventType_None", resourceCulture);
            }
        }
        
        internal static string EventType_Option_Keep {
            get {
                return ResourceManager.GetString("EventType_Option_Keep", resourceCulture);
            }
        }
        
        internal static string EventType_Option_None {
            get {
                return ResourceManager.GetString("EventType_Option_None", resourceCulture);
            }
        }
        
        internal static string EventType_Option_Wait {
            get {
                return ResourceManager.GetString("EventType_Option_Wait", resourceCulture);
            }
        }
        
        internal static string EventType_Option_WaitKeep {
            get {
                return ResourceManager.GetString("EventType_Option_WaitKeep", resourceCulture);
            }
        }
        
        internal static string EventType_PresetOutState {
            get {
                return ResourceManager.GetString("EventType_PresetOutState", resourceCulture);
            }
        }
        
        internal static string EventType_ProgramOperationAdvance {
            get {
                return ResourceManager.GetString("EventType_ProgramOperationAdvance", resourceCulture);
            }
        }
        
        internal static string EventType_ProgramOperationEnd {
            get {
                return ResourceManager.GetString("EventType_ProgramOperationEnd", resourceCulture);
            }
        }
        
        internal static string EventType_ProgramOperationReset {
            get {
                return ResourceManager.GetString("EventType_ProgramOperationReset", resourceCulture);
            }
        }
        
        internal static string EventType_ProgramOperationRun {
            get {
                return ResourceManager.GetString("EventType_ProgramOperationRun", resourceCulture);
            }
        }
        
        internal static string EventType_ProgramOperationStepFormat {
            get {
                return ResourceManager.GetString("EventType_ProgramOperationStepFormat", resourceCulture);
            }
        }
        
        internal static string EventType_ProgramOperationStepSwitch {
            get {
                return ResourceManager.GetString("EventType_ProgramOperationStepSwitch", resourceCulture);
            }
        }
        
        internal static string EventType_ProgramOperationStop {
            get {
                return ResourceManager.GetString("EventType_ProgramOperationStop", resourceCulture);
            }
        }
        
        internal static string EventType_ProgramOperationSVConst {
            get {
                return ResourceManager.GetString("EventType_ProgramOperationSVConst", resourceCulture);
            }
        }
        
        internal static string EventType_PVLower {
            get {
                return ResourceManager.GetString("EventType_PVLower", resourceCulture);
            }
        }
        
        internal static string EventType_PVUpper {
            get {
                return ResourceManager.GetString("EventType_PVUpper", resourceCulture);
            }
        }
        
        internal static string EventType_RemoteInputState {
            get {
                return ResourceManager.GetString("EventType_RemoteInputState", resourceCulture);
            }
        }
        
        internal static string EventType_SVDownState {
            get {
                return ResourceManager.GetString("EventType_SVDownState", resourceCulture);
            }
        }
        
        internal static string EventType_SVLower {
            get {
                return ResourceManager.GetString("EventType_SVLower", resourceCulture);
            }
        }
        
        internal static string EventType_SVUpper {
            get {
                return ResourceManager.GetString("EventType_SVUpper", resourceCulture);
            }
        }
        
        internal static string EventType_SVUpState {
            get {
                return ResourceManager.GetString("EventType_SVUpState", resourceCulture);
            }
        }
        
        internal static string EventType_Timer1 {
            get {
                return ResourceManager.GetString("EventType_Timer1", resourceCulture);
            }
        }
        
        internal static string EventType_Timer2 {
            get {
                return ResourceManager.GetString("EventType_Timer2", resourceCulture);
            }
        }
        
        internal static string ExternalSignal_ALARM_RESET {
            get {
                return ResourceManager.GetString("ExternalSignal_ALARM_RESET", resourceCulture);
            }
        }
        
        internal static string ExternalSignal_MAN1_AUTO1 {
            get {
                return ResourceManager.GetString("ExternalSignal_MAN1_AUTO1", resourceCulture);
            }
        }
        
        internal static string ExternalSignal_MAN1_AUTO2 {
            get {
                return ResourceManager.GetString("ExternalSignal_MAN1_AUTO2", resourceCulture);
            }
        }
        
        internal static string ExternalSignal_NotSet {
            get {
                return ResourceManager.GetString("ExternalSignal_NotSet", resourceCulture);
            }
        }
        
        internal static string ExternalSignal_PRESET_AUTO {
            get {
                return ResourceManager.GetString("ExternalSignal_PRESET_AUTO", resourceCulture);
            }
        }
        
        internal static string ExternalSignal_PV_HOLD {
            get {
                return ResourceManager.GetString("ExternalSignal_PV_HOLD", resourceCulture);
            }
        }
        
        internal static string ExternalSignal_READY_RUN {
            get {
                return ResourceManager.GetString("ExternalSignal_READY_RUN", resourceCulture);
            }
        }
        
        internal static string ExternalSignal_SLOPE_HOLD {
            get {
                return ResourceManager.GetString("ExternalSignal_SLOPE_HOLD", resourceCulture);
            }
        }
        
        internal static string ExternalSignal_SLOPE_RESET {
            get {
                return ResourceManager.GetString("ExternalSignal_SLOPE_RESET", resourceCulture);
            }
        }
        
        internal static string ExternalSignal_SV1 {
            get {
                return ResourceManager.GetString("ExternalSignal_SV1", resourceCulture);
            }
        }
        
        internal static string ExternalSignal_SV2 {
            get {
                return ResourceManager.GetString("ExternalSignal_SV2", resourceCulture);
            }
        }
        
        internal static string ExternalSignal_SV4 {
            get {
                return ResourceManager.GetString("ExternalSignal_SV4", resourceCulture);
            }
        }
        
        internal static string ExternalSignal_SV8 {
            get {
                return ResourceManager.GetString("ExternalSignal_SV8", resourceCulture);
            }
        }
        
        internal static string ExternalSignal_TIMER1 {
            get {
                return ResourceManager.GetString("ExternalSignal_TIMER1", resourceCulture);
            }
        }
        
        internal static string ExternalSignal_TIMER2 {
            get {
                return ResourceManager.GetString("ExternalSignal_TIMER2", resourceCulture);
            }
        }
        
        internal static string ExternalSignal_TIMER3 {
            get {
                return ResourceManager.GetString("ExternalSignal_TIMER3", resourceCulture);
            }
        }
        
        internal static string ExternalSignal_TIMER4 {
            get {
                return ResourceManager.GetString("ExternalSignal_TIMER4", resourceCulture);
            }
        }
        
        internal static string ExternalSignalEX_D1 {
            get {
                return ResourceManager.GetString("ExternalSignalEX_D1", resourceCulture);
            }
        }
        
        internal static string ExternalSignalEX_Not {
            get {
                return ResourceManager.GetString("ExternalSignalEX_Not", resourceCulture);
            }
        }
        
        internal static string ExternalSignalType_AlarmReset {
            get {
                return ResourceManager.GetString("ExternalSignalType_AlarmReset", resourceCulture);
            }
        }
        
        internal static string ExternalSignalType_AutoManualSwitch {
            get {
                return ResourceManager.GetString("ExternalSignalType_AutoManualSwitch", resourceCulture);
            }
        }
        
        internal static string ExternalSignalType_None {
            get {
                return ResourceManager.GetString("ExternalSignalType_None", resourceCulture);
            }
        }
        
        internal static string ExternalSignalType_Pattern1_Bit0 {
            get {
                return ResourceManager.GetString("ExternalSignalType_Pattern1_Bit0", resourceCulture);
            }
        }
        
        internal static string ExternalSignalType_Pattern2_Bit1 {
            get {
                return ResourceManager.GetString("ExternalSignalType_Pattern2_Bit1", resourceCulture);
            }
        }
        
        internal static string ExternalSignalType_Pattern4_Bit2 {
            get {
                return ResourceManager.GetString("ExternalSignalType_Pattern4_Bit2", resourceCulture);
            }
        }
        
        internal static string ExternalSignalType_PresetOut {
            get {
                return ResourceManager.GetString("ExternalSignalType_PresetOut", resourceCulture);
            }
        }
        
        internal static string ExternalSignalType_ProgramAdvance {
            get {
                return ResourceManager.GetString("ExternalSignalType_ProgramAdvance", resourceCulture);
            }
        }
        
        internal static string ExternalSignalType_ProgramConstSwitch {
            get {
                return ResourceManager.GetString("ExternalSignalType_ProgramConstSwitch", resourceCulture);
            }
        }
        
        internal static string ExternalSignalType_ProgramReset {
            get {
                return ResourceManager.GetString("ExternalSignalType_ProgramReset", resourceCulture);
            }
        }
        
        internal static string ExternalSignalType_ProgramRunStop {
            get {
                return ResourceManager.GetString("ExternalSignalType_ProgramRunStop", resourceCulture);
            }
        }
        
        internal static string ExternalSignalType_RunReadySwitch {
            get {
                return ResourceManager.GetString("ExternalSignalType_RunReadySwitch", resourceCulture);
            }
        }
        
        internal static string ExternalSignalType_Sel1_Bit0 {
            get {
                return ResourceManager.GetString("ExternalSignalType_Sel1_Bit0", resourceCulture);
            }
        }
        
        internal static string ExternalSignalType_Sel2_Bit1 {
            get {
                return ResourceManager.GetString("ExternalSignalType_Sel2_Bit1", resourceCulture);
            }
        }
        
        internal static string ExternalSignalType_Sel3_Bit2 {
            get {
                return ResourceManager.GetString("ExternalSignalType_Sel3_Bit2", resourceCulture);
            }
        }
        
        internal static string ExternalSignalType_Sel8_Bit3 {
            get {
                return ResourceManager.GetString("ExternalSignalType_Sel8_Bit3", resourceCulture);
            }
        }
        
        internal static string ExternalSignalType_Timer1 {
            get {
                return ResourceManager.GetString("ExternalSignalType_Timer1", resourceCulture);
            }
        }
        
        internal static string ExternalSignalType_Timer2 {
            get {
                return ResourceManager.GetString("ExternalSignalType_Timer2", resourceCulture);
            }
        }
        
        internal static string FeedbackTuningMode_End {
            get {
                return ResourceManager.GetString("FeedbackTuningMode_End", resourceCulture);
            }
        }
        
        internal static string FeedbackTuningMode_Start {
            get {
                return ResourceManager.GetString("FeedbackTuningMode_Start", resourceCulture);
            }
        }
        
        internal static string FunctionMode_Comm {
            get {
                return ResourceManager.GetString("FunctionMode_Comm", resourceCulture);
            }
        }
        
        internal static string FunctionMode_Remote {
            get {
                return ResourceManager.GetString("FunctionMode_Remote", resourceCulture);
            }
        }
        
        internal static string FunctionMode_Transmission {
            get {
                return ResourceManager.GetString("FunctionMode_Transmission", resourceCulture);
            }
        }
        
        internal static string InputSignalType_FourWireResistanceDetector {
            get {
                return ResourceManager.GetString("InputSignalType_FourWireResistanceDetector", resourceCulture);
            }
        }
        
        internal static string InputSignalType_MultiRange {
            get {
                return ResourceManager.GetString("InputSignalType_MultiRange", resourceCulture);
            }
        }
        
        internal static string KeyLockMode_AllParameterLock {
            get {
                return ResourceManager.GetString("KeyLockMode_AllParameterLock", resourceCulture);
            }
        }
        
        internal static string KeyLockMode_None {
            get {
                return ResourceManager.GetString("KeyLockMode_None", resourceCulture);
            }
        }
        
        internal static string KeyLockMode_OperationParameterLock {
            get {
                return ResourceManager.GetString("KeyLockMode_OperationParameterLock", resourceCulture);
            }
        }
        
        internal static string LinkPatternType_None {
            get {
                return ResourceManager.GetString("LinkPatternType_None", resourceCulture);
            }
        }
        
        internal static string LinkPatternType_PatternFormat {
            get {
                return ResourceManager.GetString("LinkPatternType_PatternFormat", resourceCulture);
            }
        }
        
        internal static string ModelSizeType_48x48 {
            get {
                return ResourceManager.GetString("ModelSizeType_48x48", resourceCulture);
            }
        }
        
        internal static string ModelSizeType_48x96 {
            get {
                return ResourceManager.GetString("ModelSizeType_48x96", resourceCulture);
            }
        }
        
        internal static string ModelSizeType_96x96 {
            get {
                return ResourceManager.GetString("ModelSizeType_96x96", resourceCulture);
            }
        }
        
        internal static string MultiOutputType_Analog {
            get {
                return ResourceManager.GetString("MultiOutputType_Analog", resourceCulture);
            }
        }
        
        internal static string MultiOutputType_Normal {
            get {
                return ResourceManager.GetString("MultiOutputType_Normal", resourceCulture);
            }
        }
        
        internal static string MultiOutputType_OnOffPulse {
            get {
                return ResourceManager.GetString("MultiOutputType_OnOffPulse", resourceCulture);
            }
        }
        
        internal static string MultiOutputType_SSRPulse {
            get {
                return ResourceManager.GetString("MultiOutputType_SSRPulse", resourceCulture);
            }
        }
        
        internal static string OperationMode_LocalSV {
            get {
                return ResourceManager.GetString("OperationMode_LocalSV", resourceCulture);
            }
        }
        
        internal static string OperationMode_RemoteSV {
            get {
                return ResourceManager.GetString("OperationMode_RemoteSV", resourceCulture);
            }
        }
        
        internal static string OutputDisplayMode_Auto {
            get {
                return ResourceManager.GetString("OutputDisplayMode_Auto", resourceCulture);
            }
        }
        
        internal static string OutputDisplayMode_Manual {
            get {
                return ResourceManager.GetString("OutputDisplayMode_Manual", resourceCulture);
            }
        }
        
        internal static string OutputPhaseType_Normal {
            get {
                return ResourceManager.GetString("OutputPhaseType_Normal", resourceCulture);
            }
        }
        
        internal static string OutputPhaseType_Reverse {
            get {
                return ResourceManager.GetString("OutputPhaseType_Reverse", resourceCulture);
            }
        }
        
        internal static string ParamStorageMode_Off {
            get {
                return ResourceManager.GetString("ParamStorageMode_Off", resourceCulture);
            }
        }
        
        internal static string ParamStorageMode_On {
            get {
                return ResourceManager.GetString("ParamStorageMode_On", resourceCulture);
            }
        }
        
        internal static string PatternType_AllPattern {
            get {
                return ResourceManager.GetString("PatternType_AllPattern", resourceCulture);
            }
        }
        
        internal static string PatternType_LinkFormat {
            get {
                return ResourceManager.GetString("PatternType_LinkFormat", resourceCulture);
            }
        }
        
        internal static string PatternType_LinkNone {
            get {
                return ResourceManager.GetString("PatternType_LinkNone", resourceCulture);
            }
        }
        
        internal static string PatternType_PatternFormat {
            get {
                return ResourceManager.GetString("PatternType_PatternFormat", resourceCulture);
            }
        }
        
        internal static string PortType_Engineer {
            get {
                return ResourceManager.GetString("PortType_Engineer", resourceCulture);
            }
        }
        
        internal static string PortType_Infrared {
            get {
                return ResourceManager.GetString("PortType_Infrared", resourceCulture);
            }
        }
        
        internal static string PowerOnAction_Continue {
            get {
                return ResourceManager.GetString("PowerOnAction_Continue", resourceCulture);
            }
        }
        
        internal static string PowerOnAction_Ready {
            get {
                return ResourceManager.GetString("PowerOnAction_Ready", resourceCulture);
            }
        }
        
        internal static string PowerVoltage_A {
            get {
                return ResourceManager.GetString("PowerVoltage_A", resourceCulture);
            }
        }
        
        internal static string PowerVoltage_D {
            get {
                return ResourceManager.GetString("PowerVoltage_D", resourceCulture);
            }
        }
        
        internal static string ProgramType_Disable {
            get {
                return ResourceManager.GetString("ProgramType_Disable", resourceCulture);
            }
        }
        
        internal static string ProgramType_Enable {
            get {
                return ResourceManager.GetString("ProgramType_Enable", resourceCulture);
            }
        }
        
        internal static string ProgramType_Enable_1 {
            get {
                return ResourceManager.GetString("ProgramType_Enable_1", resourceCulture);
            }
        }
        
        internal static string ProgramType_Enable_A {
            get {
                return ResourceManager.GetString("ProgramType_Enable_A", resourceCulture);
            }
        }
        
        internal static string ProgramType_Enable_B {
            get {
                return ResourceManager.GetString("ProgramType_Enable_B", resourceCulture);
            }
        }
        
        internal static string ProgramType_Enable_C {
            get {
                return ResourceManager.GetString("ProgramType_Enable_C", resourceCulture);
            }
        }
        
        internal static string ProgramType_Enable_D {
            get {
                return ResourceManager.GetString("ProgramType_Enable_D", resourceCulture);
            }
        }
        
        internal static string ProtocolMode_Ascii {
            get {
                return ResourceManager.GetString("ProtocolMode_Ascii", resourceCulture);
            }
        }
        
        internal static string ProtocolMode_Private {
            get {
                return ResourceManager.GetString("ProtocolMode_Private", resourceCulture);
            }
        }
        
        internal static string ProtocolMode_Rtu {
            get {
                return ResourceManager.GetString("ProtocolMode_Rtu", resourceCulture);
            }
        }
        
        internal static string PvHold_Hold {
            get {
                return ResourceManager.GetString("PvHold_Hold", resourceCulture);
            }
        }
        
        internal static string PvHold_Non {
            get {
                return ResourceManager.GetString("PvHold_Non", resourceCulture);
            }
        }
        
        internal static string PVStartType_Off {
            get {
                return ResourceManager.GetString("PVStartType_Off", resourceCulture);
            }
        }
        
        internal static string PVStartType_On {
            get {
                return ResourceManager.GetString("PVStartType_On", resourceCulture);
            }
        }
        
        internal static string RangeKind_B {
            get {
                return ResourceManager.GetString("RangeKind_B", resourceCulture);
            }
        }
        
        internal static string RangeKind_CR_AuFe {
            get {
                return ResourceManager.GetString("RangeKind_CR_AuFe", resourceCulture);
            }
        }
        
        internal static string RangeKind_E1 {
            get {
                return ResourceManager.GetString("RangeKind_E1", resourceCulture);
            }
        }
        
        internal static string RangeKind_E2 {
            get {
                return ResourceManager.GetString("RangeKind_E2", resourceCulture);
            }
        }
        
        internal static string RangeKind_E3 {
            get {
                return ResourceManager.GetString("RangeKind_E3", resourceCulture);
            }
        }
        
        internal static string RangeKind_E4 {
            get {
                return ResourceManager.GetString("RangeKind_E4", resourceCulture);
            }
        }
        
        internal static string RangeKind_J1 {
            get {
                return ResourceManager.GetString("RangeKind_J1", resourceCulture);
            }
        }
        
        internal static string RangeKind_J2 {
            get {
                return ResourceManager.GetString("RangeKind_J2", resourceCulture);
            }
        }
        
        internal static string RangeKind_J3 {
            get {
                return ResourceManager.GetString("RangeKind_J3", resourceCulture);
            }
        }
        
        internal static string RangeKind_J4 {
            get {
                return ResourceManager.GetString("RangeKind_J4", resourceCulture);
            }
        }
        
        internal static string RangeKind_JPt100_1 {
            get {
                return ResourceManager.GetString("RangeKind_JPt100_1", resourceCulture);
            }
        }
        
        internal static string RangeKind_JPt100_2 {
            get {
                return ResourceManager.GetString("RangeKind_JPt100_2", resourceCulture);
            }
        }
        
        internal static string RangeKind_JPt100_4 {
            get {
                return ResourceManager.GetString("RangeKind_JPt100_4", resourceCulture);
            }
        }
        
        internal static string RangeKind_JPt100_5 {
            get {
                return ResourceManager.GetString("RangeKind_JPt100_5", resourceCulture);
            }
        }
        
        internal static string RangeKind_K1 {
            get {
                return ResourceManager.GetString("RangeKind_K1", resourceCulture);
            }
        }
        
        internal static string RangeKind_K2 {
            get {
                return ResourceManager.GetString("RangeKind_K2", resourceCulture);
            }
        }
        
        internal static string RangeKind_K3 {
            get {
                return ResourceManager.GetString("RangeKind_K3", resourceCulture);
            }
        }
        
        internal static string RangeKind_L {
            get {
                return ResourceManager.GetString("RangeKind_L", resourceCulture);
            }
        }
        
        internal static string RangeKind_MA_20 {
            get {
                return ResourceManager.GetString("RangeKind_MA_20", resourceCulture);
            }
        }
        
        internal static string RangeKind_MV_10 {
            get {
                return ResourceManager.GetString("RangeKind_MV_10", resourceCulture);
            }
        }
        
        internal static string RangeKind_MV_100 {
            get {
                return ResourceManager.GetString("RangeKind_MV_100", resourceCulture);
            }
        }
        
        internal static string RangeKind_MV_20 {
            get {
                return ResourceManager.GetString("RangeKind_MV_20", resourceCulture);
            }
        }
        
        internal static string RangeKind_MV_50 {
            get {
                return ResourceManager.GetString("RangeKind_MV_50", resourceCulture);
            }
        }
        
        internal static string RangeKind_N {
            get {
                return ResourceManager.GetString("RangeKind_N", resourceCulture);
            }
        }
        
        internal static string RangeKind_NiMo_Ni {
            get {
                return ResourceManager.GetString("RangeKind_NiMo_Ni", resourceCulture);
            }
        }
        
        internal static string RangeKind_Platinel1 {
            get {
                return ResourceManager.GetString("RangeKind_Platinel1", resourceCulture);
            }
        }
        
        internal static string RangeKind_Platinel2 {
            get {
                return ResourceManager.GetString("RangeKind_Platinel2", resourceCulture);
            }
        }
        
        internal static string RangeKind_PR5_20 {
            get {
                return ResourceManager.GetString("RangeKind_PR5_20", resourceCulture);
            }
        }
        
        internal static string RangeKind_Pt_Co {
            get {
                return ResourceManager.GetString("RangeKind_Pt_Co", resourceCulture);
            }
        }
        
        internal static string RangeKind_Pt100_1 {
            get {
                return ResourceManager.GetString("RangeKind_Pt100_1", resourceCulture);
            }
        }
        
        internal static string RangeKind_Pt100_2 {
            get {
                return ResourceManager.GetString("RangeKind_Pt100_2", resourceCulture);
            }
        }
        
        internal static string RangeKind_Pt100_4 {
            get {
                return ResourceManager.GetString("RangeKind_Pt100_4", resourceCulture);
            }
        }
        
        internal static string RangeKind_Pt100_5 {
            get {
                return ResourceManager.GetString("RangeKind_Pt100_5", resourceCulture);
            }
        }
        
        internal static string RangeKind_Pt50 {
            get {
                return ResourceManager.GetString("RangeKind_Pt50", resourceCulture);
            }
        }
        
        internal static string RangeKind_PtRh40_20 {
            get {
                return ResourceManager.GetString("RangeKind_PtRh40_20", resourceCulture);
            }
        }
        
        internal static string RangeKind_QPt100_1 {
            get {
                return ResourceManager.GetString("RangeKind_QPt100_1", resourceCulture);
            }
        }
        
        internal static string RangeKind_QPt100_2 {
            get {
                return ResourceManager.GetString("RangeKind_QPt100_2", resourceCulture);
            }
        }
        
        internal static string RangeKind_QPt100_4 {
            get {
                return ResourceManager.GetString("RangeKind_QPt100_4", resourceCulture);
            }
        }
        
        internal static string RangeKind_QPt100_5 {
            get {
                return ResourceManager.GetString("RangeKind_QPt100_5", resourceCulture);
            }
        }
        
        internal static string RangeKind_R1 {
            get {
                return ResourceManager.GetString("RangeKind_R1", resourceCulture);
            }
        }
        
        internal static string RangeKind_R2 {
            get {
                return ResourceManager.GetString("RangeKind_R2", resourceCulture);
            }
        }
        
        internal static string RangeKind_S {
            get {
                return ResourceManager.GetString("RangeKind_S", resourceCulture);
            }
        }
        
        internal static string RangeKind_T1 {
            get {
                return ResourceManager.GetString("RangeKind_T1", resourceCulture);
            }
        }
        
        internal static string RangeKind_T2 {
            get {
                return ResourceManager.GetString("RangeKind_T2", resourceCulture);
            }
        }
        
        internal static string RangeKind_U {
            get {
                return ResourceManager.GetString("RangeKind_U", resourceCulture);
            }
        }
        
        internal static string RangeKind_V_10 {
            get {
                return ResourceManager.GetString("RangeKind_V_10", resourceCulture);
            }
        }
        
        internal static string RangeKind_V_5 {
            get {
                return ResourceManager.GetString("RangeKind_V_5", resourceCulture);
            }
        }
        
        internal static string RangeKind_W_WRe26 {
            get {
                return ResourceManager.GetString("RangeKind_W_WRe26", resourceCulture);
            }
        }
        
        internal static string RangeKind_WRe5_26 {
            get {
                return ResourceManager.GetString("RangeKind_WRe5_26", resourceCulture);
            }
        }
        
        internal static string ReadyModeOutputType_Off {
            get {
                return ResourceManager.GetString("ReadyModeOutputType_Off", resourceCulture);
            }
        }
        
        internal static string ReadyModeOutputType_On {
            get {
                return ResourceManager.GetString("ReadyModeOutputType_On", resourceCulture);
            }
        }
        
        internal static string RemoteInputType_DI2 {
            get {
                return ResourceManager.GetString("RemoteInputType_DI2", resourceCulture);
            }
        }
        
        internal static string RemoteInputType_None {
            get {
                return ResourceManager.GetString("RemoteInputType_None", resourceCulture);
            }
        }
        
        internal static string RemoteInputType_Signal0_10V {
            get {
                return ResourceManager.GetString("RemoteInputType_Signal0_10V", resourceCulture);
            }
        }
        
        internal static string RemoteInputType_Signal0_10V_DI2 {
            get {
                return ResourceManager.GetString("RemoteInputType_Signal0_10V_DI2", resourceCulture);
            }
        }
        
        internal static string RemoteInputType_Signal0_1V {
            get {
                return ResourceManager.GetString("RemoteInputType_Signal0_1V", resourceCulture);
            }
        }
        
        internal static string RemoteInputType_Signal0_1V_DI2 {
            get {
                return ResourceManager.GetString("RemoteInputType_Signal0_1V_DI2", resourceCulture);
            }
        }
        
        internal static string RemoteInputType_Signal4_20mA {
            get {
                return ResourceManager.GetString("RemoteInputType_Signal4_20mA", resourceCulture);
            }
        }
        
        internal static string RemoteInputType_Signal4_20mA_DI2 {
            get {
                return ResourceManager.GetString("RemoteInputType_Signal4_20mA_DI2", resourceCulture);
            }
        }
        
        internal static string RestorePowerAction_Continue {
            get {
                return ResourceManager.GetString("RestorePowerAction_Continue", resourceCulture);
            }
        }
        
        internal static string RestorePowerAction_Ready {
            get {
                return ResourceManager.GetString("RestorePowerAction_Ready", resourceCulture);
            }
        }
        
        internal static string RowCaption_AdjustmentOperation {
            get {
                return ResourceManager.GetString("RowCaption_AdjustmentOperation", resourceCulture);
            }
        }
        
        internal static string RowCaption_AdjustmentOperation_Second {
            get {
                return ResourceManager.GetString("RowCaption_AdjustmentOperation_Second", resourceCulture);
            }
        }
        
        internal static string RowCaption_Alarm1 {
            get {
                return ResourceManager.GetString("RowCaption_Alarm1", resourceCulture);
            }
        }
        
        internal static string RowCaption_Alarm2 {
            get {
                return ResourceManager.GetString("RowCaption_Alarm2", resourceCulture);
            }
        }
        
        internal static string RowCaption_Alarm3 {
            get {
                return ResourceManager.GetString("RowCaption_Alarm3", resourceCulture);
            }
        }
        
        internal static string RowCaption_Alarm4 {
            get {
                return ResourceManager.GetString("RowCaption_Alarm4", resourceCulture);
            }
        }
        
        internal static string RowCaption_AlarmRelease {
            get {
                return ResourceManager.GetString("RowCaption_AlarmRelease", resourceCulture);
            }
        }
        
        internal static string RowCaption_AlermCheckTime {
            get {
                return ResourceManager.GetString("RowCaption_AlermCheckTime", resourceCulture);
            }
        }
        
        internal static string RowCaption_AlermDelay {
            get {
                return ResourceManager.GetString("RowCaption_AlermDelay", resourceCulture);
            }
        }
        
        internal static string RowCaption_Algorithm {
            get {
                return ResourceManager.GetString("RowCaption_Algorithm", resourceCulture);
            }
        }
        
        internal static string RowCaption_ARWMax {
            get {
                return ResourceManager.GetString("RowCaption_ARWMax", resourceCulture);
            }
        }
        
        internal static string RowCaption_ARWMin {
            get {
                return ResourceManager.GetString("RowCaption_ARWMin", resourceCulture);
            }
        }
        
        internal static string RowCaption_AT2RUN {
            get {
                return ResourceManager.GetString("RowCaption_AT2RUN", resourceCulture);
            }
        }
        
        internal static string RowCaption_AT2SV {
            get {
                return ResourceManager.GetString("RowCaption_AT2SV", resourceCulture);
            }
        }
        
        internal static string RowCaption_AT3RUN {
            get {
                return ResourceManager.GetString("RowCaption_AT3RUN", resourceCulture);
            }
        }
        
        internal static string RowCaption_AT3SV {
            get {
                return ResourceManager.GetString("RowCaption_AT3SV", resourceCulture);
            }
        }
        
        internal static string RowCaption_ATStart {
            get {
                return ResourceManager.GetString("RowCaption_ATStart", resourceCulture);
            }
        }
        
        internal static string RowCaption_AutoManual {
            get {
                return ResourceManager.GetString("RowCaption_AutoManual", resourceCulture);
            }
        }
        
        internal static string RowCaption_AutoManual2 {
            get {
                return ResourceManager.GetString("RowCaption_AutoManual2", resourceCulture);
            }
        }
        
        internal static string RowCaption_AutoPIDSVSection {
            get {
                return ResourceManager.GetString("RowCaption_AutoPIDSVSection", resourceCulture);
            }
        }
        
        internal static string RowCaption_AutoTuning {
            get {
                return ResourceManager.GetString("RowCaption_AutoTuning", resourceCulture);
            }
        }
        
        internal static string RowCaption_Bias {
            get {
                return ResourceManager.GetString("RowCaption_Bias", resourceCulture);
            }
        }
        
        internal static string RowCaption_ChangeLimitDown {
            get {
                return ResourceManager.GetString("RowCaption_ChangeLimitDown", resourceCulture);
            }
        }
        
        internal static string RowCaption_ChangeLimitUp {
            get {
                return ResourceManager.GetString("RowCaption_ChangeLimitUp", resourceCulture);
            }
        }
        
        internal static string RowCaption_ChangeRateDown {
            get {
                return ResourceManager.GetString("RowCaption_ChangeRateDown", resourceCulture);
            }
        }
        
        internal static string RowCaption_ChangeRateTimeUnit {
            get {
                return ResourceManager.GetString("RowCaption_ChangeRateTimeUnit", resourceCulture);
            }
        }
        
        internal static string RowCaption_ChangeRateUp {
            get {
                return ResourceManager.GetString("RowCaption_ChangeRateUp", resourceCulture);
            }
        }
        
        internal static string RowCaption_Com2TransmissionKind {
            get {
                return ResourceManager.GetString("RowCaption_Com2TransmissionKind", resourceCulture);
            }
        }
        
        internal static string RowCaption_CommOutputHighSpanRevision {
            get {
                return ResourceManager.GetString("RowCaption_CommOutputHighSpanRevision", resourceCulture);
            }
        }
        
        internal static string RowCaption_CommOutputHighZeroRevision {
            get {
                return ResourceManager.GetString("RowCaption_CommOutputHighZeroRevision", resourceCulture);
            }
        }
        
        internal static string RowCaption_CommOutputSpanRevision {
            get {
                return ResourceManager.GetString("RowCaption_CommOutputSpanRevision", resourceCulture);
            }
        }
        
        internal static string RowCaption_CommOutputZeroRevision {
            get {
                return ResourceManager.GetString("RowCaption_CommOutputZeroRevision", resourceCulture);
            }
        }
        
        internal static string RowCaption_ControlMethod {
            get {
                return ResourceManager.GetString("RowCaption_ControlMethod", resourceCulture);
            }
        }
        
        internal static string RowCaption_CtDisplay {
            get {
                return ResourceManager.GetString("RowCaption_CtDisplay", resourceCulture);
            }
        }
        
        internal static string RowCaption_CtInputSpanRevision {
            get {
                return ResourceManager.GetString("RowCaption_CtInputSpanRevision", resourceCulture);
            }
        }
        
        internal static string RowCaption_CtInputZeroRevision {
            get {
                return ResourceManager.GetString("RowCaption_CtInputZeroRevision", resourceCulture);
            }
        }
        
        internal static string RowCaption_D {
            get {
                return ResourceManager.GetString("RowCaption_D", resourceCulture);
            }
        }
        
        internal static string RowCaption_D_Second {
            get {
                return ResourceManager.GetString("RowCaption_D_Second", resourceCulture);
            }
        }
        
        internal static string RowCaption_DeadZone {
            get {
                return ResourceManager.GetString("RowCaption_DeadZone", resourceCulture);
            }
        }
        
        internal static string RowCaption_DeadZone_Second {
            get {
                return ResourceManager.GetString("RowCaption_DeadZone_Second", resourceCulture);
            }
        }
        
        internal static string RowCaption_DeadZone1 {
            get {
                return ResourceManager.GetString("RowCaption_DeadZone1", resourceCulture);
            }
        }
        
        internal static string RowCaption_DeadZone2 {
            get {
                return ResourceManager.GetString("RowCaption_DeadZone2", resourceCulture);
            }
        }
        
        internal static string RowCaption_DeadZone3 {
            get {
                return ResourceManager.GetString("RowCaption_DeadZone3", resourceCulture);
            }
        }
        
        internal static string RowCaption_DeadZone4 {
            get {
                return ResourceManager.GetString("RowCaption_DeadZone4", resourceCulture);
            }
        }
        
        internal static string RowCaption_DigitalFilter {
            get {
                return ResourceManager.GetString("RowCaption_DigitalFilter", resourceCulture);
            }
        }
        
        internal static string RowCaption_DisplayBacklight {
            get {
                return ResourceManager.GetString("RowCaption_DisplayBacklight", resourceCulture);
            }
        }
        
        internal static string RowCaption_DisplayContrast {
            get {
                return ResourceManager.GetString("RowCaption_DisplayContrast", resourceCulture);
            }
        }
        
        internal static string RowCaption_DisplaySVPoint {
            get {
                return ResourceManager.GetString("RowCaption_DisplaySVPoint", resourceCulture);
            }
        }
        
        internal static string RowCaption_DNo9 {
            get {
                return ResourceManager.GetString("RowCaption_DNo9", resourceCulture);
            }
        }
        
        internal static string RowCaption_FBDeadBand {
            get {
                return ResourceManager.GetString("RowCaption_FBDeadBand", resourceCulture);
            }
        }
        
        internal static string RowCaption_FBSpan {
            get {
                return ResourceManager.GetString("RowCaption_FBSpan", resourceCulture);
            }
        }
        
        internal static string RowCaption_FBTuning {
            get {
                return ResourceManager.GetString("RowCaption_FBTuning", resourceCulture);
            }
        }
        
        internal static string RowCaption_FBZero {
            get {
                return ResourceManager.GetString("RowCaption_FBZero", resourceCulture);
            }
        }
        
        internal static string RowCaption_FirstOutputSpanRevision {
            get {
                return ResourceManager.GetString("RowCaption_FirstOutputSpanRevision", resourceCulture);
            }
        }
        
        internal static string RowCaption_FirstOutputZeroRevision {
            get {
                return ResourceManager.GetString("RowCaption_FirstOutputZeroRevision", resourceCulture);
            }
        }
        
        internal static string RowCaption_From1 {
            get {
                return ResourceManager.GetString("RowCaption_From1", resourceCulture);
            }
        }
        
        internal static string RowCaption_From2 {
            get {
                return ResourceManager.GetString("RowCaption_From2", resourceCulture);
            }
        }
        
        internal static string RowCaption_From3 {
            get {
                return ResourceManager.GetString("RowCaption_From3", resourceCulture);
            }
        }
        
        internal static string RowCaption_From4 {
            get {
                return ResourceManager.GetString("RowCaption_From4", resourceCulture);
            }
        }
        
        internal static string RowCaption_Gap {
            get {
                return ResourceManager.GetString("RowCaption_Gap", resourceCulture);
            }
        }
        
        internal static string RowCaption_HighKind {
            get {
                return ResourceManager.GetString("RowCaption_HighKind", resourceCulture);
            }
        }
        
        internal static string RowCaption_HighScaleSpan {
            get {
                return ResourceManager.GetString("RowCaption_HighScaleSpan", resourceCulture);
            }
        }
        
        internal static string RowCaption_HighScaleZero {
            get {
                return ResourceManager.GetString("RowCaption_HighScaleZero", resourceCulture);
            }
        }
        
        internal static string RowCaption_I {
            get {
                return ResourceManager.GetString("RowCaption_I", resourceCulture);
            }
        }
        
        internal static string RowCaption_I_Second {
            get {
                return ResourceManager.GetString("RowCaption_I_Second", resourceCulture);
            }
        }
        
        internal static string RowCaption_INo9 {
            get {
                return ResourceManager.GetString("RowCaption_INo9", resourceCulture);
            }
        }
        
        internal static string RowCaption_KeyBacklight {
            get {
                return ResourceManager.GetString("RowCaption_KeyBacklight", resourceCulture);
            }
        }
        
        internal static string RowCaption_LimitMax_Second {
            get {
                return ResourceManager.GetString("RowCaption_LimitMax_Second", resourceCulture);
            }
        }
        
        internal static string RowCaption_LimitMin_Second {
            get {
                return ResourceManager.GetString("RowCaption_LimitMin_Second", resourceCulture);
            }
        }
        
        internal static string RowCaption_LinearScaleSpan {
            get {
                return ResourceManager.GetString("RowCaption_LinearScaleSpan", resourceCulture);
            }
        }
        
        internal static string RowCaption_LinearScaleZero {
            get {
                return ResourceManager.GetString("RowCaption_LinearScaleZero", resourceCulture);
            }
        }
        
        internal static string RowCaption_OutputLimiterMax {
            get {
                return ResourceManager.GetString("RowCaption_OutputLimiterMax", resourceCulture);
            }
        }
        
        internal static string RowCaption_OutputLimiterMin {
            get {
                return ResourceManager.GetString("RowCaption_OutputLimiterMin", resourceCulture);
            }
        }
        
        internal static string RowCaption_OutputManual {
            get {
                return ResourceManager.GetString("RowCaption_OutputManual", resourceCulture);
            }
        }
        
        internal static string RowCaption_OutputManual2 {
            get {
                return ResourceManager.GetString("RowCaption_OutputManual2", resourceCulture);
            }
        }
        
        internal static string RowCaption_OutputPreset {
            get {
                return ResourceManager.GetString("RowCaption_OutputPreset", resourceCulture);
            }
        }
        
        internal static string RowCaption_OutputRateLimitDown {
            get {
                return ResourceManager.GetString("RowCaption_OutputRateLimitDown", resourceCulture);
            }
        }
        
        internal static string RowCaption_OutputRateLimitUp {
            get {
                return ResourceManager.GetString("RowCaption_OutputRateLimitUp", resourceCulture);
            }
        }
        
        internal static string RowCaption_P {
            get {
                return ResourceManager.GetString("RowCaption_P", resourceCulture);
            }
        }
        
        internal static string RowCaption_P_Second {
            get {
                return ResourceManager.GetString("RowCaption_P_Second", resourceCulture);
            }
        }
        
        internal static string RowCaption_PIDNo {
            get {
                return ResourceManager.GetString("RowCaption_PIDNo", resourceCulture);
            }
        }
        
        internal static string RowCaption_PNo9 {
            get {
                return ResourceManager.GetString("RowCaption_PNo9", resourceCulture);
            }
        }
        
        internal static string RowCaption_PresetManual {
            get {
                return ResourceManager.GetString("RowCaption_PresetManual", resourceCulture);
            }
        }
        
        internal static string RowCaption_PresetManual_Second {
            get {
                return ResourceManager.GetString("RowCaption_PresetManual_Second", resourceCulture);
            }
        }
        
        internal static string RowCaption_PulseCycle {
            get {
                return ResourceManager.GetString("RowCaption_PulseCycle", resourceCulture);
            }
        }
        
        internal static string RowCaption_PulseCycle_Second {
            get {
                return ResourceManager.GetString("RowCaption_PulseCycle_Second", resourceCulture);
            }
        }
        
        internal static string RowCaption_PVErrorOver {
            get {
                return ResourceManager.GetString("RowCaption_PVErrorOver", resourceCulture);
            }
        }
        
        internal static string RowCaption_PVErrorUnder {
            get {
                return ResourceManager.GetString("RowCaption_PVErrorUnder", resourceCulture);
            }
        }
        
        internal static string RowCaption_PvHold {
            get {
                return ResourceManager.GetString("RowCaption_PvHold", resourceCulture);
            }
        }
        
        internal static string RowCaption_PVPoint {
            get {
                return ResourceManager.GetString("RowCaption_PVPoint", resourceCulture);
            }
        }
        
        internal static string RowCaption_Range {
            get {
                return ResourceManager.GetString("RowCaption_Range", resourceCulture);
            }
        }
        
        internal static string RowCaption_RangeMax {
            get {
                return ResourceManager.GetString("RowCaption_RangeMax", resourceCulture);
            }
        }
        
        internal static string RowCaption_RangeMin {
            get {
                return ResourceManager.GetString("RowCaption_RangeMin", resourceCulture);
            }
        }
        
        internal static string RowCaption_RangeSpanRevision {
            get {
                return ResourceManager.GetString("RowCaption_RangeSpanRevision", resourceCulture);
            }
        }
        
        internal static string RowCaption_RangeZeroRevision {
            get {
                return ResourceManager.GetString("RowCaption_RangeZeroRevision", resourceCulture);
            }
        }
        
        internal static string RowCaption_Ratio {
            get {
                return ResourceManager.GetString("RowCaption_Ratio", resourceCulture);
            }
        }
        
        internal static string RowCaption_RemoteFilter {
            get {
                return ResourceManager.GetString("RowCaption_RemoteFilter", resourceCulture);
            }
        }
        
        internal static string RowCaption_RemoteInputSpanRevision {
            get {
                return ResourceManager.GetString("RowCaption_RemoteInputSpanRevision", resourceCulture);
            }
        }
        
        internal static string RowCaption_RemoteInputZeroRevision {
            get {
                return ResourceManager.GetString("RowCaption_RemoteInputZeroRevision", resourceCulture);
            }
        }
        
        internal static string RowCaption_RemoteScaleSpan {
            get {
                return ResourceManager.GetString("RowCaption_RemoteScaleSpan", resourceCulture);
            }
        }
        
        internal static string RowCaption_RemoteScaleZero {
            get {
                return ResourceManager.GetString("RowCaption_RemoteScaleZero", resourceCulture);
            }
        }
        
        internal static string RowCaption_RemoteShift {
            get {
                return ResourceManager.GetString("RowCaption_RemoteShift", resourceCulture);
            }
        }
        
        internal static string RowCaption_RemoteSV {
            get {
                return ResourceManager.GetString("RowCaption_RemoteSV", resourceCulture);
            }
        }
        
        internal static string RowCaption_RemoteSwitch {
            get {
                return ResourceManager.GetString("RowCaption_RemoteSwitch", resourceCulture);
            }
        }
        
        internal static string RowCaption_RestorPowerAction {
            get {
                return ResourceManager.GetString("RowCaption_RestorPowerAction", resourceCulture);
            }
        }
        
        internal static string RowCaption_RJ {
            get {
                return ResourceManager.GetString("RowCaption_RJ", resourceCulture);
            }
        }
        
        internal static string RowCaption_RunMode {
            get {
                return ResourceManager.GetString("RowCaption_RunMode", resourceCulture);
            }
        }
        
        internal static string RowCaption_SecondOutputLimitMax {
            get {
                return ResourceManager.GetString("RowCaption_SecondOutputLimitMax", resourceCulture);
            }
        }
        
        internal static string RowCaption_SecondOutputSpanRevision {
            get {
                return ResourceManager.GetString("RowCaption_SecondOutputSpanRevision", resourceCulture);
            }
        }
        
        internal static string RowCaption_SecondOutputZeroRevision {
            get {
                return ResourceManager.GetString("RowCaption_SecondOutputZeroRevision", resourceCulture);
            }
        }
        
        internal static string RowCaption_SensorRevision {
            get {
                return ResourceManager.GetString("RowCaption_SensorRevision", resourceCulture);
            }
        }
        
        internal static string RowCaption_SettingLock {
            get {
                return ResourceManager.GetString("RowCaption_SettingLock", resourceCulture);
            }
        }
        
        internal static string RowCaption_SplitDirect {
            get {
                return ResourceManager.GetString("RowCaption_SplitDirect", resourceCulture);
            }
        }
        
        internal static string RowCaption_SplitReverse {
            get {
                return ResourceManager.GetString("RowCaption_SplitReverse", resourceCulture);
            }
        }
        
        internal static string RowCaption_StandardKind {
            get {
                return ResourceManager.GetString("RowCaption_StandardKind", resourceCulture);
            }
        }
        
        internal static string RowCaption_StandardScaleSpan {
            get {
                return ResourceManager.GetString("RowCaption_StandardScaleSpan", resourceCulture);
            }
        }
        
        internal static string RowCaption_StandardScaleZero {
            get {
                return ResourceManager.GetString("RowCaption_StandardScaleZero", resourceCulture);
            }
        }
        
        internal static string RowCaption_SV {
            get {
                return ResourceManager.GetString("RowCaption_SV", resourceCulture);
            }
        }
        
        internal static string RowCaption_SvLimitMax {
            get {
                return ResourceManager.GetString("RowCaption_SvLimitMax", resourceCulture);
            }
        }
        
        internal static string RowCaption_SvLimitMin {
            get {
                return ResourceManager.GetString("RowCaption_SvLimitMin", resourceCulture);
            }
        }
        
        internal static string RowCaption_SVPoint {
            get {
                return ResourceManager.GetString("RowCaption_SVPoint", resourceCulture);
            }
        }
        
        internal static string RowCaption_SwitchPID {
            get {
                return ResourceManager.GetString("RowCaption_SwitchPID", resourceCulture);
            }
        }
        
        internal static string RowCaption_TerminalNo12 {
            get {
                return ResourceManager.GetString("RowCaption_TerminalNo12", resourceCulture);
            }
        }
        
        internal static string RowCaption_TerminalNo13 {
            get {
                return ResourceManager.GetString("RowCaption_TerminalNo13", resourceCulture);
            }
        }
        
        internal static string RowCaption_TerminalNo14 {
            get {
                return ResourceManager.GetString("RowCaption_TerminalNo14", resourceCulture);
            }
        }
        
        internal static string RowCaption_TerminalNo15 {
            get {
                return ResourceManager.GetString("RowCaption_TerminalNo15", resourceCulture);
            }
        }
        
        internal static string RowCaption_TerminalNo16 {
            get {
                return ResourceManager.GetString("RowCaption_TerminalNo16", resourceCulture);
            }
        }
        
        internal static string RowCaption_TerminalNo17 {
            get {
                return ResourceManager.GetString("RowCaption_TerminalNo17", resourceCulture);
            }
        }
        
        internal static string RowCaption_TerminalNo19 {
            get {
                return ResourceManager.GetString("RowCaption_TerminalNo19", resourceCulture);
            }
        }
        
        internal static string RowCaption_TerminalNo20 {
            get {
                return ResourceManager.GetString("RowCaption_TerminalNo20", resourceCulture);
            }
        }
        
        internal static string RowCaption_TerminalNo21 {
            get {
                return ResourceManager.GetString("RowCaption_TerminalNo21", resourceCulture);
            }
        }
        
        internal static string RowCaption_TerminalNo22 {
            get {
                return ResourceManager.GetString("RowCaption_TerminalNo22", resourceCulture);
            }
        }
        
        internal static string RowCaption_TerminalNo23 {
            get {
                return ResourceManager.GetString("RowCaption_TerminalNo23", resourceCulture);
            }
        }
        
        internal static string RowCaption_TerminalNo24 {
            get {
                return ResourceManager.GetString("RowCaption_TerminalNo24", resourceCulture);
            }
        }
        
        internal static string RowCaption_TerminalNo26 {
            get {
                return ResourceManager.GetString("RowCaption_TerminalNo26", resourceCulture);
            }
        }
        
        internal static string RowCaption_TerminalNo27 {
            get {
                return ResourceManager.GetString("RowCaption_TerminalNo27", resourceCulture);
            }
        }
        
        internal static string RowCaption_TerminalNo28 {
            get {
                return ResourceManager.GetString("RowCaption_TerminalNo28", resourceCulture);
            }
        }
        
        internal static string RowCaption_TerminalNo29 {
            get {
                return ResourceManager.GetString("RowCaption_TerminalNo29", resourceCulture);
            }
        }
        
        internal static string RowCaption_TerminalNo30 {
            get {
                return ResourceManager.GetString("RowCaption_TerminalNo30", resourceCulture);
            }
        }
        
        internal static string RowCaption_TerminalNo31 {
            get {
                return ResourceManager.GetString("RowCaption_TerminalNo31", resourceCulture);
            }
        }
        
        internal static string RowCaption_TerminalNo32 {
            get {
                return ResourceManager.GetString("RowCaption_TerminalNo32", resourceCulture);
            }
        }
        
        internal static string RowCaption_TerminalNo33 {
            get {
                return ResourceManager.GetString("RowCaption_TerminalNo33", resourceCulture);
            }
        }
        
        internal static string RowCaption_Tracking {
            get {
                return ResourceManager.GetString("RowCaption_Tracking", resourceCulture);
            }
        }
        
        internal static string RowCaption_TransmissionKind {
            get {
                return ResourceManager.GetString("RowCaption_TransmissionKind", resourceCulture);
            }
        }
        
        internal static string RowCaption_TransmissionScaleSpan {
            get {
                return ResourceManager.GetString("RowCaption_TransmissionScaleSpan", resourceCulture);
            }
        }
        
        internal static string RowCaption_TransmissionScaleZero {
            get {
                return ResourceManager.GetString("RowCaption_TransmissionScaleZero", resourceCulture);
            }
        }
        
        internal static string RowCaption_TransmissionType {
            get {
                return ResourceManager.GetString("RowCaption_TransmissionType", resourceCulture);
            }
        }
        
        internal static string RowCaption_Unit {
            get {
                return ResourceManager.GetString("RowCaption_Unit", resourceCulture);
            }
        }
        
        internal static string RunDefDisplay_PV_Output {
            get {
                return ResourceManager.GetString("RunDefDisplay_PV_Output", resourceCulture);
            }
        }
        
        internal static string RunDefDisplay_PV_Output2 {
            get {
                return ResourceManager.GetString("RunDefDisplay_PV_Output2", resourceCulture);
            }
        }
        
        internal static string RunDefDisplay_PV_StepTime {
            get {
                return ResourceManager.GetString("RunDefDisplay_PV_StepTime", resourceCulture);
            }
        }
        
        internal static string RunDefDisplay_PV_SV {
            get {
                return ResourceManager.GetString("RunDefDisplay_PV_SV", resourceCulture);
            }
        }
        
        internal static string RunMode_READY {
            get {
                return ResourceManager.GetString("RunMode_READY", resourceCulture);
            }
        }
        
        internal static string RunMode_RUN {
            get {
                return ResourceManager.GetString("RunMode_RUN", resourceCulture);
            }
        }
        
        internal static string RunningMode_ConstOperation {
            get {
                return ResourceManager.GetString("RunningMode_ConstOperation", resourceCulture);
            }
        }
        
        internal static string RunningMode_ProgramOperation {
            get {
                return ResourceManager.GetString("RunningMode_ProgramOperation", resourceCulture);
            }
        }
        
        internal static string RunningNumber_NumberFormat {
            get {
                return ResourceManager.GetString("RunningNumber_NumberFormat", resourceCulture);
            }
        }
        
        internal static string RunSvDisplay_Blank {
            get {
                return ResourceManager.GetString("RunSvDisplay_Blank", resourceCulture);
            }
        }
        
        internal static string RunSvDisplay_Multiple {
            get {
                return ResourceManager.GetString("RunSvDisplay_Multiple", resourceCulture);
            }
        }
        
        internal static string RunSvDisplay_SV {
            get {
                return ResourceManager.GetString("RunSvDisplay_SV", resourceCulture);
            }
        }
        
        internal static string RunTimeDisplay_PassStep {
            get {
                return ResourceManager.GetString("RunTimeDisplay_PassStep", resourceCulture);
            }
        }
        
        internal static string RunTimeDisplay_RemainStep {
            get {
                return ResourceManager.GetString("RunTimeDisplay_RemainStep", resourceCulture);
            }
        }
        
        internal static string Shared_ExternalInput {
            get {
                return ResourceManager.GetString("Shared_ExternalInput", resourceCulture);
            }
        }
        
        internal static string Shared_No1Value {
            get {
                return ResourceManager.GetString("Shared_No1Value", resourceCulture);
            }
        }
        
        internal static string Shared_No2Value {
            get {
                return ResourceManager.GetString("Shared_No2Value", resourceCulture);
            }
        }
        
        internal static string Shared_No3Value {
            get {
                return ResourceManager.GetString("Shared_No3Value", resourceCulture);
            }
        }
        
        internal static string Shared_No4Value {
            get {
                return ResourceManager.GetString("Shared_No4Value", resourceCulture);
            }
        }
        
        internal static string Shared_No5Value {
            get {
                return ResourceManager.GetString("Shared_No5Value", resourceCulture);
            }
        }
        
        internal static string Shared_No6Value {
            get {
                return ResourceManager.GetString("Shared_No6Value", resourceCulture);
            }
        }
        
        internal static string Shared_No7Value {
            get {
                return ResourceManager.GetString("Shared_No7Value", resourceCulture);
            }
        }
        
        internal static string Shared_No8Value {
            get {
                return ResourceManager.GetString("Shared_No8Value", resourceCulture);
            }
        }
        
        internal static string Shared_None {
            get {
                return ResourceManager.GetString("Shared_None", resourceCulture);
            }
        }
        
        internal static string SignalType_MA4_20 {
            get {
                return ResourceManager.GetString("SignalType_MA4_20", resourceCulture);
            }
        }
        
        internal static string SignalType_Other {
            get {
                return ResourceManager.GetString("SignalType_Other", resourceCulture);
            }
        }
        
        internal static string SignalType_V0_1 {
            get {
                return ResourceManager.GetString("SignalType_V0_1", resourceCulture);
            }
        }
        
        internal static string SignalType_V0_10 {
            get {
                return ResourceManager.GetString("SignalType_V0_10", resourceCulture);
            }
        }
        
        internal static string SVSettingChangeRateType_Hour {
            get {
                return ResourceManager.GetString("SVSettingChangeRateType_Hour", resourceCulture);
            }
        }
        
        internal static string SVSettingChangeRateType_Minute {
            get {
                return ResourceManager.GetString("SVSettingChangeRateType_Minute", resourceCulture);
            }
        }
        
        internal static string SVSettingChangeRateType_Second {
            get {
                return ResourceManager.GetString("SVSettingChangeRateType_Second", resourceCulture);
            }
        }
        
        internal static string SwitchPID_AutoSwitch {
            get {
                return ResourceManager.GetString("SwitchPID_AutoSwitch", resourceCulture);
            }
        }
        
        internal static string SwitchPID_RunNo {
            get {
                return ResourceManager.GetString("SwitchPID_RunNo", resourceCulture);
            }
        }
        
        internal static string TimeUnit_H_M {
            get {
                return ResourceManager.GetString("TimeUnit_H_M", resourceCulture);
            }
        }
        
        internal static string TimeUnit_M_S {
            get {
                return ResourceManager.GetString("TimeUnit_M_S", resourceCulture);
            }
        }
        
        internal static string Tracking_Off {
            get {
                return ResourceManager.GetString("Tracking_Off", resourceCulture);
            }
        }
        
        internal static string Tracking_On {
            get {
                return ResourceManager.GetString("Tracking_On", resourceCulture);
            }
        }
        
        internal static string TransmissionOutputType_None {
            get {
                return ResourceManager.GetString("TransmissionOutputType_None", resourceCulture);
            }
        }
        
        internal static string TransmissionOutputType_Output2 {
            get {
                return ResourceManager.GetString("TransmissionOutputType_Output2", resourceCulture);
            }
        }
        
        internal static string TransmissionOutputType_Signal0_10V {
            get {
                return ResourceManager.GetString("TransmissionOutputType_Signal0_10V", resourceCulture);
            }
        }
        
        internal static string TransmissionOutputType_Signal0_10V_Output2 {
            get {
                return ResourceManager.GetString("TransmissionOutputType_Signal0_10V_Output2", resourceCulture);
            }
        }
        
        internal static string TransmissionOutputType_Signal0_1V {
            get {
                return ResourceManager.GetString("TransmissionOutputType_Signal0_1V", resourceCulture);
            }
        }
        
        internal static string TransmissionOutputType_Signal0_1V_Output2 {
            get {
                return ResourceManager.GetString("TransmissionOutputType_Signal0_1V_Output2", resourceCulture);
            }
        }
        
        internal static string TransmissionOutputType_Signal4_20mA {
            get {
                return ResourceManager.GetString("TransmissionOutputType_Signal4_20mA", resourceCulture);
            }
        }
        
        internal static string TransmissionOutputType_Signal4_20mV_Output2 {
            get {
                return ResourceManager.GetString("TransmissionOutputType_Signal4_20mV_Output2", resourceCulture);
            }
        }
        
        internal static string TransmissionType_MFB {
            get {
                return ResourceManager.GetString("TransmissionType_MFB", resourceCulture);
            }
        }
        
        internal static string TransmissionType_MV {
            get {
                return ResourceManager.GetString("TransmissionType_MV", resourceCulture);
            }
        }
        
        internal static string TransmissionType_MV2 {
            get {
                return ResourceManager.GetString("TransmissionType_MV2", resourceCulture);
            }
        }
        
        internal static string TransmissionType_PV {
            get {
                return ResourceManager.GetString("TransmissionType_PV", resourceCulture);
            }
        }
        
        internal static string TransmissionType_SV {
            get {
                return ResourceManager.GetString("TransmissionType_SV", resourceCulture);
            }
        }
    }
}
