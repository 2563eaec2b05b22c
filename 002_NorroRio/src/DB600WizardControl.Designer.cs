namespace NorroRio.ProjectARC.DB6Series
{
    partial class DB600WizardControl
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用されているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DB600WizardControl));
            this.remoteComboBox = new System.Windows.Forms.ComboBox();
            this.remoteLabel = new System.Windows.Forms.Label();
            this.transmissionComboBox = new System.Windows.Forms.ComboBox();
            this.transmissionLabel = new System.Windows.Forms.Label();
            this.commInterfaceComboBox = new System.Windows.Forms.ComboBox();
            this.commInterfaceLabel = new System.Windows.Forms.Label();
            this.adjustmentMode2ComboBox = new System.Windows.Forms.ComboBox();
            this.adjustmentMode2Label = new System.Windows.Forms.Label();
            this.adjustmentMode1ComboBox = new System.Windows.Forms.ComboBox();
            this.adjustmentMode1Label = new System.Windows.Forms.Label();
            this.sizeComboBox = new System.Windows.Forms.ComboBox();
            this.inputSignalLabel = new System.Windows.Forms.Label();
            this.programComboBox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.eventComboBox = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.algorithmComboBox = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.optionLabel = new System.Windows.Forms.Label();
            this.powerVoltageLabel = new System.Windows.Forms.Label();
            this.optionComboBox = new System.Windows.Forms.ComboBox();
            this.powerVoltageComboBox = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // remoteComboBox
            // 
            resources.ApplyResources(this.remoteComboBox, "remoteComboBox");
            this.remoteComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.remoteComboBox.FormattingEnabled = true;
            this.remoteComboBox.Name = "remoteComboBox";
            // 
            // remoteLabel
            // 
            resources.ApplyResources(this.remoteLabel, "remoteLabel");
            this.remoteLabel.Name = "remoteLabel";
            // 
            // transmissionComboBox
            // 
            resources.ApplyResources(this.transmissionComboBox, "transmissionComboBox");
            this.transmissionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.transmissionComboBox.FormattingEnabled = true;
            this.transmissionComboBox.Name = "transmissionComboBox";
            // 
            // transmissionLabel
            // 
            resources.ApplyResources(this.transmissionLabel, "transmissionLabel");
            this.transmissionLabel.Name = "transmissionLabel";
            // 
            // commInterfaceComboBox
            // 
            resources.ApplyResources(this.commInterfaceComboBox, "commInterfaceComboBox");
            this.commInterfaceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.commInterfaceComboBox.FormattingEnabled = true;
            this.commInterfaceComboBox.Name = "commInterfaceComboBox";
            // 
            // commInterfaceLabel
            // 
            resources.ApplyResources(this.commInterfaceLabel, "commInterfaceLabel");
            this.commInterfaceLabel.Name = "commInterfaceLabel";
            // 
            // adjustmentMode2ComboBox
            // 
            resources.ApplyResources(this.adjustmentMode2ComboBox, "adjustmentMode2ComboBox");
            this.adjustmentMode2ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.adjustmentMode2ComboBox.FormattingEnabled = true;
            this.adjustmentMode2ComboBox.Name = "adjustmentMode2ComboBox";
            // 
            // adjustmentMode2Label
            // 
            resources.ApplyResources(this.adjustmentMode2Label, "adjustmentMode2Label");
            this.adjustmentMode2Label.Name = "adjustmentMode2Label";
            // 
            // adjustmentMode1ComboBox
            // 
            resources.ApplyResources(this.adjustmentMode1ComboBox, "adjustmentMode1ComboBox");
            this.adjustmentMode1ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.adjustmentMode1ComboBox.FormattingEnabled = true;
            this.adjustmentMode1ComboBox.Name = "adjustmentMode1ComboBox";
            // 
            // adjustmentMode1Label
            // 
            resources.ApplyResources(this.adjustmentMode1Label, "adjustmentMode1Label");
            this.adjustmentMode1Label.Name = "adjustmentMode1Label";
            // 
            // sizeComboBox
            // 
            resources.ApplyResources(this.sizeComboBox, "sizeComboBox");
            this.sizeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sizeComboBox.FormattingEnabled = true;
            this.sizeComboBox.Name = "sizeComboBox";
            // 
            // inputSignalLabel
            // 
            resources.ApplyResources(this.inputSignalLabel, "inputSignalLabel");
            this.inputSignalLabel.Name = "inputSignalLabel";
            // 
            // programComboBox
            // 
            resources.ApplyResources(this.programComboBox, "programComboBox");
            this.programComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.programComboBox.FormattingEnabled = true;
            this.programComboBox.Name = "programComboBox";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // eventComboBox
            // 
            resources.ApplyResources(this.eventComboBox, "eventComboBox");
            this.eventComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.eventComboBox.FormattingEnabled = true;
            this.eventComboBox.Name = "eventComboBox";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // algorithmComboBox
            // 
            resources.ApplyResources(this.algorithmComboBox, "algorithmComboBox");
            this.algorithmComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.algorithmComboBox.FormattingEnabled = true;
            this.algorithmComboBox.Name = "algorithmComboBox";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // optionLabel
            // 
            resources.ApplyResources(this.optionLabel, "optionLabel");
            this.optionLabel.Name = "optionLabel";
            // 
            // powerVoltageLabel
            // 
            resources.ApplyResources(this.powerVoltageLabel, "powerVoltageLabel");
            this.powerVoltageLabel.Name = "powerVoltageLabel";
            // 
            // optionComboBox
            // 
            resources.ApplyResources(this.optionComboBox, "optionComboBox");
            this.optionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.optionComboBox.FormattingEnabled = true;
            this.optionComboBox.Name = "optionComboBox";
            // 
            // powerVoltageComboBox
            // 
            resources.ApplyResources(this.powerVoltageComboBox, "powerVoltageComboBox");
            this.powerVoltageComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.powerVoltageComboBox.FormattingEnabled = true;
            this.powerVoltageComboBox.Name = "powerVoltageComboBox";
            // 
            // DB600WizardControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.powerVoltageComboBox);
            this.Controls.Add(this.optionComboBox);
            this.Controls.Add(this.powerVoltageLabel);
            this.Controls.Add(this.optionLabel);
            this.Controls.Add(this.algorithmComboBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.eventComboBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.programComboBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.remoteComboBox);
            this.Controls.Add(this.remoteLabel);
            this.Controls.Add(this.transmissionComboBox);
            this.Controls.Add(this.transmissionLabel);
            this.Controls.Add(this.commInterfaceComboBox);
            this.Controls.Add(this.commInterfaceLabel);
            this.Controls.Add(this.adjustmentMode2ComboBox);
            this.Controls.Add(this.adjustmentMode2Label);
            this.Controls.Add(this.adjustmentMode1ComboBox);
            this.Controls.Add(this.adjustmentMode1Label);
            this.Controls.Add(this.sizeComboBox);
            this.Controls.Add(this.inputSignalLabel);
            this.Name = "DB600WizardControl";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox remoteComboBox;
        private System.Windows.Forms.Label remoteLabel;
        private System.Windows.Forms.ComboBox transmissionComboBox;
        private System.Windows.Forms.Label transmissionLabel;
        private System.Windows.Forms.ComboBox commInterfaceComboBox;
        private System.Windows.Forms.Label commInterfaceLabel;
        private System.Windows.Forms.ComboBox adjustmentMode2ComboBox;
        private System.Windows.Forms.Label adjustmentMode2Label;
        private System.Windows.Forms.ComboBox adjustmentMode1ComboBox;
        private System.Windows.Forms.Label adjustmentMode1Label;
        private System.Windows.Forms.ComboBox sizeComboBox;
        private System.Windows.Forms.Label inputSignalLabel;
        private System.Windows.Forms.ComboBox programComboBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox eventComboBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox algorithmComboBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label optionLabel;
        private System.Windows.Forms.Label powerVoltageLabel;
        private System.Windows.Forms.ComboBox optionComboBox;
        private System.Windows.Forms.ComboBox powerVoltageComboBox;
    }
}
