namespace SkyLinkApp
{
    using global::System;
    using global::System.Windows.Forms;
    using global::GMap.NET;
    using global::GMap.NET.WindowsForms;

    partial class SkyLinkApp
    {
        private void InitializeStatusTab()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea3 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea4 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series4 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea5 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series5 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series6 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea6 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series7 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea7 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series8 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.groundRxFrameRateChart.TabIndex = 9;
            this.groundRxFrameRateChart.Text = "Ground Tx";
            // 
            // groundTxFrameRateChart
            // 
            chartArea1.AxisX.LabelStyle.Enabled = false;
            chartArea1.AxisX.LineColor = System.Drawing.Color.Transparent;
            chartArea1.AxisX.MajorGrid.Enabled = false;
            chartArea1.AxisX.MajorTickMark.Enabled = false;
            chartArea1.AxisY.LineColor = System.Drawing.Color.Transparent;
            chartArea1.AxisY.MajorGrid.Enabled = false;
            chartArea1.AxisY.MajorTickMark.Enabled = false;
            chartArea1.AxisY.Maximum = 20;
            chartArea1.AxisY.Minimum = 0D;
            chartArea1.Name = "ChartArea1";
            this.groundTxFrameRateChart.ChartAreas.Add(chartArea1);
            this.groundTxFrameRateChart.Location = new System.Drawing.Point(102, 244);
            this.groundTxFrameRateChart.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groundTxFrameRateChart.Name = "groundTxFrameRateChart";
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Area;
            series1.IsVisibleInLegend = false;
            series1.Name = "Series1";
            this.groundTxFrameRateChart.Series.Add(series1);
            this.groundTxFrameRateChart.Size = new System.Drawing.Size(253, 94);
            this.groundTxFrameRateChart.TabIndex = 8;
            this.groundTxFrameRateChart.Text = "Ground Tx";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 101);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(56, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Queue (%)";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 189);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(97, 13);
            this.label5.TabIndex = 7;
            this.label5.Text = "Data Rate(bytes/s)";
            // 
            // groundRxDataRateChart
            // 
            chartArea2.AxisX.LabelStyle.Enabled = false;
            chartArea2.AxisX.LineColor = System.Drawing.Color.Transparent;
            chartArea2.AxisX.MajorGrid.Enabled = false;
            chartArea2.AxisX.MajorTickMark.Enabled = false;
            chartArea2.AxisY.LineColor = System.Drawing.Color.Transparent;
            chartArea2.AxisY.MajorGrid.Enabled = false;
            chartArea2.AxisY.MajorTickMark.Enabled = false;
            chartArea2.Name = "ChartArea1";
            this.groundRxDataRateChart.ChartAreas.Add(chartArea2);
            this.groundRxDataRateChart.Location = new System.Drawing.Point(365, 155);
            this.groundRxDataRateChart.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groundRxDataRateChart.Name = "groundRxDataRateChart";
            series2.ChartArea = "ChartArea1";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Area;
            series2.IsVisibleInLegend = false;
            series2.Name = "Series1";
            this.groundRxDataRateChart.Series.Add(series2);
            this.groundRxDataRateChart.Size = new System.Drawing.Size(253, 94);
            this.groundRxDataRateChart.TabIndex = 6;
            this.groundRxDataRateChart.Text = "Ground Tx";
            // 
            // groundTxDataRateChart
            // 
            chartArea3.AxisX.LabelStyle.Enabled = false;
            chartArea3.AxisX.LineColor = System.Drawing.Color.Transparent;
            chartArea3.AxisX.MajorGrid.Enabled = false;
            chartArea3.AxisX.MajorTickMark.Enabled = false;
            chartArea3.AxisY.LineColor = System.Drawing.Color.Transparent;
            chartArea3.AxisY.MajorGrid.Enabled = false;
            chartArea3.AxisY.MajorTickMark.Enabled = false;
            chartArea3.Name = "ChartArea1";
            this.groundTxDataRateChart.ChartAreas.Add(chartArea3);
            this.groundTxDataRateChart.Location = new System.Drawing.Point(92, 155);
            this.groundTxDataRateChart.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groundTxDataRateChart.Name = "groundTxDataRateChart";
            series3.ChartArea = "ChartArea1";
            series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Area;
            series3.IsVisibleInLegend = false;
            series3.Name = "Series1";
            this.groundTxDataRateChart.Series.Add(series3);
            this.groundTxDataRateChart.Size = new System.Drawing.Size(253, 94);
            this.groundTxDataRateChart.TabIndex = 5;
            this.groundTxDataRateChart.Text = "Ground Tx";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(478, 25);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(22, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "RX";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(202, 25);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(21, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "TX";
            // 
            // groundQueueRxChart
            // 
            chartArea4.AxisX.LabelStyle.Enabled = false;
            chartArea4.AxisX.LineColor = System.Drawing.Color.Transparent;
            chartArea4.AxisX.MajorGrid.Enabled = false;
            chartArea4.AxisX.MajorTickMark.Enabled = false;
            chartArea4.AxisY.LineColor = System.Drawing.Color.Transparent;
            chartArea4.AxisY.MajorGrid.Enabled = false;
            chartArea4.AxisY.MajorTickMark.Enabled = false;
            chartArea4.AxisY.Maximum = 100;
            chartArea4.AxisY.Minimum = 0D;
            chartArea4.Name = "ChartArea1";
            this.groundQueueRxChart.ChartAreas.Add(chartArea4);
            this.groundQueueRxChart.Location = new System.Drawing.Point(365, 61);
            this.groundQueueRxChart.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groundQueueRxChart.Name = "groundQueueRxChart";
            series4.ChartArea = "ChartArea1";
            series4.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Area;
            series4.IsVisibleInLegend = false;
            series4.Name = "Series1";
            this.groundQueueRxChart.Series.Add(series4);
            this.groundQueueRxChart.Size = new System.Drawing.Size(253, 94);
            this.groundQueueRxChart.TabIndex = 2;
            this.groundQueueRxChart.Text = "Ground Tx";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(305, -1);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(92, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "Local Radio";
            // 
            // portSettingsGroup
            // 
            this.portSettingsGroup.Controls.Add(this.comDeviceNameSaveButton);
            this.portSettingsGroup.Controls.Add(this.deviceNameComboBox);
            this.portSettingsGroup.Controls.Add(this.label67);
            this.portSettingsGroup.Controls.Add(this.comIPPortTextBox);
            this.portSettingsGroup.Controls.Add(this.comIPAddressControl);
            this.portSettingsGroup.Controls.Add(this.label60);
            this.portSettingsGroup.Controls.Add(this.comModeComboBox);
            this.portSettingsGroup.Controls.Add(this.comPortStatusLED);
            this.portSettingsGroup.Controls.Add(this.comPortComboBox);
            this.portSettingsGroup.Controls.Add(this.baudRateComboBox);
            this.portSettingsGroup.Controls.Add(this.comPortProtocolLabel);
            this.portSettingsGroup.Controls.Add(this.comBaudPortLabel);
            this.portSettingsGroup.Location = new System.Drawing.Point(6, 1);
            this.portSettingsGroup.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.portSettingsGroup.Name = "portSettingsGroup";
            this.portSettingsGroup.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.portSettingsGroup.Size = new System.Drawing.Size(290, 116);
            this.portSettingsGroup.TabIndex = 12;
            this.portSettingsGroup.TabStop = false;
            this.portSettingsGroup.Text = "COM Settings";
            // 
            // comDeviceNameSaveButton
            // 
            this.comDeviceNameSaveButton.Location = new System.Drawing.Point(218, 10);
            this.comDeviceNameSaveButton.Name = "comDeviceNameSaveButton";
            this.comDeviceNameSaveButton.Size = new System.Drawing.Size(63, 22);
            this.comDeviceNameSaveButton.TabIndex = 79;
            this.comDeviceNameSaveButton.Text = "Save";
            this.comDeviceNameSaveButton.UseVisualStyleBackColor = true;
            this.comDeviceNameSaveButton.Click += new System.EventHandler(this.comDeviceNameSaveButton_Click);
            // 
            // deviceNameComboBox
            // 
            this.deviceNameComboBox.FormattingEnabled = true;
            this.deviceNameComboBox.Location = new System.Drawing.Point(99, 11);
            this.deviceNameComboBox.Name = "deviceNameComboBox";
            this.deviceNameComboBox.Size = new System.Drawing.Size(110, 21);
            this.deviceNameComboBox.TabIndex = 78;
            this.deviceNameComboBox.SelectedIndexChanged += new System.EventHandler(this.deviceNameComboBox_SelectedIndexChanged);
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Location = new System.Drawing.Point(9, 17);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(72, 13);
            this.label67.TabIndex = 77;
            this.label67.Text = "Device Name";
            // 
            // comIPPortTextBox
            // 
            this.comIPPortTextBox.Location = new System.Drawing.Point(99, 83);
            this.comIPPortTextBox.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.comIPPortTextBox.MaxLength = 6;
            this.comIPPortTextBox.Name = "comIPPortTextBox";
            this.comIPPortTextBox.Size = new System.Drawing.Size(58, 20);
            this.comIPPortTextBox.TabIndex = 5;
            this.comIPPortTextBox.Text = "42431";
            this.comIPPortTextBox.TextChanged += new System.EventHandler(this.comDataChanged);
            // 
            // comIPAddressControl
            // 
            this.comIPAddressControl.AllowInternalTab = false;
            this.comIPAddressControl.AutoHeight = true;
            this.comIPAddressControl.BackColor = System.Drawing.SystemColors.Window;
            this.comIPAddressControl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.comIPAddressControl.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.comIPAddressControl.Location = new System.Drawing.Point(99, 59);
            this.comIPAddressControl.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.comIPAddressControl.MinimumSize = new System.Drawing.Size(87, 20);
            this.comIPAddressControl.Name = "comIPAddressControl";
            this.comIPAddressControl.ReadOnly = false;
            this.comIPAddressControl.Size = new System.Drawing.Size(126, 20);
            this.comIPAddressControl.TabIndex = 4;
            this.comIPAddressControl.Text = "0.0.0.0";
            this.comIPAddressControl.TextChanged += new System.EventHandler(this.comDataChanged);
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(9, 39);
            this.label60.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(34, 13);
            this.label60.TabIndex = 76;
            this.label60.Text = "Mode";
            // 
            // comModeComboBox
            // 
            this.comModeComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comModeComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comModeComboBox.FormattingEnabled = true;
            this.comModeComboBox.Location = new System.Drawing.Point(99, 35);
            this.comModeComboBox.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.comModeComboBox.Name = "comModeComboBox";
            this.comModeComboBox.Size = new System.Drawing.Size(164, 21);
            this.comModeComboBox.Sorted = true;
            this.comModeComboBox.TabIndex = 0;
            this.comModeComboBox.SelectionChangeCommitted += new System.EventHandler(this.comModeComboBox_SelectionChangeCommitted);
            // 
            // comPortStatusLED
            // 
            this.comPortStatusLED.BackColor = System.Drawing.Color.Red;
            this.comPortStatusLED.Location = new System.Drawing.Point(252, 81);
            this.comPortStatusLED.Name = "comPortStatusLED";
            this.comPortStatusLED.Size = new System.Drawing.Size(30, 31);
            this.comPortStatusLED.TabIndex = 74;
            this.comPortStatusLED.TabStop = false;
            this.comPortStatusLED.UseVisualStyleBackColor = false;
            this.comPortStatusLED.Click += new System.EventHandler(this.comPortStatusLED_Click);
            // 
            // comPortComboBox
            // 
            this.comPortComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comPortComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comPortComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comPortComboBox.FormattingEnabled = true;
            this.comPortComboBox.Location = new System.Drawing.Point(99, 59);
            this.comPortComboBox.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.comPortComboBox.Name = "comPortComboBox";
            this.comPortComboBox.Size = new System.Drawing.Size(164, 21);
            this.comPortComboBox.Sorted = true;
            this.comPortComboBox.TabIndex = 1;
            // 
            // baudRateComboBox
            // 
            this.baudRateComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baudRateComboBox.FormattingEnabled = true;
            this.baudRateComboBox.Location = new System.Drawing.Point(99, 83);
            this.baudRateComboBox.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.baudRateComboBox.Name = "baudRateComboBox";
            this.baudRateComboBox.Size = new System.Drawing.Size(144, 21);
            this.baudRateComboBox.TabIndex = 2;
            // 
            // comPortProtocolLabel
            // 
            this.comPortProtocolLabel.AutoSize = true;
            this.comPortProtocolLabel.Location = new System.Drawing.Point(9, 63);
            this.comPortProtocolLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.comPortProtocolLabel.Name = "comPortProtocolLabel";
            this.comPortProtocolLabel.Size = new System.Drawing.Size(26, 13);
            this.comPortProtocolLabel.TabIndex = 7;
            this.comPortProtocolLabel.Text = "Port";
            // 
            // comBaudPortLabel
            // 
            this.comBaudPortLabel.AutoSize = true;
            this.comBaudPortLabel.Location = new System.Drawing.Point(9, 87);
            this.comBaudPortLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.comBaudPortLabel.Name = "comBaudPortLabel";
            this.comBaudPortLabel.Size = new System.Drawing.Size(54, 13);
            this.comBaudPortLabel.TabIndex = 8;
            this.comBaudPortLabel.Text = "App Baud";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.remoteRadioStatusLabel);
            this.groupBox2.Controls.Add(this.remoteRadioTypeLabel);
            this.groupBox2.Controls.Add(this.label85);
            this.groupBox2.Controls.Add(this.label79);
            this.groupBox2.Controls.Add(this.groupBox9);
            this.groupBox2.Controls.Add(this.groupBox3);
            this.groupBox2.Controls.Add(this.airborneRxQueueMaxLabel);
            this.groupBox2.Controls.Add(this.airborneTxQueueMaxLabel);
            this.groupBox2.Controls.Add(this.label28);
            this.groupBox2.Controls.Add(this.label35);
            this.groupBox2.Controls.Add(this.airborneRxFrameRateChart);
            this.groupBox2.Controls.Add(this.airborneTxFrameRateChart);
            this.groupBox2.Controls.Add(this.label36);
            this.groupBox2.Controls.Add(this.label37);
            this.groupBox2.Controls.Add(this.airborneRxDataRateChart);
            this.groupBox2.Controls.Add(this.airborneTxDataRateChart);
            this.groupBox2.Controls.Add(this.label38);
            this.groupBox2.Controls.Add(this.label39);
            this.groupBox2.Controls.Add(this.airborneQueueRxChart);
            this.groupBox2.Controls.Add(this.label40);
            this.groupBox2.Controls.Add(this.airborneQueueTxChart);
            this.groupBox2.Location = new System.Drawing.Point(628, 1);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBox2.Size = new System.Drawing.Size(657, 554);
            this.groupBox2.TabIndex = 13;
            this.groupBox2.TabStop = false;
            // 
            // remoteRadioTypeLabel
            // 
            this.remoteRadioTypeLabel.AutoSize = true;
            this.remoteRadioTypeLabel.Location = new System.Drawing.Point(82, 18);
            this.remoteRadioTypeLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.remoteRadioTypeLabel.Name = "remoteRadioTypeLabel";
            this.remoteRadioTypeLabel.Size = new System.Drawing.Size(79, 13);
            this.remoteRadioTypeLabel.TabIndex = 31;
            this.remoteRadioTypeLabel.Text = "Not Connected";
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.Location = new System.Drawing.Point(9, 18);
            this.label79.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(65, 13);
            this.label79.TabIndex = 30;
            this.label79.Text = "Radio Type:";
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.airborneDroppedFrameCountLabel);
            this.groupBox9.Controls.Add(this.label62);
            this.groupBox9.Controls.Add(this.airborneRxDataTotalLabel);
            this.groupBox9.Controls.Add(this.airborneTxDataTotalLabel);
            this.groupBox9.Controls.Add(this.label31);
            this.groupBox9.Controls.Add(this.airborneRxFrameCountLabel);
            this.groupBox9.Controls.Add(this.airborneTxFrameCountLabel);
            this.groupBox9.Controls.Add(this.label34);
            this.groupBox9.Location = new System.Drawing.Point(5, 332);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(647, 76);
            this.groupBox9.TabIndex = 27;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Data";
            // 
            // airborneDroppedFrameCountLabel
            // 
            this.airborneDroppedFrameCountLabel.AutoSize = true;
            this.airborneDroppedFrameCountLabel.Location = new System.Drawing.Point(452, 36);
            this.airborneDroppedFrameCountLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.airborneDroppedFrameCountLabel.Name = "airborneDroppedFrameCountLabel";
            this.airborneDroppedFrameCountLabel.Size = new System.Drawing.Size(72, 13);
            this.airborneDroppedFrameCountLabel.TabIndex = 26;
            this.airborneDroppedFrameCountLabel.Text = "Frame Counts";
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(11, 36);
            this.label62.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(85, 13);
            this.label62.TabIndex = 24;
            this.label62.Text = "Dropped Frames";
            // 
            // airborneRxDataTotalLabel
            // 
            this.airborneRxDataTotalLabel.AutoSize = true;
            this.airborneRxDataTotalLabel.Location = new System.Drawing.Point(452, 54);
            this.airborneRxDataTotalLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.airborneRxDataTotalLabel.Name = "airborneRxDataTotalLabel";
            this.airborneRxDataTotalLabel.Size = new System.Drawing.Size(73, 13);
            this.airborneRxDataTotalLabel.TabIndex = 16;
            this.airborneRxDataTotalLabel.Text = "Rx Data Total";
            // 
            // airborneTxDataTotalLabel
            // 
            this.airborneTxDataTotalLabel.AutoSize = true;
            this.airborneTxDataTotalLabel.Location = new System.Drawing.Point(205, 55);
            this.airborneTxDataTotalLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.airborneTxDataTotalLabel.Name = "airborneTxDataTotalLabel";
            this.airborneTxDataTotalLabel.Size = new System.Drawing.Size(72, 13);
            this.airborneTxDataTotalLabel.TabIndex = 15;
            this.airborneTxDataTotalLabel.Text = "Tx Data Total";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(11, 54);
            this.label31.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(57, 13);
            this.label31.TabIndex = 14;
            this.label31.Text = "Data Total";
            // 
            // airborneRxFrameCountLabel
            // 
            this.airborneRxFrameCountLabel.AutoSize = true;
            this.airborneRxFrameCountLabel.Location = new System.Drawing.Point(452, 18);
            this.airborneRxFrameCountLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.airborneRxFrameCountLabel.Name = "airborneRxFrameCountLabel";
            this.airborneRxFrameCountLabel.Size = new System.Drawing.Size(72, 13);
            this.airborneRxFrameCountLabel.TabIndex = 13;
            this.airborneRxFrameCountLabel.Text = "Frame Counts";
            // 
            // airborneTxFrameCountLabel
            // 
            this.airborneTxFrameCountLabel.AutoSize = true;
            this.airborneTxFrameCountLabel.Location = new System.Drawing.Point(205, 18);
            this.airborneTxFrameCountLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.airborneTxFrameCountLabel.Name = "airborneTxFrameCountLabel";
            this.airborneTxFrameCountLabel.Size = new System.Drawing.Size(72, 13);
            this.airborneTxFrameCountLabel.TabIndex = 12;
            this.airborneTxFrameCountLabel.Text = "Frame Counts";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(11, 18);
            this.label34.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(72, 13);
            this.label34.TabIndex = 11;
            this.label34.Text = "Frame Counts";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.remoteBoardTemperature);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.label73);
            this.groupBox3.Controls.Add(this.remoteLatencyLabel);
            this.groupBox3.Controls.Add(this.label58);
            this.groupBox3.Controls.Add(this.label59);
            this.groupBox3.Controls.Add(this.secAirborneRadioMissedFrameCountLabel);
            this.groupBox3.Controls.Add(this.secAirborneRadioDataFrameCountLabel);
            this.groupBox3.Controls.Add(this.secAirborneRadioBeaconFrameCountLabel);
            this.groupBox3.Controls.Add(this.secAirborneRadioRSSILabel);
            this.groupBox3.Controls.Add(this.label50);
            this.groupBox3.Controls.Add(this.label51);
            this.groupBox3.Controls.Add(this.secAirborneRadioLinkStatusLED);
            this.groupBox3.Controls.Add(this.airborneRadioRSSIChart);
            this.groupBox3.Controls.Add(this.priAirborneRadioMissedFrameCountLabel);
            this.groupBox3.Controls.Add(this.label18);
            this.groupBox3.Controls.Add(this.priAirborneRadioDataFrameCountLabel);
            this.groupBox3.Controls.Add(this.label20);
            this.groupBox3.Controls.Add(this.priAirborneRadioBeaconFrameCountLabel);
            this.groupBox3.Controls.Add(this.label22);
            this.groupBox3.Controls.Add(this.priAirborneRadioRSSILabel);
            this.groupBox3.Controls.Add(this.label24);
            this.groupBox3.Controls.Add(this.priAirborneRadioLinkStatusLED);
            this.groupBox3.Controls.Add(this.label25);
            this.groupBox3.Location = new System.Drawing.Point(5, 408);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBox3.Size = new System.Drawing.Size(648, 142);
            this.groupBox3.TabIndex = 20;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Radio ";
            // 
            // remoteBoardTemperature
            // 
            this.remoteBoardTemperature.AutoSize = true;
            this.remoteBoardTemperature.Location = new System.Drawing.Point(478, 20);
            this.remoteBoardTemperature.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.remoteBoardTemperature.Name = "remoteBoardTemperature";
            this.remoteBoardTemperature.Size = new System.Drawing.Size(49, 13);
            this.remoteBoardTemperature.TabIndex = 94;
            this.remoteBoardTemperature.Text = "######";
            this.remoteBoardTemperature.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(372, 20);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(98, 13);
            this.label6.TabIndex = 93;
            this.label6.Text = "Board Temperature";
            this.label6.Visible = false;
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.Location = new System.Drawing.Point(84, 120);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(20, 13);
            this.label73.TabIndex = 92;
            this.label73.Text = "ms";
            this.label73.Visible = false;
            // 
            // remoteLatencyLabel
            // 
            this.remoteLatencyLabel.AutoSize = true;
            this.remoteLatencyLabel.Location = new System.Drawing.Point(8, 121);
            this.remoteLatencyLabel.Name = "remoteLatencyLabel";
            this.remoteLatencyLabel.Size = new System.Drawing.Size(22, 13);
            this.remoteLatencyLabel.TabIndex = 92;
            this.remoteLatencyLabel.Text = "-----";
            this.remoteLatencyLabel.Visible = false;
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(521, 50);
            this.label58.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(58, 13);
            this.label58.TabIndex = 91;
            this.label58.Text = "Secondary";
            this.label58.Visible = false;
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(461, 50);
            this.label59.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(41, 13);
            this.label59.TabIndex = 90;
            this.label59.Text = "Primary";
            // 
            // secAirborneRadioMissedFrameCountLabel
            // 
            this.secAirborneRadioMissedFrameCountLabel.AutoSize = true;
            this.secAirborneRadioMissedFrameCountLabel.Location = new System.Drawing.Point(521, 120);
            this.secAirborneRadioMissedFrameCountLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.secAirborneRadioMissedFrameCountLabel.Name = "secAirborneRadioMissedFrameCountLabel";
            this.secAirborneRadioMissedFrameCountLabel.Size = new System.Drawing.Size(49, 13);
            this.secAirborneRadioMissedFrameCountLabel.TabIndex = 89;
            this.secAirborneRadioMissedFrameCountLabel.Text = "######";
            this.secAirborneRadioMissedFrameCountLabel.Visible = false;
            // 
            // secAirborneRadioDataFrameCountLabel
            // 
            this.secAirborneRadioDataFrameCountLabel.AutoSize = true;
            this.secAirborneRadioDataFrameCountLabel.Location = new System.Drawing.Point(521, 96);
            this.secAirborneRadioDataFrameCountLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.secAirborneRadioDataFrameCountLabel.Name = "secAirborneRadioDataFrameCountLabel";
            this.secAirborneRadioDataFrameCountLabel.Size = new System.Drawing.Size(49, 13);
            this.secAirborneRadioDataFrameCountLabel.TabIndex = 88;
            this.secAirborneRadioDataFrameCountLabel.Text = "######";
            this.secAirborneRadioDataFrameCountLabel.Visible = false;
            // 
            // secAirborneRadioBeaconFrameCountLabel
            // 
            this.secAirborneRadioBeaconFrameCountLabel.AutoSize = true;
            this.secAirborneRadioBeaconFrameCountLabel.Location = new System.Drawing.Point(521, 72);
            this.secAirborneRadioBeaconFrameCountLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.secAirborneRadioBeaconFrameCountLabel.Name = "secAirborneRadioBeaconFrameCountLabel";
            this.secAirborneRadioBeaconFrameCountLabel.Size = new System.Drawing.Size(49, 13);
            this.secAirborneRadioBeaconFrameCountLabel.TabIndex = 87;
            this.secAirborneRadioBeaconFrameCountLabel.Text = "######";
            this.secAirborneRadioBeaconFrameCountLabel.Visible = false;
            // 
            // secAirborneRadioRSSILabel
            // 
            this.secAirborneRadioRSSILabel.AutoSize = true;
            this.secAirborneRadioRSSILabel.Location = new System.Drawing.Point(285, 12);
            this.secAirborneRadioRSSILabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.secAirborneRadioRSSILabel.Name = "secAirborneRadioRSSILabel";
            this.secAirborneRadioRSSILabel.Size = new System.Drawing.Size(48, 13);
            this.secAirborneRadioRSSILabel.TabIndex = 86;
            this.secAirborneRadioRSSILabel.Text = "###.## ";
            this.secAirborneRadioRSSILabel.Visible = false;
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(10, 90);
            this.label50.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(58, 13);
            this.label50.TabIndex = 85;
            this.label50.Text = "Secondary";
            this.label50.Visible = false;
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(10, 53);
            this.label51.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(41, 13);
            this.label51.TabIndex = 84;
            this.label51.Text = "Primary";
            // 
            // secAirborneRadioLinkStatusLED
            // 
            this.secAirborneRadioLinkStatusLED.BackColor = System.Drawing.Color.Red;
            this.secAirborneRadioLinkStatusLED.Location = new System.Drawing.Point(82, 84);
            this.secAirborneRadioLinkStatusLED.Name = "secAirborneRadioLinkStatusLED";
            this.secAirborneRadioLinkStatusLED.Size = new System.Drawing.Size(30, 31);
            this.secAirborneRadioLinkStatusLED.TabIndex = 82;
            this.secAirborneRadioLinkStatusLED.TabStop = false;
            this.secAirborneRadioLinkStatusLED.UseVisualStyleBackColor = false;
            this.secAirborneRadioLinkStatusLED.Visible = false;
            // 
            // airborneRadioRSSIChart
            // 
            this.airborneRadioRSSIChart.BorderlineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            chartArea5.AxisX.LabelStyle.Enabled = false;
            chartArea5.AxisX.LineColor = System.Drawing.Color.Transparent;
            chartArea5.AxisX.MajorGrid.Enabled = false;
            chartArea5.AxisX.MajorTickMark.Enabled = false;
            chartArea5.AxisY.Crossing = double.MinValue;
            chartArea5.AxisY.LineColor = System.Drawing.Color.Transparent;
            chartArea5.AxisY.MajorGrid.Enabled = false;
            chartArea5.AxisY.MajorTickMark.Enabled = false;
            chartArea5.AxisY.Maximum = 0D;
            chartArea5.AxisY.Minimum = -130D;
            chartArea5.Name = "ChartArea1";
            this.airborneRadioRSSIChart.ChartAreas.Add(chartArea5);
            this.airborneRadioRSSIChart.Location = new System.Drawing.Point(117, 35);
            this.airborneRadioRSSIChart.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.airborneRadioRSSIChart.Name = "airborneRadioRSSIChart";
            series5.ChartArea = "ChartArea1";
            series5.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series5.IsVisibleInLegend = false;
            series5.Name = "primary";
            series6.ChartArea = "ChartArea1";
            series6.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series6.Enabled = false;
            series6.Name = "secondary";
            this.airborneRadioRSSIChart.Series.Add(series5);
            this.airborneRadioRSSIChart.Series.Add(series6);
            this.airborneRadioRSSIChart.Size = new System.Drawing.Size(247, 103);
            this.airborneRadioRSSIChart.TabIndex = 81;
            this.airborneRadioRSSIChart.Text = "Ground Tx";
            // 
            // priAirborneRadioMissedFrameCountLabel
            // 
            this.priAirborneRadioMissedFrameCountLabel.AutoSize = true;
            this.priAirborneRadioMissedFrameCountLabel.Location = new System.Drawing.Point(461, 120);
            this.priAirborneRadioMissedFrameCountLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.priAirborneRadioMissedFrameCountLabel.Name = "priAirborneRadioMissedFrameCountLabel";
            this.priAirborneRadioMissedFrameCountLabel.Size = new System.Drawing.Size(49, 13);
            this.priAirborneRadioMissedFrameCountLabel.TabIndex = 80;
            this.priAirborneRadioMissedFrameCountLabel.Text = "######";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(372, 120);
            this.label18.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(85, 13);
            this.label18.TabIndex = 79;
            this.label18.Text = "Dropped Frames";
            // 
            // priAirborneRadioDataFrameCountLabel
            // 
            this.priAirborneRadioDataFrameCountLabel.AutoSize = true;
            this.priAirborneRadioDataFrameCountLabel.Location = new System.Drawing.Point(461, 96);
            this.priAirborneRadioDataFrameCountLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.priAirborneRadioDataFrameCountLabel.Name = "priAirborneRadioDataFrameCountLabel";
            this.priAirborneRadioDataFrameCountLabel.Size = new System.Drawing.Size(49, 13);
            this.priAirborneRadioDataFrameCountLabel.TabIndex = 78;
            this.priAirborneRadioDataFrameCountLabel.Text = "######";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(372, 96);
            this.label20.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(66, 13);
            this.label20.TabIndex = 77;
            this.label20.Text = "User Frames";
            // 
            // priAirborneRadioBeaconFrameCountLabel
            // 
            this.priAirborneRadioBeaconFrameCountLabel.AutoSize = true;
            this.priAirborneRadioBeaconFrameCountLabel.Location = new System.Drawing.Point(461, 72);
            this.priAirborneRadioBeaconFrameCountLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.priAirborneRadioBeaconFrameCountLabel.Name = "priAirborneRadioBeaconFrameCountLabel";
            this.priAirborneRadioBeaconFrameCountLabel.Size = new System.Drawing.Size(49, 13);
            this.priAirborneRadioBeaconFrameCountLabel.TabIndex = 76;
            this.priAirborneRadioBeaconFrameCountLabel.Text = "######";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(372, 72);
            this.label22.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(77, 13);
            this.label22.TabIndex = 16;
            this.label22.Text = "Control Frames";
            // 
            // priAirborneRadioRSSILabel
            // 
            this.priAirborneRadioRSSILabel.AutoSize = true;
            this.priAirborneRadioRSSILabel.Location = new System.Drawing.Point(204, 12);
            this.priAirborneRadioRSSILabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.priAirborneRadioRSSILabel.Name = "priAirborneRadioRSSILabel";
            this.priAirborneRadioRSSILabel.Size = new System.Drawing.Size(48, 13);
            this.priAirborneRadioRSSILabel.TabIndex = 75;
            this.priAirborneRadioRSSILabel.Text = "###.## ";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(101, 12);
            this.label24.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(63, 13);
            this.label24.TabIndex = 74;
            this.label24.Text = "Radio RSSI";
            // 
            // priAirborneRadioLinkStatusLED
            // 
            this.priAirborneRadioLinkStatusLED.BackColor = System.Drawing.Color.Red;
            this.priAirborneRadioLinkStatusLED.Location = new System.Drawing.Point(82, 47);
            this.priAirborneRadioLinkStatusLED.Name = "priAirborneRadioLinkStatusLED";
            this.priAirborneRadioLinkStatusLED.Size = new System.Drawing.Size(30, 31);
            this.priAirborneRadioLinkStatusLED.TabIndex = 73;
            this.priAirborneRadioLinkStatusLED.TabStop = false;
            this.priAirborneRadioLinkStatusLED.UseVisualStyleBackColor = false;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(8, 20);
            this.label25.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(60, 13);
            this.label25.TabIndex = 15;
            this.label25.Text = "Link Status";
            // 
            // airborneRxQueueMaxLabel
            // 
            this.airborneRxQueueMaxLabel.AutoSize = true;
            this.airborneRxQueueMaxLabel.Location = new System.Drawing.Point(457, 44);
            this.airborneRxQueueMaxLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.airborneRxQueueMaxLabel.Name = "airborneRxQueueMaxLabel";
            this.airborneRxQueueMaxLabel.Size = new System.Drawing.Size(62, 13);
            this.airborneRxQueueMaxLabel.TabIndex = 19;
            this.airborneRxQueueMaxLabel.Text = "Queue Max";
            // 
            // airborneTxQueueMaxLabel
            // 
            this.airborneTxQueueMaxLabel.AutoSize = true;
            this.airborneTxQueueMaxLabel.Location = new System.Drawing.Point(193, 44);
            this.airborneTxQueueMaxLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.airborneTxQueueMaxLabel.Name = "airborneTxQueueMaxLabel";
            this.airborneTxQueueMaxLabel.Size = new System.Drawing.Size(62, 13);
            this.airborneTxQueueMaxLabel.TabIndex = 18;
            this.airborneTxQueueMaxLabel.Text = "Queue Max";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(9, 44);
            this.label28.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(62, 13);
            this.label28.TabIndex = 17;
            this.label28.Text = "Queue Max";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(9, 274);
            this.label35.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(82, 13);
            this.label35.TabIndex = 10;
            this.label35.Text = "Frame Rate(fps)";
            // 
            // airborneRxFrameRateChart
            // 
            chartArea6.AxisX.LabelStyle.Enabled = false;
            chartArea6.AxisX.LineColor = System.Drawing.Color.Transparent;
            chartArea6.AxisX.MajorGrid.Enabled = false;
            chartArea6.AxisX.MajorTickMark.Enabled = false;
            chartArea6.AxisY.LineColor = System.Drawing.Color.Transparent;
            chartArea6.AxisY.MajorGrid.Enabled = false;
            chartArea6.AxisY.MajorTickMark.Enabled = false;
            chartArea6.AxisY.Maximum = 20D;
            chartArea6.AxisY.Minimum = 0D;
            chartArea6.Name = "ChartArea1";
            this.airborneRxFrameRateChart.ChartAreas.Add(chartArea6);
            this.airborneRxFrameRateChart.Location = new System.Drawing.Point(353, 244);
            this.airborneRxFrameRateChart.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.airborneRxFrameRateChart.Name = "airborneRxFrameRateChart";
            series7.ChartArea = "ChartArea1";
            series7.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Area;
            series7.IsVisibleInLegend = false;
            series7.Name = "Series1";
            this.airborneRxFrameRateChart.Series.Add(series7);
            this.airborneRxFrameRateChart.Size = new System.Drawing.Size(253, 94);
            this.airborneRxFrameRateChart.TabIndex = 9;
            this.airborneRxFrameRateChart.Text = "Ground Tx";
            // 
            // airborneTxFrameRateChart
            // 
            chartArea7.AxisX.LabelStyle.Enabled = false;
            chartArea7.AxisX.LineColor = System.Drawing.Color.Transparent;
            chartArea7.AxisX.MajorGrid.Enabled = false;
            chartArea7.AxisX.MajorTickMark.Enabled = false;
            chartArea7.AxisY.LineColor = System.Drawing.Color.Transparent;
            chartArea7.AxisY.MajorGrid.Enabled = false;
            chartArea7.AxisY.MajorTickMark.Enabled = false;
            chartArea7.AxisY.Maximum = 20D;
            chartArea7.AxisY.Minimum = 0D;
            chartArea7.Name = "ChartArea1";
            this.airborneTxFrameRateChart.ChartAreas.Add(chartArea7);
            this.airborneTxFrameRateChart.Location = new System.Drawing.Point(103, 244);
            this.airborneTxFrameRateChart.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.airborneTxFrameRateChart.Name = "airborneTxFrameRateChart";
            series8.ChartArea = "ChartArea1";
            series8.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Area;
            series8.IsVisibleInLegend = false;
            series8.Name = "Series1";
            this.airborneTxFrameRateChart.Series.Add(series8);
        }
    }
}
