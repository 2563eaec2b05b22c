/*
 * Builds a panel of eleven drop-down lists, one for each position of a model code, and turns the
 * current selections back into code characters. The constructor lays out the controls and
 * Initialize then fills each list. The size list is filled first, because the output,
 * communication, transmission, remote and event lists are built from the selected size and are
 * rebuilt by handlers hooked to the size list's SelectedValueChanged. The event list is also
 * rebuilt when the second adjustment output changes. SetModelCode pushes a code string into the
 * lists, the code properties read them back out, and every list change is forwarded through
 * ValueChanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using NorroRio.ProjectARC.Extentions;

namespace NorroRio.ProjectARC.DB6Series
{
    public partial class DB600WizardControl : UserControl
    {

        #region プロパティ

        /// <summary>
        /// サイズ記号を取得します。
        /// </summary>
        public string SizeCode
        {
            // Unboxes the size list's SelectedValue to the enum and returns its code. With no
            // selection, SelectedValue is null and the unboxing throws NullReferenceException.
            // Each code property below works the same way on its own list.
            get { return ((ModelSizeType)this.sizeComboBox.SelectedValue).GetCode(); }
        }

        /// <summary>
        /// 制御アルゴリズム記号を取得します。
        /// </summary>
        public string ControlAlgorithm
        {
            // This list holds only the four fixed entries added in Initialize, so the code
            // returned is always one of those four algorithms' codes.
            get { return ((ControlAlgorithmType)this.algorithmComboBox.SelectedValue).GetCode(); }
        }

        /// <summary>
        /// 調節出力1の記号を取得します。
        /// </summary>
        public string AdjustmentMode1Code
        {
            get { return ((AdjustmentOutputType)this.adjustmentMode1ComboBox.SelectedValue).GetCode(); }
        }

        /// <summary>
        /// 調節出力2の記号を取得します。
        /// </summary>
        public string AdjustmentMode2Code
        {
            // The entries of this list come from the selected size's usable types for OutputNo2,
            // so the value read here is one of those types.
            get { return ((AdjustmentOutputType)this.adjustmentMode2ComboBox.SelectedValue).GetCode(); }
        }

        /// <summary>
        /// 通信インターフェイスの記号を取得します。
        /// </summary>
        public string CommInterfaceCode
        {
            get { return ((CommInterfaceType)this.commInterfaceComboBox.SelectedValue).GetCode(); }
        }

        /// <summary>
        /// 伝送出力の記号を取得します。
        /// </summary>
        public string TransmissionSignalCode
        {
            get { return ((TransmissionOutputType)this.transmissionComboBox.SelectedValue).GetCode(); }
        }

        /// <summary>
        /// 遠隔入力の記号を取得します。
        /// </summary>
        public string RemoteSignalCode
        {
            get { return ((RemoteInputType)this.remoteComboBox.SelectedValue).GetCode(); }
        }

        /// <summary>
        /// プログラムの記号を取得します。
        /// </summary>
        public string ProgramCode
        {
            get { return ((ProgramType)this.programComboBox.SelectedValue).GetCode(); }
        }

        /// <summary>
        /// イベントの記号を取得します。
        /// </summary>
        public string EventCode
        {
            get { return ((EventOutputType)this.eventComboBox.SelectedValue).GetCode(); }
        }

        /// <summary>
        /// 防水の記号を取得います。
        /// </summary>
        public string WaterproofCode 
        {
            // The property name differs from the list it reads: the value comes from the option
            // list, which is filled with every OptionType value.
            get { return ((OptionType)this.optionComboBox.SelectedValue).GetCode(); }
        }

        /// <summary>
        /// 電源電圧の記号を取得します。
        /// </summary>
        public string PowervoltageCode
        {
            get { return ((PowerVoltage)this.powerVoltageComboBox.SelectedValue).GetCode(); }
        }

        /// <summary>
        /// 値の変更時に発生します。
        /// </summary>
        public event EventHandler ValueChanged;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// <see cref="NorroRio.ProjectARC.DB6Series.DB600WizardControl"/>クラスのインスタンスを初期化します。
        /// </summary>
        public DB600WizardControl()
        {
            // InitializeComponent must run first because it creates the combo boxes that
            // Initialize fills and subscribes to. In the reverse order every combo field would
            // still be null.
            this.InitializeComponent();
            this.Initialize();
        }

        #endregion

        #region メソッド

        private void Initialize()
        {
            // Filled first because the size-dependent builders below cast
            // sizeComboBox.SelectedValue to ModelSizeType at once. With an empty size list those
            // casts would fail.
            this.CreateComboBox<ModelSizeType>(this.sizeComboBox, r => string.Format("{0} : {1}", r.GetCode(), r.GetDisplayName()));

            // アルゴリズムは制限なしで固定
            var comboSources = new List<Tuple<ControlAlgorithmType, string>>();
            // The entries keep the fixed order PID2, ZPID2, PID, ZPID whatever the size. Each
            // entry pairs the value with a "code : display name" label, the same label form every
            // list here uses.
            comboSources.Add(Tuple.Create(ControlAlgorithmType.PID2, string.Format("{0} : {1}", ControlAlgorithmType.PID2.GetCode(), ControlAlgorithmType.PID2.GetDisplayName())));
            comboSources.Add(Tuple.Create(ControlAlgorithmType.ZPID2, string.Format("{0} : {1}", ControlAlgorithmType.ZPID2.GetCode(), ControlAlgorithmType.ZPID2.GetDisplayName())));
            comboSources.Add(Tuple.Create(ControlAlgorithmType.PID, string.Format("{0} : {1}", ControlAlgorithmType.PID.GetCode(), ControlAlgorithmType.PID.GetDisplayName())));
            comboSources.Add(Tuple.Create(ControlAlgorithmType.ZPID, string.Format("{0} : {1}", ControlAlgorithmType.ZPID.GetCode(), ControlAlgorithmType.ZPID.GetDisplayName())));
            this.algorithmComboBox.SetDataSource(comboSources);

            // Both adjustment lists use the same size lookup but pass OutputNo1 or OutputNo2, so
            // the two lists can offer different types for the same size.
            this.CreateOutputTypeCombo(this.adjustmentMode1ComboBox, OutputKind.OutputNo1);
            this.CreateOutputTypeCombo(this.adjustmentMode2ComboBox, OutputKind.OutputNo2);
            this.CreateCommTypeCombo(this.commInterfaceComboBox);
            this.CreateTransTypeCombo(this.transmissionComboBox);
            this.CreateRemoteTypeCombo(this.remoteComboBox);
            this.CreateComboBox<ProgramType>(this.programComboBox, r => string.Format("{0} : {1}", r.GetCode(), r.GetDisplayName()));
            // Must come after the adjustment lists are built, because it hooks
            // adjustmentMode2ComboBox's change event so that it rebuilds the event labels.
            this.CreateEventTypeCombo(this.eventComboBox);
            this.CreateComboBox<OptionType>(this.optionComboBox, r => string.Format("{0} : {1}", r.GetCode(), r.GetDisplayName()));
            this.CreateComboBox<PowerVoltage>(this.powerVoltageComboBox, r => string.Format("{0} : {1}", r.GetCode(), r.GetDisplayName()));

            // Hooked after the Create calls, so on a size change the rebuild handlers added there
            // run before ValueChanged is raised, and listeners see the dependent lists already
            // refreshed. Changes raised while the lists were first bound above happen before these
            // subscriptions and so do not reach ValueChanged.
            this.sizeComboBox.SelectedValueChanged += this.ComboBox_SelectedValueChanged;
            this.algorithmComboBox.SelectedValueChanged += this.ComboBox_SelectedValueChanged;
            this.adjustmentMode1ComboBox.SelectedValueChanged += this.ComboBox_SelectedValueChanged;
            this.adjustmentMode2ComboBox.SelectedValueChanged += this.ComboBox_SelectedValueChanged;
            this.commInterfaceComboBox.SelectedValueChanged += this.ComboBox_SelectedValueChanged;
            this.transmissionComboBox.SelectedValueChanged += this.ComboBox_SelectedValueChanged;
            this.remoteComboBox.SelectedValueChanged += this.ComboBox_SelectedValueChanged;
            this.programComboBox.SelectedValueChanged += this.ComboBox_SelectedValueChanged;
            this.eventComboBox.SelectedValueChanged += this.ComboBox_SelectedValueChanged;
            this.optionComboBox.SelectedValueChanged += this.ComboBox_SelectedValueChanged;
            this.powerVoltageComboBox.SelectedValueChanged += this.ComboBox_SelectedValueChanged;
        }

        /// <summary>
        /// Builds the list of adjustment output types usable with the selected size for the given
        /// output slot, then keeps it in step with the size list. The handler shares comboSources,
        /// size and kind with this method through its closure. The handler is never unsubscribed
        /// and lives as long as the size list.
        /// </summary>
        private void CreateOutputTypeCombo(System.Windows.Forms.ComboBox comboBox, OutputKind kind)
        {
            var comboSources = new List<Tuple<AdjustmentOutputType, string>>();

            ModelSizeType size = (ModelSizeType)this.sizeComboBox.SelectedValue;
            foreach (AdjustmentOutputType r in size.GetUsableOutputTypes(kind))
            {
                comboSources.Add(Tuple.Create(r, string.Format("{0} : {1}", r.GetCode(), r.GetDisplayName())));
            }
            comboBox.SetDataSource(comboSources);

            this.sizeComboBox.SelectedValueChanged += (sender, e) =>
            {
                // The same list instance is cleared and refilled from the new size, then bound
                // again so the combo shows the new contents.
                comboSources.Clear();
                size = (ModelSizeType)this.sizeComboBox.SelectedValue;
                foreach (AdjustmentOutputType r in size.GetUsableOutputTypes(kind))
                {
                    comboSources.Add(Tuple.Create(r, string.Format("{0} : {1}", r.GetCode(), r.GetDisplayName())));
                }
                comboBox.SetDataSource(comboSources);
            };
        }

        /// <summary>
        /// Same pattern as CreateOutputTypeCombo, but the label passes size to GetDisplayName. The
        /// text for one communication type can therefore differ between sizes, and it is recomputed
        /// on each size change.
        /// </summary>
        private void CreateCommTypeCombo(System.Windows.Forms.ComboBox comboBox)
        {
            var comboSources = new List<Tuple<CommInterfaceType, string>>();

            ModelSizeType size = (ModelSizeType)this.sizeComboBox.SelectedValue;
            foreach (CommInterfaceType r in size.GetUsableCommTypes())
            {
                comboSources.Add(Tuple.Create(r, string.Format("{0} : {1}", r.GetCode(), r.GetDisplayName(size))));
            }
            comboBox.SetDataSource(comboSources);

            this.sizeComboBox.SelectedValueChanged += (sender, e) =>
            {
                comboSources.Clear();
                size = (ModelSizeType)this.sizeComboBox.SelectedValue;
                foreach (CommInterfaceType r in size.GetUsableCommTypes())
                {
                    comboSources.Add(Tuple.Create(r, string.Format("{0} : {1}", r.GetCode(), r.GetDisplayName(size))));
                }
                comboBox.SetDataSource(comboSources);
            };
        }

        /// <summary>
        /// Same pattern for transmission outputs: the entries come from GetUsableTransTypes for the
        /// selected size and are rebuilt whenever the size changes.
        /// </summary>
        private void CreateTransTypeCombo(System.Windows.Forms.ComboBox comboBox)
        {
            var comboSources = new List<Tuple<TransmissionOutputType, string>>();

            ModelSizeType size = (ModelSizeType)this.sizeComboBox.SelectedValue;
            foreach (TransmissionOutputType r in size.GetUsableTransTypes())
            {
                comboSources.Add(Tuple.Create(r, string.Format("{0} : {1}", r.GetCode(), r.GetDisplayName())));
            }
            comboBox.SetDataSource(comboSources);

            this.sizeComboBox.SelectedValueChanged += (sender, e) =>
            {
                comboSources.Clear();
                size = (ModelSizeType)this.sizeComboBox.SelectedValue;
                foreach (TransmissionOutputType r in size.GetUsableTransTypes())
                {
                    comboSources.Add(Tuple.Create(r, string.Format("{0} : {1}", r.GetCode(), r.GetDisplayName())));
                }
                comboBox.SetDataSource(comboSources);
            };
        }

        /// <summary>
        /// Remote input entries follow the selected size through GetUsableRemoteTypes and are
        /// rebuilt on each size change, like the lists above.
        /// </summary>
        private void CreateRemoteTypeCombo(System.Windows.Forms.ComboBox comboBox)
        {
            var comboSources = new List<Tuple<RemoteInputType, string>>();

            ModelSizeType size = (ModelSizeType)this.sizeComboBox.SelectedValue;
            foreach (RemoteInputType r in size.GetUsableRemoteTypes())
            {
                comboSources.Add(Tuple.Create(r, string.Format("{0} : {1}", r.GetCode(), r.GetDisplayName())));
            }
            comboBox.SetDataSource(comboSources);

            this.sizeComboBox.SelectedValueChanged += (sender, e) =>
            {
                comboSources.Clear();
                size = (ModelSizeType)this.sizeComboBox.SelectedValue;
                foreach (RemoteInputType r in size.GetUsableRemoteTypes())
                {
                    comboSources.Add(Tuple.Create(r, string.Format("{0} : {1}", r.GetCode(), r.GetDisplayName())));
                }
                comboBox.SetDataSource(comboSources);
            };
        }

        /// <summary>
        /// Builds the event list with two handlers that share one closure. The size handler
        /// rebuilds the list from the new size with plain labels, and the second-adjustment handler
        /// rebuilds the labels through GetDisplayName(mode2). Because the size handler assigns the
        /// shared size variable, the mode2 handler uses the latest size this closure has seen.
        /// </summary>
        private void CreateEventTypeCombo(System.Windows.Forms.ComboBox comboBox)
        {
            var comboSources = new List<Tuple<EventOutputType, string>>();

            ModelSizeType size = (ModelSizeType)this.sizeComboBox.SelectedValue;
            foreach (EventOutputType r in size.GetUsableEventTypes())
            {
                comboSources.Add(Tuple.Create(r, string.Format("{0} : {1}", r.GetCode(), r.GetDisplayName())));
            }
            comboBox.SetDataSource(comboSources);

            this.sizeComboBox.SelectedValueChanged += (sender, e) =>
            {
                comboSources.Clear();
                size = (ModelSizeType)this.sizeComboBox.SelectedValue;
                foreach (EventOutputType r in size.GetUsableEventTypes())
                {
                    comboSources.Add(Tuple.Create(r, string.Format("{0} : {1}", r.GetCode(), r.GetDisplayName())));
                }
                comboBox.SetDataSource(comboSources);
            };

            // 調節出力2で伝送出力1を使う場合、伝送出力(E2～E4)が使用できなくなるため再構成を行う
            this.adjustmentMode2ComboBox.SelectedValueChanged += (sender, e) =>
            {
                // Skips the change raised while the second adjustment list is being bound and has
                // no selection yet. Without this check the unboxing below would throw.
                if (this.adjustmentMode2ComboBox.SelectedValue == null)
                {
                    // 初期化時にイベントが発生してしまうため回避
                    return;
                }

                comboBox.SuspendLayout();
                // The current event selection is saved and assigned back after rebinding, so a
                // change of the second adjustment output relabels the entries instead of resetting
                // the choice. SuspendLayout and ResumeLayout around the rebuild batch the layout
                // work into one pass.
                object selectedValue = comboBox.SelectedValue;
                comboSources.Clear();
                AdjustmentOutputType mode2 = (AdjustmentOutputType)this.adjustmentMode2ComboBox.SelectedValue;
                foreach (EventOutputType r in size.GetUsableEventTypes())
                {
                    comboSources.Add(Tuple.Create(
                        r,
                        string.Format("{0} : {1}", r.GetCode(), r.GetDisplayName(mode2))));
                }
                comboBox.SetDataSource(comboSources);
                comboBox.SelectedValue = selectedValue;
                comboBox.ResumeLayout();
            };
        }

        /// <summary>
        /// 列挙型の値をコンボボックスのデータソースに設定します。
        /// </summary>
        /// <typeparam name="T">列挙型。</typeparam>
        /// <param name="comboBox">対象のコンボボックス。</param>
        /// <param name="converter">値を文字列に変換するデリゲート。</param>
        private void CreateComboBox<T>(ComboBox comboBox, Func<T, string> converter)
        {
            // Lists every value of T in the order Enum.GetValues returns them, which is sorted by
            // underlying value. T must be an enum, or GetValues throws ArgumentException.
            var comboSources = new List<Tuple<T, string>>();

            foreach (T r in Enum.GetValues(typeof(T)))
            {
                comboSources.Add(Tuple.Create(r, converter(r)));
            }

            comboBox.SetDataSource<T>(comboSources);
        }

        /// <summary>
        /// Returns the first value of T, in Enum.GetValues order, whose converted code occurs
        /// inside typeCode, and default(T), the zero value, when none does. For example, with codes
        /// "1", "2" and "3" and typeCode "2", the loop skips the first value and returns the
        /// second. Because the test is Contains, a code longer than typeCode never matches.
        /// </summary>
        private T FindValue<T>(string typeCode, Func<T, string> converter)
        {
            T result = default(T);
            foreach (T r in Enum.GetValues(typeof(T)))
            {
                if (typeCode.Contains(converter(r)))
                {
                    result = r;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Reads characters 3 through 13 of modelCode, one per list in a fixed order; characters 0
        /// to 2 are not read. A null code throws NullReferenceException, and a code shorter than 14
        /// characters throws ArgumentOutOfRangeException from Substring. A character equal to
        /// Definition.WildCard leaves that list as it is.
        /// </summary>
        public void SetModelCode(string modelCode)
        {
            // ワイルドカードの場合は、デフォルト値のままとする
            if (modelCode.Substring(3, 1) != Definition.WildCard)
            {
                // Size is set first because its change handlers rebuild the output, communication,
                // transmission, remote and event lists. The values for the later positions are
                // then chosen from lists that already match the new size.
                this.sizeComboBox.SelectedValue = this.FindValue<ModelSizeType>(modelCode.Substring(3, 1), r => r.GetCode());
            }
            if (modelCode.Substring(4, 1) != Definition.WildCard)
            {
                this.algorithmComboBox.SelectedValue = this.FindValue<ControlAlgorithmType>(modelCode.Substring(4, 1), r => r.GetCode());
            }
            if (modelCode.Substring(5, 1) != Definition.WildCard)
            {
                this.adjustmentMode1ComboBox.SelectedValue = this.FindValue<AdjustmentOutputType>(modelCode.Substring(5, 1), r => r.GetCode());
            }
            if (modelCode.Substring(6, 1) != Definition.WildCard)
            {
                // Set before the event position, so the mode2 handler has relabeled the event list
                // before the event value at position 11 is chosen.
                this.adjustmentMode2ComboBox.SelectedValue = this.FindValue<AdjustmentOutputType>(modelCode.Substring(6, 1), r => r.GetCode());
            }
            if (modelCode.Substring(7, 1) != Definition.WildCard)
            {
                this.commInterfaceComboBox.SelectedValue = this.FindValue<CommInterfaceType>(modelCode.Substring(7, 1), r => r.GetCode());
            }
            if (modelCode.Substring(8, 1) != Definition.WildCard)
            {
                this.transmissionComboBox.SelectedValue = this.FindValue<TransmissionOutputType>(modelCode.Substring(8, 1), r => r.GetCode());
            }
            if (modelCode.Substring(9, 1) != Definition.WildCard)
            {
                this.remoteComboBox.SelectedValue = this.FindValue<RemoteInputType>(modelCode.Substring(9, 1), r => r.GetCode());
            }
            if (modelCode.Substring(10, 1) != Definition.WildCard)
            {
                this.programComboBox.SelectedValue = this.FindValue<ProgramType>(modelCode.Substring(10, 1), r => r.GetCode());
            }
            if (modelCode.Substring(11, 1) != Definition.WildCard)
            {
                this.eventComboBox.SelectedValue = this.FindValue<EventOutputType>(modelCode.Substring(11, 1), r => r.GetCode());
            }
            if (modelCode.Substring(12, 1) != Definition.WildCard)
            {
                this.optionComboBox.SelectedValue = this.FindValue<OptionType>(modelCode.Substring(12, 1), r => r.GetCode());
            }
            if (modelCode.Substring(13, 1) != Definition.WildCard)
            {
                this.powerVoltageComboBox.SelectedValue = this.FindValue<PowerVoltage>(modelCode.Substring(13, 1), r => r.GetCode());
            }
        }

        #endregion

        #region コントロールイベント

        private void ComboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            // Forwards the originating combo as sender, so a listener can tell which list changed.
            // With no subscribers the null-conditional call does nothing.
            this.ValueChanged?.Invoke(sender, e);
        }

        #endregion
    }
}
