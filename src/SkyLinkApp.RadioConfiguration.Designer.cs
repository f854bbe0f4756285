using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace SkyLinkApp
{
    public partial class SkyLinkApp
    {
        //
        // Radio Configuration
        //
        private void InitializeRadioConfiguration() {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();

            this.txInvertButton.Text = "Invert";
            this.txInvertButton.UseVisualStyleBackColor = true;
            this.txInvertButton.Visible = false;
            this.txInvertButton.Click += new System.EventHandler(this.txInvertButton_Click);
            // 
            // txDisable23Button
            //
            this.txDisable23Button.Location = new System.Drawing.Point(4, 88);
            this.txDisable23Button.Name = "txDisable23Button";
            this.txDisable23Button.Size = new System.Drawing.Size(93, 30);
            this.txDisable23Button.TabIndex = 40;
            this.txDisable23Button.Text = "Disable 2/3";
            this.txDisable23Button.UseVisualStyleBackColor = true;
            this.txDisable23Button.Visible = false;
            this.txDisable23Button.Click += new System.EventHandler(this.txDisable23Button_Click);
            // 
            // txDisableOddButton
            // 
            this.txDisableOddButton.Location = new System.Drawing.Point(4, 52);
            this.txDisableOddButton.Name = "txDisableOddButton";
            this.txDisableOddButton.Size = new System.Drawing.Size(93, 30);
            this.txDisableOddButton.TabIndex = 39;
            this.txDisableOddButton.Text = "Disable Odd";
            this.txDisableOddButton.UseVisualStyleBackColor = true;
            this.txDisableOddButton.Visible = false;
            this.txDisableOddButton.Click += new System.EventHandler(this.txDisableOddButton_Click);
            //
            // txDisableAllButton
            //
            this.txDisableAllButton.Location = new System.Drawing.Point(4, 16);
            this.txDisableAllButton.Name = "txDisableAllButton";
            this.txDisableAllButton.Size = new System.Drawing.Size(93, 30);
            this.txDisableAllButton.TabIndex = 38;
            this.txDisableAllButton.Text = "Disable All";
            this.txDisableAllButton.UseVisualStyleBackColor = true;
            this.txDisableAllButton.Visible = false;
            this.txDisableAllButton.Click += new System.EventHandler(this.txDisableAllButton_Click);
            //
            // useChannelMaskingCheckBox
            //
            this.useChannelMaskingCheckBox.AutoSize = true;
            this.useChannelMaskingCheckBox.Checked = true;
            this.useChannelMaskingCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.useChannelMaskingCheckBox.Enabled = false;
            this.useChannelMaskingCheckBox.Location = new System.Drawing.Point(376, 501);
            this.useChannelMaskingCheckBox.Name = "useChannelMaskingCheckBox";
            this.useChannelMaskingCheckBox.Size = new System.Drawing.Size(144, 17);
            this.useChannelMaskingCheckBox.TabIndex = 37;
            this.useChannelMaskingCheckBox.Text = "Use Masked Hop Tables";
            this.useChannelMaskingCheckBox.UseVisualStyleBackColor = true;
            this.useChannelMaskingCheckBox.Visible = false;
            this.useChannelMaskingCheckBox.CheckedChanged += new System.EventHandler(this.useChannelMaskingCheckBox_CheckedChanged);
            //
            // defaultISMHoppingTableButton
            //
            this.defaultISMHoppingTableButton.Location = new System.Drawing.Point(368, 289);
            this.defaultISMHoppingTableButton.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.defaultISMHoppingTableButton.Name = "defaultISMHoppingTableButton";
            this.defaultISMHoppingTableButton.Size = new System.Drawing.Size(201, 27);
            this.defaultISMHoppingTableButton.TabIndex = 25;
            this.defaultISMHoppingTableButton.Text = "Default to ISM Hopping Table";
            this.defaultISMHoppingTableButton.UseVisualStyleBackColor = true;
            this.defaultISMHoppingTableButton.Visible = false;
            this.defaultISMHoppingTableButton.Click += new System.EventHandler(this.defaultISMHoppingTableButton_Click);
            //
            // requestHopTableButton
            //
            this.requestHopTableButton.Location = new System.Drawing.Point(367, 109);
            this.requestHopTableButton.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.requestHopTableButton.Name = "requestHopTableButton";
            this.requestHopTableButton.Size = new System.Drawing.Size(201, 27);
            this.requestHopTableButton.TabIndex = 24;
            this.requestHopTableButton.Text = "Get Hop Table From Radio";
            this.requestHopTableButton.UseVisualStyleBackColor = true;
            this.requestHopTableButton.Visible = false;
            this.requestHopTableButton.Click += new System.EventHandler(this.requestHopTableButton_Click);
            // 
            // saveHopTableButton
            // 
            this.saveHopTableButton.Location = new System.Drawing.Point(367, 79);
            this.saveHopTableButton.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.saveHopTableButton.Name = "saveHopTableButton";
            this.saveHopTableButton.Size = new System.Drawing.Size(201, 27);
            this.saveHopTableButton.TabIndex = 23;
            this.saveHopTableButton.Text = "Save Hop Table To Radio";
            this.saveHopTableButton.UseVisualStyleBackColor = true;
            this.saveHopTableButton.Click += new System.EventHandler(this.SaveStaticHopTableButton_Click);
            //
            // randomlyGenerateHoppingTableButton
            //
            this.randomlyGenerateHoppingTableButton.Location = new System.Drawing.Point(368, 257);
            this.randomlyGenerateHoppingTableButton.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.randomlyGenerateHoppingTableButton.Name = "randomlyGenerateHoppingTableButton";
            this.randomlyGenerateHoppingTableButton.Size = new System.Drawing.Size(201, 27);
            this.randomlyGenerateHoppingTableButton.TabIndex = 22;
            this.randomlyGenerateHoppingTableButton.Text = "Generate Random Hop Table";
            this.randomlyGenerateHoppingTableButton.UseVisualStyleBackColor = true;
            this.randomlyGenerateHoppingTableButton.Visible = false;
            this.randomlyGenerateHoppingTableButton.Click += new System.EventHandler(this.generateRandomHoppingTableButton_Click);
            //
            // fileSaveHoppingTableButton
            //
            this.fileSaveHoppingTableButton.Location = new System.Drawing.Point(368, 227);
            this.fileSaveHoppingTableButton.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.fileSaveHoppingTableButton.Name = "fileSaveHoppingTableButton";
            this.fileSaveHoppingTableButton.Size = new System.Drawing.Size(201, 27);
            this.fileSaveHoppingTableButton.TabIndex = 21;
            this.fileSaveHoppingTableButton.Text = "Save Hop Table To File";
            this.fileSaveHoppingTableButton.UseVisualStyleBackColor = true;
            this.fileSaveHoppingTableButton.Visible = false;
            this.fileSaveHoppingTableButton.Click += new System.EventHandler(this.fileSaveHoppingTableButton_Click);
            // 
            // fileLoadHoppingTableButton
            // 
            this.fileLoadHoppingTableButton.Location = new System.Drawing.Point(368, 195);
            this.fileLoadHoppingTableButton.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.fileLoadHoppingTableButton.Name = "fileLoadHoppingTableButton";
            this.fileLoadHoppingTableButton.Size = new System.Drawing.Size(201, 27);
            this.fileLoadHoppingTableButton.TabIndex = 20;
            this.fileLoadHoppingTableButton.Text = "Load Hop Table From File";
            this.fileLoadHoppingTableButton.UseVisualStyleBackColor = true;
            this.fileLoadHoppingTableButton.Visible = false;
            this.fileLoadHoppingTableButton.Click += new System.EventHandler(this.fileLoadHoppingTableButton_Click);
            // 
            // hoppingTableGridView
            // 
            this.hoppingTableGridView.AllowUserToAddRows = false;
            this.hoppingTableGridView.AllowUserToDeleteRows = false;
            this.hoppingTableGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.hoppingTableGridView.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.hoppingTableGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.hoppingTableGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.hoppingTableGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.htIndexColumn, this.frequencyColumn, this.syncWordColumn, this.txMaskColumn, this.rxMaskColumn });
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.hoppingTableGridView.DefaultCellStyle = dataGridViewCellStyle2;
            this.hoppingTableGridView.Location = new System.Drawing.Point(7, 19);
            this.hoppingTableGridView.Name = "hoppingTableGridView";
            this.hoppingTableGridView.RowHeadersWidth = 4;
            this.hoppingTableGridView.RowTemplate.Height = 18;
            this.hoppingTableGridView.Size = new System.Drawing.Size(354, 520);
            this.hoppingTableGridView.TabIndex = 19;
            // 
            // htIndexColumn
            // 
            this.htIndexColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.htIndexColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.htIndexColumn.FillWeight = 76.92308F;
            this.htIndexColumn.HeaderText = "Idx";
            this.htIndexColumn.MaxInputLength = 3;
            this.htIndexColumn.MinimumWidth = 20;
            this.htIndexColumn.Name = "htIndexColumn";
            this.htIndexColumn.ReadOnly = true;
            // 
            // frequencyColumn
            // 
            this.frequencyColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.frequencyColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.frequencyColumn.FillWeight = 123.0769F;
            this.frequencyColumn.HeaderText = "Freq (MHz)";
            this.frequencyColumn.MinimumWidth = 20;
            this.frequencyColumn.Name = "frequencyColumn";
            // 
            // syncWordColumn
            // 
            this.syncWordColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.syncWordColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.syncWordColumn.HeaderText = "Sync Word";
            this.syncWordColumn.MinimumWidth = 40;
            this.syncWordColumn.Name = "syncWordColumn";
            this.syncWordColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.syncWordColumn.Width = 85;
            // 
            // txMaskColumn
            // 
            this.txMaskColumn.HeaderText = "Tx Enabled";
            this.txMaskColumn.MinimumWidth = 8;
            this.txMaskColumn.Name = "txMaskColumn";
            this.txMaskColumn.Width = 60;
            // 
            // rxMaskColumn
            // 
            this.rxMaskColumn.HeaderText = "Rx Enabled";
            this.rxMaskColumn.MinimumWidth = 8;
            this.rxMaskColumn.Name = "rxMaskColumn";
            this.rxMaskColumn.Width = 60;
            // 
            // testModeSettingGroupBox
            //
            this.testModeSettingGroupBox.Controls.Add(this.loopbackTestButton);
            this.testModeSettingGroupBox.Controls.Add(this.tsgModeCheckbox);
            this.testModeSettingGroupBox.Controls.Add(this.TestModeReceiveRadioButton);
            this.testModeSettingGroupBox.Controls.Add(this.TestModeTransmitRadioButton);
            this.testModeSettingGroupBox.Controls.Add(this.getTestModeButton);
            this.testModeSettingGroupBox.Controls.Add(this.constantFrequencyCheckbox);
            this.testModeSettingGroupBox.Controls.Add(this.constantTransmissionCheckbox);
            this.testModeSettingGroupBox.Controls.Add(this.modulationEnabledCheckbox);
            this.testModeSettingGroupBox.Controls.Add(this.TestModeEnabledCheckbox);
            this.testModeSettingGroupBox.Controls.Add(this.constantFrequencyNumericbox);
            this.testModeSettingGroupBox.Controls.Add(this.saveTestModeButton);
            this.testModeSettingGroupBox.Controls.Add(this.label61);
            this.testModeSettingGroupBox.Location = new System.Drawing.Point(1132, 126);
            this.testModeSettingGroupBox.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.testModeSettingGroupBox.Name = "testModeSettingGroupBox";
            this.testModeSettingGroupBox.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.testModeSettingGroupBox.Size = new System.Drawing.Size(152, 436);
            this.testModeSettingGroupBox.TabIndex = 28;
            this.testModeSettingGroupBox.TabStop = false;
            this.testModeSettingGroupBox.Text = "Test Settings";
            this.testModeSettingGroupBox.Visible = false;
            //
            // loopbackTestButton
            //
            this.loopbackTestButton.Location = new System.Drawing.Point(8, 401);
            this.loopbackTestButton.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.loopbackTestButton.Name = "loopbackTestButton";
            this.loopbackTestButton.Size = new System.Drawing.Size(136, 25);
            this.loopbackTestButton.TabIndex = 29;
            this.loopbackTestButton.Text = "Loopback Test";
            this.loopbackTestButton.UseVisualStyleBackColor = true;
            this.loopbackTestButton.Click += new System.EventHandler(this.loopbackTestButton_Click);
            //
            // tsgModeCheckbox
            //
            this.tsgModeCheckbox.AutoSize = true;
            this.tsgModeCheckbox.Location = new System.Drawing.Point(14, 157);
            this.tsgModeCheckbox.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tsgModeCheckbox.Name = "tsgModeCheckbox";
            this.tsgModeCheckbox.Size = new System.Drawing.Size(78, 17);
            this.tsgModeCheckbox.TabIndex = 28;
            this.tsgModeCheckbox.Text = "TSG Mode";
            this.tsgModeCheckbox.UseVisualStyleBackColor = true;
            // 
            // TestModeReceiveRadioButton
            // 
            this.TestModeReceiveRadioButton.AutoSize = true;
            this.TestModeReceiveRadioButton.Location = new System.Drawing.Point(18, 73);
            this.TestModeReceiveRadioButton.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.TestModeReceiveRadioButton.Name = "TestModeReceiveRadioButton";
            this.TestModeReceiveRadioButton.Size = new System.Drawing.Size(95, 17);
            this.TestModeReceiveRadioButton.TabIndex = 27;
            this.TestModeReceiveRadioButton.Text = "Receive Mode";
            this.TestModeReceiveRadioButton.UseVisualStyleBackColor = true;
            this.TestModeReceiveRadioButton.CheckedChanged += new System.EventHandler(this.TestModeRadioButton_CheckedChanged);
            // 
            // TestModeTransmitRadioButton
            // 
            this.TestModeTransmitRadioButton.AutoSize = true;
            this.TestModeTransmitRadioButton.Checked = true;
            this.TestModeTransmitRadioButton.Location = new System.Drawing.Point(18, 56);
            this.TestModeTransmitRadioButton.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.TestModeTransmitRadioButton.Name = "TestModeTransmitRadioButton";
            this.TestModeTransmitRadioButton.Size = new System.Drawing.Size(95, 17);
            this.TestModeTransmitRadioButton.TabIndex = 26;
            this.TestModeTransmitRadioButton.TabStop = true;
            this.TestModeTransmitRadioButton.Text = "Transmit Mode";
            this.TestModeTransmitRadioButton.UseVisualStyleBackColor = true;
            this.TestModeTransmitRadioButton.CheckedChanged += new System.EventHandler(this.TestModeRadioButton_CheckedChanged);
            // 
            // getTestModeButton
            // 
            this.getTestModeButton.Location = new System.Drawing.Point(8, 216);
            this.getTestModeButton.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.getTestModeButton.Name = "getTestModeButton";
            this.getTestModeButton.Size = new System.Drawing.Size(136, 25);
            this.getTestModeButton.TabIndex = 23;
            this.getTestModeButton.Text = "Get ";
            this.getTestModeButton.UseVisualStyleBackColor = true;
            this.getTestModeButton.Click += new System.EventHandler(this.getTestModeButton_Click);
            // 
            // constantFrequencyCheckbox
            // 
            this.constantFrequencyCheckbox.AutoSize = true;
            this.constantFrequencyCheckbox.Location = new System.Drawing.Point(14, 138);
            this.constantFrequencyCheckbox.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.constantFrequencyCheckbox.Name = "constantFrequencyCheckbox";
            this.constantFrequencyCheckbox.Size = new System.Drawing.Size(121, 17);
            this.constantFrequencyCheckbox.TabIndex = 22;
            this.constantFrequencyCheckbox.Text = "Constant Frequency";
            this.constantFrequencyCheckbox.UseVisualStyleBackColor = true;
            // 
            // constantTransmissionCheckbox
            // 
            this.constantTransmissionCheckbox.AutoSize = true;
            this.constantTransmissionCheckbox.Location = new System.Drawing.Point(14, 118);
            this.constantTransmissionCheckbox.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.constantTransmissionCheckbox.Name = "constantTransmissionCheckbox";
            this.constantTransmissionCheckbox.Size = new System.Drawing.Size(101, 17);
            this.constantTransmissionCheckbox.TabIndex = 21;
            this.constantTransmissionCheckbox.Text = "Constant Tx/Rx";
            this.constantTransmissionCheckbox.UseVisualStyleBackColor = true;
            // 
            // modulationEnabledCheckbox
            // 
            this.modulationEnabledCheckbox.AutoSize = true;
            this.modulationEnabledCheckbox.Location = new System.Drawing.Point(14, 99);
            this.modulationEnabledCheckbox.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.modulationEnabledCheckbox.Name = "modulationEnabledCheckbox";
            this.modulationEnabledCheckbox.Size = new System.Drawing.Size(104, 17);
            this.modulationEnabledCheckbox.TabIndex = 20;
            this.modulationEnabledCheckbox.Text = "PRN Modulation";
            this.modulationEnabledCheckbox.UseVisualStyleBackColor = true;
            // 
            // TestModeEnabledCheckbox
            // 
            this.TestModeEnabledCheckbox.AutoSize = true;
            this.TestModeEnabledCheckbox.Location = new System.Drawing.Point(14, 35);
            this.TestModeEnabledCheckbox.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.TestModeEnabledCheckbox.Name = "TestModeEnabledCheckbox";
            this.TestModeEnabledCheckbox.Size = new System.Drawing.Size(119, 17);
            this.TestModeEnabledCheckbox.TabIndex = 19;
            this.TestModeEnabledCheckbox.Text = "Test Mode Enabled";
            this.TestModeEnabledCheckbox.UseVisualStyleBackColor = true;
            this.TestModeEnabledCheckbox.CheckStateChanged += new System.EventHandler(this.TestModeEnabledCheckbox_CheckStateChanged);
            // 
            // constantFrequencyNumericbox
            // 
            this.constantFrequencyNumericbox.DecimalPlaces = 2;
            this.constantFrequencyNumericbox.Increment = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.constantFrequencyNumericbox.Location = new System.Drawing.Point(19, 192);
            this.constantFrequencyNumericbox.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.constantFrequencyNumericbox.Maximum = new decimal(new int[] {
            2000000,
            0,
            0,
            0});
            this.constantFrequencyNumericbox.Name = "constantFrequencyNumericbox";
            this.constantFrequencyNumericbox.Size = new System.Drawing.Size(117, 20);
            this.constantFrequencyNumericbox.TabIndex = 18;
            this.constantFrequencyNumericbox.Value = new decimal(new int[] {
            91525,
            0,
            0,
            131072});
            // 
            // saveTestModeButton
            // 
            this.saveTestModeButton.Location = new System.Drawing.Point(8, 242);
            this.saveTestModeButton.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.saveTestModeButton.Name = "saveTestModeButton";
            this.saveTestModeButton.Size = new System.Drawing.Size(136, 25);
            this.saveTestModeButton.TabIndex = 17;
            this.saveTestModeButton.Text = "Save";
            this.saveTestModeButton.UseVisualStyleBackColor = true;
            this.saveTestModeButton.Click += new System.EventHandler(this.saveTestModeButton_Click);
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(14, 176);
            this.label61.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(112, 13);
            this.label61.TabIndex = 4;
            this.label61.Text = "Test Frequency (MHz)";
            //
            // groupBox4
            //
            this.groupBox4.Controls.Add(this.groupBox11);
            this.groupBox4.Controls.Add(this.groupBox8);
            this.groupBox4.Controls.Add(this.framerStaleRadiobutton);
            this.groupBox4.Controls.Add(this.framerIdleRadiobutton);
            this.groupBox4.Controls.Add(this.label26);
            this.groupBox4.Controls.Add(this.saveDeviceConfigButton);
            this.groupBox4.Controls.Add(this.requestDeviceConfigButton);
            this.groupBox4.Controls.Add(this.framerMTUNumericbox);
            this.groupBox4.Controls.Add(this.stationTypeCombobox);
            this.groupBox4.Controls.Add(this.label47);
            this.groupBox4.Controls.Add(this.utcPulsePolarityCombobox);
            this.groupBox4.Controls.Add(this.utcPulsePolarity);
            this.groupBox4.Controls.Add(this.userPortBaudRateCombobox);
            this.groupBox4.Controls.Add(this.label46);
            this.groupBox4.Controls.Add(this.label41);
            this.groupBox4.Controls.Add(this.controlPortBaudRateCombobox);
            this.groupBox4.Controls.Add(this.gpsPortBaudRateCombobox);
            this.groupBox4.Controls.Add(this.label44);
            this.groupBox4.Location = new System.Drawing.Point(842, 9);
            this.groupBox4.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBox4.Size = new System.Drawing.Size(286, 553);
            this.groupBox4.TabIndex = 18;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Device Configuration";
            //
            // groupBox11
            //
            this.groupBox11.Controls.Add(this.configFileLoadedLabel);
            this.groupBox11.Controls.Add(this.label65);
            this.groupBox11.Controls.Add(this.fileSaveConfigButton);
            this.groupBox11.Controls.Add(this.fileLoadConfigButton);
            this.groupBox11.Location = new System.Drawing.Point(5, 190);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(274, 65);
            this.groupBox11.TabIndex = 44;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "File";
            // 
            // configFileLoadedLabel
            // 
            this.configFileLoadedLabel.AutoSize = true;
            this.configFileLoadedLabel.Location = new System.Drawing.Point(121, 16);
            this.configFileLoadedLabel.Name = "configFileLoadedLabel";
            this.configFileLoadedLabel.Size = new System.Drawing.Size(27, 13);
            this.configFileLoadedLabel.TabIndex = 43;
            this.configFileLoadedLabel.Text = "N/A";
            // 
            // label65
            // 
            this.label65.AccessibleDescription = "Config";
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(12, 16);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(91, 13);
            this.label65.TabIndex = 42;
            this.label65.Text = "Config file loaded:";
            // 
            // fileSaveConfigButton
            // 
            this.fileSaveConfigButton.Location = new System.Drawing.Point(141, 34);
            this.fileSaveConfigButton.Name = "fileSaveConfigButton";
            this.fileSaveConfigButton.Size = new System.Drawing.Size(129, 25);
            this.fileSaveConfigButton.TabIndex = 41;
            this.fileSaveConfigButton.Text = "Save Config to File";
            this.fileSaveConfigButton.UseVisualStyleBackColor = true;
            this.fileSaveConfigButton.Click += new System.EventHandler(this.fileSaveConfigButton_Click);
            // 
            // fileLoadConfigButton
            // 
            this.fileLoadConfigButton.Location = new System.Drawing.Point(4, 34);
            this.fileLoadConfigButton.Name = "fileLoadConfigButton";
            this.fileLoadConfigButton.Size = new System.Drawing.Size(129, 25);
            this.fileLoadConfigButton.TabIndex = 40;
            this.fileLoadConfigButton.Text = "Load Config from File";
            this.fileLoadConfigButton.UseVisualStyleBackColor = true;
            this.fileLoadConfigButton.Click += new System.EventHandler(this.fileLoadConfigButton_Click);
            //
            // groupBox8
            //
            this.groupBox8.BackColor = System.Drawing.Color.White;
            this.groupBox8.Controls.Add(this.remoteSecondaryFirmwareVersion);
            this.groupBox8.Controls.Add(this.localSecondaryFirmwareVersion);
            this.groupBox8.Controls.Add(this.remoteDeviceIdTextBox);
            this.groupBox8.Controls.Add(this.localDeviceIdTextBox);
            this.groupBox8.Controls.Add(this.label64);
            this.groupBox8.Controls.Add(this.skyStationSerialNumber);
            this.groupBox8.Controls.Add(this.label74);
            this.groupBox8.Controls.Add(this.skyStationFirmwareCrc);
            this.groupBox8.Controls.Add(this.label76);
            this.groupBox8.Controls.Add(this.label77);
            this.groupBox8.Controls.Add(this.label78);
            this.groupBox8.Controls.Add(this.skyStationHwId);
            this.groupBox8.Controls.Add(this.skyStationFirmwareVersion);
            this.groupBox8.Controls.Add(this.labelRemoteVersion);
            this.groupBox8.Controls.Add(this.labelLocalVersion);
            this.groupBox8.Controls.Add(this.label66);
            this.groupBox8.Controls.Add(this.remoteFirmwareCrc);
            this.groupBox8.Controls.Add(this.label68);
            this.groupBox8.Controls.Add(this.label69);
            this.groupBox8.Controls.Add(this.label70);
            this.groupBox8.Controls.Add(this.remoteHwId);
            this.groupBox8.Controls.Add(this.remoteFirmwareVersion);
            this.groupBox8.Controls.Add(this.serialNumberLabel);
            this.groupBox8.Controls.Add(this.getDeviceIdentificationButton);
            this.groupBox8.Controls.Add(this.localFirmwareCrc);
            this.groupBox8.Controls.Add(this.label63);
            this.groupBox8.Controls.Add(this.hwIdLabel);
            this.groupBox8.Controls.Add(this.fwVersionLabel);
            this.groupBox8.Controls.Add(this.localHwId);
            this.groupBox8.Controls.Add(this.localFirmwareVersion);
            this.groupBox8.Location = new System.Drawing.Point(8, 257);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(269, 269);
            this.groupBox8.TabIndex = 39;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Versions";
            // 
            // remoteSecondaryFirmwareVersion
            // 
            this.remoteSecondaryFirmwareVersion.AutoSize = true;
            this.remoteSecondaryFirmwareVersion.Location = new System.Drawing.Point(161, 101);
            this.remoteSecondaryFirmwareVersion.Name = "remoteSecondaryFirmwareVersion";
            this.remoteSecondaryFirmwareVersion.Size = new System.Drawing.Size(28, 13);
            this.remoteSecondaryFirmwareVersion.TabIndex = 51;
            this.remoteSecondaryFirmwareVersion.Text = "-.--.--";
            this.remoteSecondaryFirmwareVersion.Visible = false;
            // 
            // localSecondaryFirmwareVersion
            // 
            this.localSecondaryFirmwareVersion.AutoSize = true;
            this.localSecondaryFirmwareVersion.Location = new System.Drawing.Point(161, 31);
            this.localSecondaryFirmwareVersion.Name = "localSecondaryFirmwareVersion";
            this.localSecondaryFirmwareVersion.Size = new System.Drawing.Size(28, 13);
            this.localSecondaryFirmwareVersion.TabIndex = 50;
            this.localSecondaryFirmwareVersion.Text = "-.--.--";
            this.localSecondaryFirmwareVersion.Visible = false;
            //
            // remoteDeviceIdTextBox
            //
            this.remoteDeviceIdTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.remoteDeviceIdTextBox.Location = new System.Drawing.Point(119, 141);
            this.remoteDeviceIdTextBox.Name = "remoteDeviceIdTextBox";
            this.remoteDeviceIdTextBox.Size = new System.Drawing.Size(100, 13);
            this.remoteDeviceIdTextBox.TabIndex = 49;
            this.remoteDeviceIdTextBox.Text = "0x----------";
            //
            // localDeviceIdTextBox
            //
            this.localDeviceIdTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.localDeviceIdTextBox.Location = new System.Drawing.Point(118, 72);
            this.localDeviceIdTextBox.Name = "localDeviceIdTextBox";
            this.localDeviceIdTextBox.Size = new System.Drawing.Size(100, 13);
            this.localDeviceIdTextBox.TabIndex = 48;
            this.localDeviceIdTextBox.Text = "0x----------";
            //
            // label64
            //
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(2, 158);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(56, 13);
            this.label64.TabIndex = 47;
            this.label64.Text = "skyStation";
            this.label64.Visible = false;
            // 
            // skyStationSerialNumber
            // 
            this.skyStationSerialNumber.AutoSize = true;
            this.skyStationSerialNumber.Location = new System.Drawing.Point(115, 211);
            this.skyStationSerialNumber.Name = "skyStationSerialNumber";
            this.skyStationSerialNumber.Size = new System.Drawing.Size(55, 13);
            this.skyStationSerialNumber.TabIndex = 46;
            this.skyStationSerialNumber.Text = "----------------";
            this.skyStationSerialNumber.Visible = false;
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Location = new System.Drawing.Point(15, 211);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(73, 13);
            this.label74.TabIndex = 45;
            this.label74.Text = "Serial Number";
            this.label74.Visible = false;
            // 
            // skyStationFirmwareCrc
            // 
            this.skyStationFirmwareCrc.AutoSize = true;
            this.skyStationFirmwareCrc.Location = new System.Drawing.Point(115, 185);
            this.skyStationFirmwareCrc.Name = "skyStationFirmwareCrc";
            this.skyStationFirmwareCrc.Size = new System.Drawing.Size(42, 13);
            this.skyStationFirmwareCrc.TabIndex = 44;
            this.skyStationFirmwareCrc.Text = "0x--------";
            this.skyStationFirmwareCrc.Visible = false;
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.Location = new System.Drawing.Point(15, 185);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(74, 13);
            this.label76.TabIndex = 43;
            this.label76.Text = "Firmware CRC";
            this.label76.Visible = false;
            // 
            // label77
            // 
            this.label77.AutoSize = true;
            this.label77.Location = new System.Drawing.Point(15, 198);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(67, 13);
            this.label77.TabIndex = 42;
            this.label77.Text = "Hardware ID";
            this.label77.Visible = false;
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.Location = new System.Drawing.Point(15, 172);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(87, 13);
            this.label78.TabIndex = 41;
            this.label78.Text = "Firmware Version";
            this.label78.Visible = false;
            // 
            // skyStationHwId
            // 
            this.skyStationHwId.AutoSize = true;
            this.skyStationHwId.Location = new System.Drawing.Point(115, 198);
            this.skyStationHwId.Name = "skyStationHwId";
            this.skyStationHwId.Size = new System.Drawing.Size(16, 13);
            this.skyStationHwId.TabIndex = 40;
            this.skyStationHwId.Text = "---";
            this.skyStationHwId.Visible = false;
            // 
            // skyStationFirmwareVersion
            // 
            this.skyStationFirmwareVersion.AutoSize = true;
            this.skyStationFirmwareVersion.Location = new System.Drawing.Point(115, 172);
            this.skyStationFirmwareVersion.Name = "skyStationFirmwareVersion";
            this.skyStationFirmwareVersion.Size = new System.Drawing.Size(28, 13);
            this.skyStationFirmwareVersion.TabIndex = 39;
            this.skyStationFirmwareVersion.Text = "-.--.--";
            this.skyStationFirmwareVersion.Visible = false;
            // 
            // labelRemoteVersion
            // 
            this.labelRemoteVersion.AutoSize = true;
            this.labelRemoteVersion.Location = new System.Drawing.Point(2, 87);
            this.labelRemoteVersion.Name = "labelRemoteVersion";
            this.labelRemoteVersion.Size = new System.Drawing.Size(75, 13);
            this.labelRemoteVersion.TabIndex = 38;
            this.labelRemoteVersion.Text = "Remote Radio";
            // 
            // labelLocalVersion
            // 
            this.labelLocalVersion.AutoSize = true;
            this.labelLocalVersion.Location = new System.Drawing.Point(2, 17);
            this.labelLocalVersion.Name = "labelLocalVersion";
            this.labelLocalVersion.Size = new System.Drawing.Size(64, 13);
            this.labelLocalVersion.TabIndex = 37;
            this.labelLocalVersion.Text = "Local Radio";
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Location = new System.Drawing.Point(15, 139);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(55, 13);
            this.label66.TabIndex = 35;
            this.label66.Text = "Device ID";
            // 
            // remoteFirmwareCrc
            // 
            this.remoteFirmwareCrc.AutoSize = true;
            this.remoteFirmwareCrc.Location = new System.Drawing.Point(115, 113);
            this.remoteFirmwareCrc.Name = "remoteFirmwareCrc";
            this.remoteFirmwareCrc.Size = new System.Drawing.Size(42, 13);
            this.remoteFirmwareCrc.TabIndex = 34;
            this.remoteFirmwareCrc.Text = "0x--------";
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.Location = new System.Drawing.Point(15, 113);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(74, 13);
            this.label68.TabIndex = 33;
            this.label68.Text = "Firmware CRC";
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Location = new System.Drawing.Point(15, 126);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(67, 13);
            this.label69.TabIndex = 32;
            this.label69.Text = "Hardware ID";
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.Location = new System.Drawing.Point(15, 101);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(87, 13);
            this.label70.TabIndex = 31;
            this.label70.Text = "Firmware Version";
            // 
            // remoteHwId
            // 
            this.remoteHwId.AutoSize = true;
            this.remoteHwId.Location = new System.Drawing.Point(115, 126);
            this.remoteHwId.Name = "remoteHwId";
            this.remoteHwId.Size = new System.Drawing.Size(16, 13);
            this.remoteHwId.TabIndex = 30;
            this.remoteHwId.Text = "---";
            // 
            // remoteFirmwareVersion
            // 
            this.remoteFirmwareVersion.AutoSize = true;
            this.remoteFirmwareVersion.Location = new System.Drawing.Point(115, 101);
            this.remoteFirmwareVersion.Name = "remoteFirmwareVersion";
            this.remoteFirmwareVersion.Size = new System.Drawing.Size(28, 13);
            this.remoteFirmwareVersion.TabIndex = 29;
            this.remoteFirmwareVersion.Text = "-.--.--";
            // 
            // serialNumberLabel
            // 
            this.serialNumberLabel.AutoSize = true;
            this.serialNumberLabel.Location = new System.Drawing.Point(14, 72);
            this.serialNumberLabel.Name = "serialNumberLabel";
            this.serialNumberLabel.Size = new System.Drawing.Size(55, 13);
            this.serialNumberLabel.TabIndex = 27;
            this.serialNumberLabel.Text = "Device ID";
            // 
            // getDeviceIdentificationButton
            // 
            this.getDeviceIdentificationButton.Location = new System.Drawing.Point(7, 229);
            this.getDeviceIdentificationButton.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.getDeviceIdentificationButton.Name = "getDeviceIdentificationButton";
            this.getDeviceIdentificationButton.Size = new System.Drawing.Size(255, 29);
            this.getDeviceIdentificationButton.TabIndex = 26;
            this.getDeviceIdentificationButton.Text = "Get Versions";
            this.getDeviceIdentificationButton.UseVisualStyleBackColor = true;
            this.getDeviceIdentificationButton.Click += new System.EventHandler(this.getDeviceIdentificationButton_click);
            // 
            // localFirmwareCrc
            // 
            this.localFirmwareCrc.AutoSize = true;
            this.localFirmwareCrc.Location = new System.Drawing.Point(115, 45);
            this.localFirmwareCrc.Name = "localFirmwareCrc";
            this.localFirmwareCrc.Size = new System.Drawing.Size(42, 13);
            this.localFirmwareCrc.TabIndex = 25;
            this.localFirmwareCrc.Text = "0x--------";
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(14, 45);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(74, 13);
            this.label63.TabIndex = 24;
            this.label63.Text = "Firmware CRC";
            // 
            // hwIdLabel
            // 
            this.hwIdLabel.AutoSize = true;
            this.hwIdLabel.Location = new System.Drawing.Point(14, 58);
            this.hwIdLabel.Name = "hwIdLabel";
            this.hwIdLabel.Size = new System.Drawing.Size(67, 13);
            this.hwIdLabel.TabIndex = 23;
            this.hwIdLabel.Text = "Hardware ID";
            // 
            // fwVersionLabel
            // 
            this.fwVersionLabel.AutoSize = true;
            this.fwVersionLabel.Location = new System.Drawing.Point(14, 31);
            this.fwVersionLabel.Name = "fwVersionLabel";
            this.fwVersionLabel.Size = new System.Drawing.Size(87, 13);
            this.fwVersionLabel.TabIndex = 22;
            this.fwVersionLabel.Text = "Firmware Version";
            // 
            // localHwId
            // 
            this.localHwId.AutoSize = true;
            this.localHwId.Location = new System.Drawing.Point(115, 58);
            this.localHwId.Name = "localHwId";
            this.localHwId.Size = new System.Drawing.Size(16, 13);
            this.localHwId.TabIndex = 21;
            this.localHwId.Text = "---";
            // 
            // localFirmwareVersion
            // 
            this.localFirmwareVersion.AutoSize = true;
            this.localFirmwareVersion.Location = new System.Drawing.Point(115, 31);
            this.localFirmwareVersion.Name = "localFirmwareVersion";
            this.localFirmwareVersion.Size = new System.Drawing.Size(28, 13);
            this.localFirmwareVersion.TabIndex = 20;
            this.localFirmwareVersion.Text = "-.--.--";
            //
            // framerStaleRadiobutton
            //
            this.framerStaleRadiobutton.AutoSize = true;
            this.framerStaleRadiobutton.Location = new System.Drawing.Point(132, 14);
            this.framerStaleRadiobutton.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.framerStaleRadiobutton.Name = "framerStaleRadiobutton";
            this.framerStaleRadiobutton.Size = new System.Drawing.Size(110, 17);
            this.framerStaleRadiobutton.TabIndex = 19;
            this.framerStaleRadiobutton.TabStop = true;
            this.framerStaleRadiobutton.Text = "Frame when Stale";
            this.framerStaleRadiobutton.UseVisualStyleBackColor = true;
            // 
            // framerIdleRadiobutton
            // 
            this.framerIdleRadiobutton.AutoSize = true;
            this.framerIdleRadiobutton.Location = new System.Drawing.Point(132, 31);
            this.framerIdleRadiobutton.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.framerIdleRadiobutton.Name = "framerIdleRadiobutton";
            this.framerIdleRadiobutton.Size = new System.Drawing.Size(112, 17);
            this.framerIdleRadiobutton.TabIndex = 18;
            this.framerIdleRadiobutton.TabStop = true;
            this.framerIdleRadiobutton.Text = "Frame on Uart Idle";
            this.framerIdleRadiobutton.UseVisualStyleBackColor = true;
            //
            // label26
            //
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(9, 32);
            this.label26.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(67, 13);
            this.label26.TabIndex = 2;
            this.label26.Text = "Station Type";
            //
            // saveDeviceConfigButton
            //
            this.saveDeviceConfigButton.Location = new System.Drawing.Point(146, 159);
            this.saveDeviceConfigButton.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.saveDeviceConfigButton.Name = "saveDeviceConfigButton";
            this.saveDeviceConfigButton.Size = new System.Drawing.Size(129, 25);
            this.saveDeviceConfigButton.TabIndex = 17;
            this.saveDeviceConfigButton.Text = "Save Config to Device";
            this.saveDeviceConfigButton.UseVisualStyleBackColor = true;
            this.saveDeviceConfigButton.Click += new System.EventHandler(saveDeviceConfigButton_Click);
            // 
            // requestDeviceConfigButton
            // 
            this.requestDeviceConfigButton.Location = new System.Drawing.Point(9, 159);
            this.requestDeviceConfigButton.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.requestDeviceConfigButton.Name = "requestDeviceConfigButton";
            this.requestDeviceConfigButton.Size = new System.Drawing.Size(129, 25);
            this.requestDeviceConfigButton.TabIndex = 0;
            this.requestDeviceConfigButton.Text = "Get Config from Device";
            this.requestDeviceConfigButton.UseVisualStyleBackColor = true;
            this.requestDeviceConfigButton.Click += new System.EventHandler(this.requestDeviceConfigButton_Click);
            //
            // framerMTUNumericbox
            //
            this.framerMTUNumericbox.Location = new System.Drawing.Point(210, 52);
            this.framerMTUNumericbox.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.framerMTUNumericbox.Maximum = new decimal(new int[] {
            240,
            0,
            0,
            0});
            this.framerMTUNumericbox.Name = "framerMTUNumericbox";
            this.framerMTUNumericbox.Size = new System.Drawing.Size(61, 20);
            this.framerMTUNumericbox.TabIndex = 16;
            this.framerMTUNumericbox.Value = new decimal(new int[] {
            240,
            0,
            0,
            0});
            // 
            // stationTypeCombobox
            // 
            this.stationTypeCombobox.FormattingEnabled = true;
            this.stationTypeCombobox.Location = new System.Drawing.Point(9, 46);
            this.stationTypeCombobox.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.stationTypeCombobox.Name = "stationTypeCombobox";
            this.stationTypeCombobox.Size = new System.Drawing.Size(100, 21);
            this.stationTypeCombobox.TabIndex = 1;
            //
            // label47
            //
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(133, 54);
            this.label47.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(66, 13);
            this.label47.TabIndex = 15;
            this.label47.Text = "Framer MTU";
            // 
            // utcPulsePolarityCombobox
            // 
            this.utcPulsePolarityCombobox.Enabled = false;
            this.utcPulsePolarityCombobox.FormattingEnabled = true;
            this.utcPulsePolarityCombobox.Location = new System.Drawing.Point(133, 132);
            this.utcPulsePolarityCombobox.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.utcPulsePolarityCombobox.Name = "utcPulsePolarityCombobox";
            this.utcPulsePolarityCombobox.Size = new System.Drawing.Size(100, 21);
            this.utcPulsePolarityCombobox.TabIndex = 3;
            //
            // utcPulsePolarity
            //
            this.utcPulsePolarity.AutoSize = true;
            this.utcPulsePolarity.Location = new System.Drawing.Point(133, 117);
            this.utcPulsePolarity.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.utcPulsePolarity.Name = "utcPulsePolarity";
            this.utcPulsePolarity.Size = new System.Drawing.Size(95, 13);
            this.utcPulsePolarity.TabIndex = 4;
            this.utcPulsePolarity.Text = "UTC Pulse Polarity";
            // 
            // userPortBaudRateCombobox
            // 
            this.userPortBaudRateCombobox.FormattingEnabled = true;
            this.userPortBaudRateCombobox.Location = new System.Drawing.Point(9, 91);
            this.userPortBaudRateCombobox.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.userPortBaudRateCombobox.Name = "userPortBaudRateCombobox";
            this.userPortBaudRateCombobox.Size = new System.Drawing.Size(100, 21);
            this.userPortBaudRateCombobox.TabIndex = 5;
            //
            // label46
            //
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(10, 117);
        }
    }
}
