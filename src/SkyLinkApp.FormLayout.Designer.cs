namespace SkyLinkApp
{
	public partial class SkyLinkApp : System.Windows.Forms.Form
	{
		private void InitializeFormLayout()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SkyLinkApp));
			this.label46.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label46.Name = "label46";
			this.label46.Size = new System.Drawing.Size(116, 13);
			this.label46.TabIndex = 10;
			this.label46.Text = "Control Port Baud Rate";
			this.label41.AutoSize = true;
			this.label41.Location = new System.Drawing.Point(10, 76);
			this.label41.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label41.Name = "label41";
			this.label41.Size = new System.Drawing.Size(105, 13);
			this.label41.TabIndex = 6;
			this.label41.Text = "User Port Baud Rate";
			this.controlPortBaudRateCombobox.FormattingEnabled = true;
			this.controlPortBaudRateCombobox.Location = new System.Drawing.Point(9, 132);
			this.controlPortBaudRateCombobox.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.controlPortBaudRateCombobox.Name = "controlPortBaudRateCombobox";
			this.controlPortBaudRateCombobox.Size = new System.Drawing.Size(100, 21);
			this.controlPortBaudRateCombobox.TabIndex = 9;
			this.gpsPortBaudRateCombobox.FormattingEnabled = true;
			this.gpsPortBaudRateCombobox.Location = new System.Drawing.Point(133, 91);
			this.gpsPortBaudRateCombobox.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.gpsPortBaudRateCombobox.Name = "gpsPortBaudRateCombobox";
			this.gpsPortBaudRateCombobox.Size = new System.Drawing.Size(100, 21);
			this.gpsPortBaudRateCombobox.TabIndex = 7;
			this.label44.AutoSize = true;
			this.label44.Location = new System.Drawing.Point(133, 76);
			this.label44.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label44.Name = "label44";
			this.label44.Size = new System.Drawing.Size(105, 13);
			this.label44.TabIndex = 8;
			this.label44.Text = "GPS Port Baud Rate";
			this.frequencyGroupBox.Controls.Add(this.frequencyUpDownNumeric);
			this.frequencyGroupBox.Controls.Add(this.label80);
			this.frequencyGroupBox.Controls.Add(this.setFrequencyButton);
			this.frequencyGroupBox.Controls.Add(this.getFrequencyButton);
			this.frequencyGroupBox.Location = new System.Drawing.Point(1132, 9);
			this.frequencyGroupBox.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.frequencyGroupBox.Name = "frequencyGroupBox";
			this.frequencyGroupBox.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.frequencyGroupBox.Size = new System.Drawing.Size(152, 112);
			this.frequencyGroupBox.TabIndex = 18;
			this.frequencyGroupBox.TabStop = false;
			this.frequencyGroupBox.Text = "Frequency";
			// 
			// frequencyUpDownNumeric
			// 
			this.frequencyUpDownNumeric.Location = new System.Drawing.Point(8, 21);
			this.frequencyUpDownNumeric.Maximum = new decimal(new int[] {
			1410065407,
			2,
			0,
			0});
			this.frequencyUpDownNumeric.Name = "frequencyUpDownNumeric";
			this.frequencyUpDownNumeric.Size = new System.Drawing.Size(110, 20);
			this.frequencyUpDownNumeric.TabIndex = 48;
			this.frequencyUpDownNumeric.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.frequencyUpDownNumeric.Value = new decimal(new int[] {
			765032704,
			1,
			0,
			0});
			this.label80.AutoSize = true;
			this.label80.Location = new System.Drawing.Point(124, 23);
			this.label80.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label80.Name = "label80";
			this.label80.Size = new System.Drawing.Size(20, 13);
			this.label80.TabIndex = 47;
			this.label80.Text = "Hz";
			this.setFrequencyButton.Location = new System.Drawing.Point(8, 76);
			this.setFrequencyButton.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.setFrequencyButton.Name = "setFrequencyButton";
			this.setFrequencyButton.Size = new System.Drawing.Size(136, 25);
			this.setFrequencyButton.TabIndex = 46;
			this.setFrequencyButton.Text = "Set Frequency";
			this.setFrequencyButton.UseVisualStyleBackColor = true;
			this.setFrequencyButton.Click += new System.EventHandler(this.SaveStaticHopTableButton_Click);
			this.getFrequencyButton.Location = new System.Drawing.Point(8, 49);
			this.getFrequencyButton.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.getFrequencyButton.Name = "getFrequencyButton";
			this.getFrequencyButton.Size = new System.Drawing.Size(136, 25);
			this.getFrequencyButton.TabIndex = 45;
			this.getFrequencyButton.Text = "Get Frequency";
			this.getFrequencyButton.UseVisualStyleBackColor = true;
			this.getFrequencyButton.Click += new System.EventHandler(this.requestHopTableButton_Click);
			this.portTimer.Enabled = true;
			this.portTimer.Interval = 1000;
			this.portTimer.Tick += new System.EventHandler(this.portTimer_Tick);
			this.TestIcon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.TestIcon.Image = global::SkyLinkApp.Properties.Resources.icon_test;
			this.TestIcon.Location = new System.Drawing.Point(962, 45);
			this.TestIcon.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.TestIcon.Name = "TestIcon";
			this.TestIcon.Size = new System.Drawing.Size(68, 72);
			this.TestIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.TestIcon.TabIndex = 16;
			this.TestIcon.TabStop = false;
			this.TestIcon.Visible = false;
			this.pelviVelLogoPic.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.pelviVelLogoPic.Image = global::SkyLinkApp.Properties.Resources.pelviVel;
			this.pelviVelLogoPic.Location = new System.Drawing.Point(1038, 1);
			this.pelviVelLogoPic.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.pelviVelLogoPic.Name = "pelviVelLogoPic";
			this.pelviVelLogoPic.Size = new System.Drawing.Size(258, 116);
			this.pelviVelLogoPic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pelviVelLogoPic.TabIndex = 14;
			this.pelviVelLogoPic.TabStop = false;
			this.pelviVelLogoPic.DoubleClick += new System.EventHandler(this.pelviVelLogoPic_DoubleClick);
			this.groupBox5.Controls.Add(this.wiresharkButton);
			this.groupBox5.Controls.Add(this.csvLoggingRadioButton);
			this.groupBox5.Controls.Add(this.kmlLoggingRadioButton);
			this.groupBox5.Controls.Add(this.label57);
			this.groupBox5.Controls.Add(this.logStartCheckBoxButton);
			this.groupBox5.Controls.Add(this.logBrowseButton);
			this.groupBox5.Controls.Add(this.logFilenameTextBox);
			this.groupBox5.Location = new System.Drawing.Point(511, 1);
			this.groupBox5.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.groupBox5.Size = new System.Drawing.Size(373, 116);
			this.groupBox5.TabIndex = 17;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Logging";
			// 
			// wiresharkButton
			// 
			this.wiresharkButton.AutoSize = true;
			this.wiresharkButton.Location = new System.Drawing.Point(150, 51);
			this.wiresharkButton.Name = "wiresharkButton";
			this.wiresharkButton.Size = new System.Drawing.Size(73, 17);
			this.wiresharkButton.TabIndex = 6;
			this.wiresharkButton.TabStop = true;
			this.wiresharkButton.Text = "Wireshark";
			this.wiresharkButton.UseVisualStyleBackColor = true;
			this.wiresharkButton.Visible = false;
			// 
			// csvLoggingRadioButton
			// 
			this.csvLoggingRadioButton.AutoSize = true;
			this.csvLoggingRadioButton.Location = new System.Drawing.Point(88, 51);
			this.csvLoggingRadioButton.Name = "csvLoggingRadioButton";
			this.csvLoggingRadioButton.Size = new System.Drawing.Size(46, 17);
			this.csvLoggingRadioButton.TabIndex = 5;
			this.csvLoggingRadioButton.Text = "CSV";
			this.csvLoggingRadioButton.UseVisualStyleBackColor = true;
			// 
			// kmlLoggingRadioButton
			// 
			this.kmlLoggingRadioButton.AutoSize = true;
			this.kmlLoggingRadioButton.Checked = true;
			this.kmlLoggingRadioButton.Location = new System.Drawing.Point(16, 51);
			this.kmlLoggingRadioButton.Name = "kmlLoggingRadioButton";
			this.kmlLoggingRadioButton.Size = new System.Drawing.Size(47, 17);
			this.kmlLoggingRadioButton.TabIndex = 4;
			this.kmlLoggingRadioButton.TabStop = true;
			this.kmlLoggingRadioButton.Text = "KML";
			this.kmlLoggingRadioButton.UseVisualStyleBackColor = true;
			// 
			// label57
			// 
			this.label57.AutoSize = true;
			this.label57.Location = new System.Drawing.Point(9, 22);
			this.label57.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label57.Name = "label57";
			this.label57.Size = new System.Drawing.Size(23, 13);
			this.label57.TabIndex = 3;
			this.label57.Text = "File";
			this.logStartCheckBoxButton.Appearance = System.Windows.Forms.Appearance.Button;
			this.logStartCheckBoxButton.Location = new System.Drawing.Point(107, 80);
			this.logStartCheckBoxButton.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.logStartCheckBoxButton.Name = "logStartCheckBoxButton";
			this.logStartCheckBoxButton.Size = new System.Drawing.Size(184, 25);
			this.logStartCheckBoxButton.TabIndex = 2;
			this.logStartCheckBoxButton.Text = "Start Logging";
			this.logStartCheckBoxButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.logStartCheckBoxButton.UseVisualStyleBackColor = true;
			this.logStartCheckBoxButton.CheckedChanged += new System.EventHandler(this.logStartCheckBoxButton_CheckedChanged);
			// 
			// logBrowseButton
			// 
			this.logBrowseButton.Location = new System.Drawing.Point(246, 48);
			this.logBrowseButton.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.logBrowseButton.Name = "logBrowseButton";
			this.logBrowseButton.Size = new System.Drawing.Size(112, 23);
			this.logBrowseButton.TabIndex = 1;
			this.logBrowseButton.Text = "Browse";
			this.logBrowseButton.UseVisualStyleBackColor = true;
			this.logBrowseButton.Click += new System.EventHandler(this.logBrowseButton_Click);
			// 
			// logFilenameTextBox
			// 
			this.logFilenameTextBox.Location = new System.Drawing.Point(52, 18);
			this.logFilenameTextBox.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.logFilenameTextBox.Name = "logFilenameTextBox";
			this.logFilenameTextBox.Size = new System.Drawing.Size(306, 20);
			this.logFilenameTextBox.TabIndex = 0;
			this.operationalModeComboBox.FormattingEnabled = true;
			this.operationalModeComboBox.Location = new System.Drawing.Point(109, 17);
			this.operationalModeComboBox.Name = "operationalModeComboBox";
			this.operationalModeComboBox.Size = new System.Drawing.Size(91, 21);
			this.operationalModeComboBox.TabIndex = 0;
			this.operationalModeComboBox.Text = "ACTIVE";
			this.operationalModeComboBox.SelectedIndexChanged += new System.EventHandler(this.operationalModeComboBox_SelectedIndexChanged);
			this.operationalModeLabel.AutoSize = true;
			this.operationalModeLabel.Location = new System.Drawing.Point(6, 21);
			this.operationalModeLabel.Name = "operationalModeLabel";
			this.operationalModeLabel.Size = new System.Drawing.Size(91, 13);
			this.operationalModeLabel.TabIndex = 19;
			this.operationalModeLabel.Text = "Operational Mode";
			this.operationalGroupBox.Controls.Add(this.getOperationalModeButton);
			this.operationalGroupBox.Controls.Add(this.operationalModeTextBox);
			this.operationalGroupBox.Controls.Add(this.routeControlToRemote);
			this.operationalGroupBox.Controls.Add(this.operationalModeLabel);
			this.operationalGroupBox.Controls.Add(this.operationalModeComboBox);
			this.operationalGroupBox.Location = new System.Drawing.Point(299, 1);
			this.operationalGroupBox.Name = "operationalGroupBox";
			this.operationalGroupBox.Size = new System.Drawing.Size(207, 116);
			this.operationalGroupBox.TabIndex = 20;
			this.operationalGroupBox.TabStop = false;
			this.operationalGroupBox.Text = "Control";
			this.operationalGroupBox.Visible = false;
			// 
			// getOperationalModeButton
			// 
			this.getOperationalModeButton.Location = new System.Drawing.Point(6, 44);
			this.getOperationalModeButton.Name = "getOperationalModeButton";
			this.getOperationalModeButton.Size = new System.Drawing.Size(76, 21);
			this.getOperationalModeButton.TabIndex = 22;
			this.getOperationalModeButton.Text = "Get Mode";
			this.getOperationalModeButton.UseVisualStyleBackColor = true;
			this.getOperationalModeButton.Click += new System.EventHandler(this.getOperationalModeButton_Click);
			// 
			// operationalModeTextBox
			// 
			this.operationalModeTextBox.Location = new System.Drawing.Point(88, 45);
			this.operationalModeTextBox.Name = "operationalModeTextBox";
			this.operationalModeTextBox.ReadOnly = true;
			this.operationalModeTextBox.Size = new System.Drawing.Size(113, 20);
			this.operationalModeTextBox.TabIndex = 21;
			this.routeControlToRemote.AutoSize = true;
			this.routeControlToRemote.Checked = true;
			this.routeControlToRemote.Location = new System.Drawing.Point(9, 92);
			this.routeControlToRemote.Name = "routeControlToRemote";
			this.routeControlToRemote.Size = new System.Drawing.Size(142, 17);
			this.routeControlToRemote.TabIndex = 20;
			this.routeControlToRemote.Text = "Configure Remote Radio";
			this.routeControlToRemote.UseVisualStyleBackColor = true;
			this.routeControlToRemote.CheckedChanged += new System.EventHandler(this.routeCommandsToRemote_CheckedChanged);
			this.radioFwUpdateButton.Location = new System.Drawing.Point(912, 8);
			this.radioFwUpdateButton.Name = "radioFwUpdateButton";
			this.radioFwUpdateButton.Size = new System.Drawing.Size(115, 23);
			this.radioFwUpdateButton.TabIndex = 21;
			this.radioFwUpdateButton.Text = "Radio FW Update";
			this.radioFwUpdateButton.UseVisualStyleBackColor = true;
			this.radioFwUpdateButton.Click += new System.EventHandler(this.radioFwUpdateButton_Click);
			this.toolTip1.ToolTipTitle = "Double-click to copy value";
			this.label81.AutoSize = true;
			this.label81.Location = new System.Drawing.Point(8, 31);
			this.label81.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label81.Name = "label81";
			this.label81.Size = new System.Drawing.Size(71, 13);
			this.label81.TabIndex = 30;
			this.label81.Text = "Radio Status:";
			this.localRadioStatusLabel.AutoSize = true;
			this.localRadioStatusLabel.Location = new System.Drawing.Point(81, 31);
			this.localRadioStatusLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.localRadioStatusLabel.Name = "localRadioStatusLabel";
			this.localRadioStatusLabel.Size = new System.Drawing.Size(73, 13);
			this.localRadioStatusLabel.TabIndex = 31;
			this.localRadioStatusLabel.Text = "Disconnected";
			this.remoteRadioStatusLabel.AutoSize = true;
			this.remoteRadioStatusLabel.Location = new System.Drawing.Point(82, 31);
			this.remoteRadioStatusLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.remoteRadioStatusLabel.Name = "remoteRadioStatusLabel";
			this.remoteRadioStatusLabel.Size = new System.Drawing.Size(73, 13);
			this.remoteRadioStatusLabel.TabIndex = 33;
			this.remoteRadioStatusLabel.Text = "Disconnected";
			this.label85.AutoSize = true;
			this.label85.Location = new System.Drawing.Point(9, 31);
			this.label85.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label85.Name = "label85";
			this.label85.Size = new System.Drawing.Size(71, 13);
			this.label85.TabIndex = 32;
			this.label85.Text = "Radio Status:";
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(1299, 711);
			this.Controls.Add(this.radioFwUpdateButton);
			this.Controls.Add(this.operationalGroupBox);
			this.Controls.Add(this.groupBox5);
			this.Controls.Add(this.TestIcon);
			this.Controls.Add(this.mainTabControl);
			this.Controls.Add(this.pelviVelLogoPic);
			this.Controls.Add(this.portSettingsGroup);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.Name = "SkyLinkApp";
			this.Text = "skyLinkApp";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SkyLinkApp_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.groundQueueTxChart)).EndInit();
			this.groundStatsGroupBox.ResumeLayout(false);
			this.groundStatsGroupBox.PerformLayout();
			this.groupBox10.ResumeLayout(false);
			this.groupBox10.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.groundRadioRSSIChart)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groundRxFrameRateChart)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groundTxFrameRateChart)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groundRxDataRateChart)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groundTxDataRateChart)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groundQueueRxChart)).EndInit();
			this.portSettingsGroup.ResumeLayout(false);
			this.portSettingsGroup.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox9.ResumeLayout(false);
			this.groupBox9.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.airborneRadioRSSIChart)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.airborneRxFrameRateChart)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.airborneTxFrameRateChart)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.airborneRxDataRateChart)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.airborneTxDataRateChart)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.airborneQueueRxChart)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.airborneQueueTxChart)).EndInit();
			this.mainTabControl.ResumeLayout(false);
			this.statusTab.ResumeLayout(false);
			this.MapTab.ResumeLayout(false);
			this.MapTab.PerformLayout();
			this.ConfigTab.ResumeLayout(false);
			this.maskOverrideGroupBox.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.maskOverrideGridView)).EndInit();
			this.hopTableGroupBox.ResumeLayout(false);
			this.hopTableGroupBox.PerformLayout();
			this.rxMaskOps.ResumeLayout(false);
			this.transmitMaskOps.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.hoppingTableGridView)).EndInit();
			this.testModeSettingGroupBox.ResumeLayout(false);
			this.testModeSettingGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.constantFrequencyNumericbox)).EndInit();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.groupBox11.ResumeLayout(false);
			this.groupBox11.PerformLayout();
			this.groupBox8.ResumeLayout(false);
			this.groupBox8.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.framerMTUNumericbox)).EndInit();
			this.frequencyGroupBox.ResumeLayout(false);
			this.frequencyGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.frequencyUpDownNumeric)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TestIcon)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pelviVelLogoPic)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.syncWordBindingSource)).EndInit();
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			this.operationalGroupBox.ResumeLayout(false);
			this.operationalGroupBox.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
