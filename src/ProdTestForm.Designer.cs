using System;
using System.Windows.Forms;
using static System.Windows.Forms.Control;
using LoopbackTestApp;
using SkyLinkApp;
using System.IO.Ports;
using System.Threading;
using SharpKml.Engine;

namespace SkyLinkApp
{
    partial class ProdTestForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groundUnitGroupbox = new System.Windows.Forms.GroupBox();
            this.groundDeviceIdTextBox = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.groundLinkUpPrimaryLED = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.groundRSSISecondaryGoodLED = new System.Windows.Forms.Button();
            this.groundLinkUpSecondaryLED = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.groundDevicePortOpenedLED = new System.Windows.Forms.Button();
            this.groundDevicePortCombobox = new System.Windows.Forms.ComboBox();
            this.comPortProtocolLabel = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.groundDeviceConfiguredLED = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.groundHopTableProgrammedLED = new System.Windows.Forms.Button();
            this.airborneDeviceGroupbox = new System.Windows.Forms.GroupBox();
            this.airborneDeviceIdTextBox = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.airborneLinkUpPrimaryLED = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.airborneRSSIGoodLED = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.airborneLinkUpSecondaryLED = new System.Windows.Forms.Button();
            this.airborneDevicePortOpenedLED = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.airborneDevicePortCombobox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.airborneHopTableProgrammedLED = new System.Windows.Forms.Button();
            this.airborneDeviceConfiguredLED = new System.Windows.Forms.Button();
            this.portTimer = new System.Windows.Forms.Timer(this.components);
            this.startProgAndTest = new System.Windows.Forms.Button();
            this.statusMsgList = new System.Windows.Forms.TreeView();
            this.passFailLabel = new System.Windows.Forms.Label();
            this.regionComboBox = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.groundUnitGroupbox.SuspendLayout();
            this.airborneDeviceGroupbox.SuspendLayout();
            this.SuspendLayout();
            // 
            // groundUnitGroupbox
            // 
            this.groundUnitGroupbox.Controls.Add(this.groundDeviceIdTextBox);
            this.groundUnitGroupbox.Controls.Add(this.label13);
            this.groundUnitGroupbox.Controls.Add(this.groundLinkUpPrimaryLED);
            this.groundUnitGroupbox.Controls.Add(this.label11);
            this.groundUnitGroupbox.Controls.Add(this.label9);
            this.groundUnitGroupbox.Controls.Add(this.groundRSSISecondaryGoodLED);
            this.groundUnitGroupbox.Controls.Add(this.groundLinkUpSecondaryLED);
            this.groundUnitGroupbox.Controls.Add(this.label6);
            this.groundUnitGroupbox.Controls.Add(this.groundDevicePortOpenedLED);
            this.groundUnitGroupbox.Controls.Add(this.groundDevicePortCombobox);
            this.groundUnitGroupbox.Controls.Add(this.comPortProtocolLabel);
            this.groundUnitGroupbox.Controls.Add(this.label2);
            this.groundUnitGroupbox.Controls.Add(this.groundDeviceConfiguredLED);
            this.groundUnitGroupbox.Controls.Add(this.label3);
            this.groundUnitGroupbox.Controls.Add(this.groundHopTableProgrammedLED);
            this.groundUnitGroupbox.Location = new System.Drawing.Point(312, 263);
            this.groundUnitGroupbox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groundUnitGroupbox.Name = "groundUnitGroupbox";
            this.groundUnitGroupbox.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groundUnitGroupbox.Size = new System.Drawing.Size(269, 319);
            this.groundUnitGroupbox.TabIndex = 0;
            this.groundUnitGroupbox.TabStop = false;
            this.groundUnitGroupbox.Text = "Ground Radio";
            // 
            // groundDeviceIdTextBox
            // 
            this.groundDeviceIdTextBox.Location = new System.Drawing.Point(129, 282);
            this.groundDeviceIdTextBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groundDeviceIdTextBox.Name = "groundDeviceIdTextBox";
            this.groundDeviceIdTextBox.ReadOnly = true;
            this.groundDeviceIdTextBox.Size = new System.Drawing.Size(124, 22);
            this.groundDeviceIdTextBox.TabIndex = 89;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(19, 288);
            this.label13.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(62, 17);
            this.label13.TabIndex = 88;
            this.label13.Text = "Device ID";
            // 
            // groundLinkUpPrimaryLED
            // 
            this.groundLinkUpPrimaryLED.BackColor = System.Drawing.Color.Red;
            this.groundLinkUpPrimaryLED.Location = new System.Drawing.Point(169, 183);
            this.groundLinkUpPrimaryLED.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groundLinkUpPrimaryLED.Name = "groundLinkUpPrimaryLED";
            this.groundLinkUpPrimaryLED.Size = new System.Drawing.Size(40, 38);
            this.groundLinkUpPrimaryLED.TabIndex = 87;
            this.groundLinkUpPrimaryLED.TabStop = false;
            this.groundLinkUpPrimaryLED.Text = "P";
            this.groundLinkUpPrimaryLED.UseVisualStyleBackColor = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(19, 241);
            this.label11.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(78, 17);
            this.label11.TabIndex = 86;
            this.label11.Text = "RSSI Good";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(19, 194);
            this.label9.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(63, 17);
            this.label9.TabIndex = 82;
            this.label9.Text = "Links Up";
            // 
            // groundRSSISecondaryGoodLED
            // 
            this.groundRSSISecondaryGoodLED.BackColor = System.Drawing.Color.Red;
            this.groundRSSISecondaryGoodLED.Location = new System.Drawing.Point(219, 230);
            this.groundRSSISecondaryGoodLED.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groundRSSISecondaryGoodLED.Name = "groundRSSISecondaryGoodLED";
            this.groundRSSISecondaryGoodLED.Size = new System.Drawing.Size(40, 38);
            this.groundRSSISecondaryGoodLED.TabIndex = 85;
            this.groundRSSISecondaryGoodLED.TabStop = false;
            this.groundRSSISecondaryGoodLED.UseVisualStyleBackColor = false;
            // 
            // groundLinkUpSecondaryLED
            // 
            this.groundLinkUpSecondaryLED.BackColor = System.Drawing.Color.Red;
            this.groundLinkUpSecondaryLED.Location = new System.Drawing.Point(219, 183);
            this.groundLinkUpSecondaryLED.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groundLinkUpSecondaryLED.Name = "groundLinkUpSecondaryLED";
            this.groundLinkUpSecondaryLED.Size = new System.Drawing.Size(40, 38);
            this.groundLinkUpSecondaryLED.TabIndex = 81;
            this.groundLinkUpSecondaryLED.TabStop = false;
            this.groundLinkUpSecondaryLED.Text = "S";
            this.groundLinkUpSecondaryLED.UseVisualStyleBackColor = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(19, 58);
            this.label6.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(89, 17);
            this.label6.TabIndex = 80;
            this.label6.Text = "Port Opened";
            // 
            // groundDevicePortOpenedLED
            // 
            this.groundDevicePortOpenedLED.BackColor = System.Drawing.Color.Red;
            this.groundDevicePortOpenedLED.Location = new System.Drawing.Point(219, 47);
            this.groundDevicePortOpenedLED.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groundDevicePortOpenedLED.Name = "groundDevicePortOpenedLED";
            this.groundDevicePortOpenedLED.Size = new System.Drawing.Size(40, 38);
            this.groundDevicePortOpenedLED.TabIndex = 79;
            this.groundDevicePortOpenedLED.TabStop = false;
            this.groundDevicePortOpenedLED.UseVisualStyleBackColor = false;
            // 
            // groundDevicePortCombobox
            // 
            this.groundDevicePortCombobox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.groundDevicePortCombobox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.groundDevicePortCombobox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.groundDevicePortCombobox.FormattingEnabled = true;
            this.groundDevicePortCombobox.Location = new System.Drawing.Point(129, 15);
            this.groundDevicePortCombobox.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.groundDevicePortCombobox.Name = "groundDevicePortCombobox";
            this.groundDevicePortCombobox.Size = new System.Drawing.Size(125, 24);
            this.groundDevicePortCombobox.Sorted = true;
            this.groundDevicePortCombobox.TabIndex = 8;
            // 
            // comPortProtocolLabel
            // 
            this.comPortProtocolLabel.AutoSize = true;
            this.comPortProtocolLabel.Location = new System.Drawing.Point(9, 20);
            this.comPortProtocolLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.comPortProtocolLabel.Name = "comPortProtocolLabel";
            this.comPortProtocolLabel.Size = new System.Drawing.Size(34, 17);
            this.comPortProtocolLabel.TabIndex = 9;
            this.comPortProtocolLabel.Text = "Port";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(19, 103);
            this.label2.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(118, 17);
            this.label2.TabIndex = 77;
            this.label2.Text = "Radio Configured";
            // 
            // groundDeviceConfiguredLED
            // 
            this.groundDeviceConfiguredLED.BackColor = System.Drawing.Color.Red;
            this.groundDeviceConfiguredLED.Location = new System.Drawing.Point(219, 92);
            this.groundDeviceConfiguredLED.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groundDeviceConfiguredLED.Name = "groundDeviceConfiguredLED";
            this.groundDeviceConfiguredLED.Size = new System.Drawing.Size(40, 38);
            this.groundDeviceConfiguredLED.TabIndex = 75;
            this.groundDeviceConfiguredLED.TabStop = false;
            this.groundDeviceConfiguredLED.UseVisualStyleBackColor = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(19, 149);
            this.label3.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(159, 17);
            this.label3.TabIndex = 78;
            this.label3.Text = "Hop Table Programmed";
            // 
            // groundHopTableProgrammedLED
            // 
            this.groundHopTableProgrammedLED.BackColor = System.Drawing.Color.Red;
            this.groundHopTableProgrammedLED.Location = new System.Drawing.Point(219, 138);
            this.groundHopTableProgrammedLED.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groundHopTableProgrammedLED.Name = "groundHopTableProgrammedLED";
            this.groundHopTableProgrammedLED.Size = new System.Drawing.Size(40, 38);
            this.groundHopTableProgrammedLED.TabIndex = 76;
            this.groundHopTableProgrammedLED.TabStop = false;
            this.groundHopTableProgrammedLED.UseVisualStyleBackColor = false;
            // 
            // airborneDeviceGroupbox
            // 
            this.airborneDeviceGroupbox.Controls.Add(this.airborneDeviceIdTextBox);
            this.airborneDeviceGroupbox.Controls.Add(this.label14);
            this.airborneDeviceGroupbox.Controls.Add(this.airborneLinkUpPrimaryLED);
            this.airborneDeviceGroupbox.Controls.Add(this.label12);
            this.airborneDeviceGroupbox.Controls.Add(this.airborneRSSIGoodLED);
            this.airborneDeviceGroupbox.Controls.Add(this.label10);
            this.airborneDeviceGroupbox.Controls.Add(this.label7);
            this.airborneDeviceGroupbox.Controls.Add(this.airborneLinkUpSecondaryLED);
            this.airborneDeviceGroupbox.Controls.Add(this.airborneDevicePortOpenedLED);
            this.airborneDeviceGroupbox.Controls.Add(this.label4);
            this.airborneDeviceGroupbox.Controls.Add(this.airborneDevicePortCombobox);
            this.airborneDeviceGroupbox.Controls.Add(this.label1);
            this.airborneDeviceGroupbox.Controls.Add(this.label5);
            this.airborneDeviceGroupbox.Controls.Add(this.airborneHopTableProgrammedLED);
            this.airborneDeviceGroupbox.Controls.Add(this.airborneDeviceConfiguredLED);
            this.airborneDeviceGroupbox.Location = new System.Drawing.Point(628, 263);
            this.airborneDeviceGroupbox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.airborneDeviceGroupbox.Name = "airborneDeviceGroupbox";
            this.airborneDeviceGroupbox.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.airborneDeviceGroupbox.Size = new System.Drawing.Size(269, 319);
            this.airborneDeviceGroupbox.TabIndex = 1;
            this.airborneDeviceGroupbox.TabStop = false;
            this.airborneDeviceGroupbox.Text = "Airborne Radio";
            // 
            // airborneDeviceIdTextBox
            // 
            this.airborneDeviceIdTextBox.Location = new System.Drawing.Point(129, 284);
            this.airborneDeviceIdTextBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.airborneDeviceIdTextBox.Name = "airborneDeviceIdTextBox";
            this.airborneDeviceIdTextBox.ReadOnly = true;
            this.airborneDeviceIdTextBox.Size = new System.Drawing.Size(125, 22);
            this.airborneDeviceIdTextBox.TabIndex = 91;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(19, 288);
            this.label14.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(62, 17);
            this.label14.TabIndex = 90;
            this.label14.Text = "Device ID";
            // 
            // airborneLinkUpPrimaryLED
            // 
            this.airborneLinkUpPrimaryLED.BackColor = System.Drawing.Color.Red;
            this.airborneLinkUpPrimaryLED.Location = new System.Drawing.Point(168, 183);
            this.airborneLinkUpPrimaryLED.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.airborneLinkUpPrimaryLED.Name = "airborneLinkUpPrimaryLED";
            this.airborneLinkUpPrimaryLED.Size = new System.Drawing.Size(40, 38);
            this.airborneLinkUpPrimaryLED.TabIndex = 87;
            this.airborneLinkUpPrimaryLED.TabStop = false;
            this.airborneLinkUpPrimaryLED.Text = "P";
            this.airborneLinkUpPrimaryLED.UseVisualStyleBackColor = false;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(19, 241);
            this.label12.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(78, 17);
            this.label12.TabIndex = 86;
            this.label12.Text = "RSSI Good";
            // 
            // airborneRSSIGoodLED
            // 
            this.airborneRSSIGoodLED.BackColor = System.Drawing.Color.Red;
            this.airborneRSSIGoodLED.Location = new System.Drawing.Point(216, 230);
            this.airborneRSSIGoodLED.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.airborneRSSIGoodLED.Name = "airborneRSSIGoodLED";
            this.airborneRSSIGoodLED.Size = new System.Drawing.Size(40, 38);
            this.airborneRSSIGoodLED.TabIndex = 85;
            this.airborneRSSIGoodLED.TabStop = false;
            this.airborneRSSIGoodLED.UseVisualStyleBackColor = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(19, 194);
            this.label10.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(63, 17);
            this.label10.TabIndex = 84;
            this.label10.Text = "Links Up";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(19, 58);
            this.label7.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(89, 17);
            this.label7.TabIndex = 82;
            this.label7.Text = "Port Opened";
            // 
            // airborneLinkUpSecondaryLED
            // 
            this.airborneLinkUpSecondaryLED.BackColor = System.Drawing.Color.Red;
            this.airborneLinkUpSecondaryLED.Location = new System.Drawing.Point(216, 183);
            this.airborneLinkUpSecondaryLED.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.airborneLinkUpSecondaryLED.Name = "airborneLinkUpSecondaryLED";
            this.airborneLinkUpSecondaryLED.Size = new System.Drawing.Size(40, 38);
            this.airborneLinkUpSecondaryLED.TabIndex = 83;
            this.airborneLinkUpSecondaryLED.TabStop = false;
            this.airborneLinkUpSecondaryLED.Text = "S";
            this.airborneLinkUpSecondaryLED.UseVisualStyleBackColor = false;
            // 
            // airborneDevicePortOpenedLED
            // 
            this.airborneDevicePortOpenedLED.BackColor = System.Drawing.Color.Red;
            this.airborneDevicePortOpenedLED.Location = new System.Drawing.Point(216, 47);
            this.airborneDevicePortOpenedLED.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.airborneDevicePortOpenedLED.Name = "airborneDevicePortOpenedLED";
            this.airborneDevicePortOpenedLED.Size = new System.Drawing.Size(40, 38);
            this.airborneDevicePortOpenedLED.TabIndex = 81;
            this.airborneDevicePortOpenedLED.TabStop = false;
            this.airborneDevicePortOpenedLED.UseVisualStyleBackColor = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(19, 149);
            this.label4.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(159, 17);
            this.label4.TabIndex = 80;
            this.label4.Text = "Hop Table Programmed";
            // 
            // airborneDevicePortCombobox
            // 
            this.airborneDevicePortCombobox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.airborneDevicePortCombobox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.airborneDevicePortCombobox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.airborneDevicePortCombobox.FormattingEnabled = true;
            this.airborneDevicePortCombobox.Location = new System.Drawing.Point(129, 15);
            this.airborneDevicePortCombobox.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.airborneDevicePortCombobox.Name = "airborneDevicePortCombobox";
            this.airborneDevicePortCombobox.Size = new System.Drawing.Size(125, 24);
            this.airborneDevicePortCombobox.Sorted = true;
            this.airborneDevicePortCombobox.TabIndex = 8;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 20);
            this.label1.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(34, 17);
            this.label1.TabIndex = 9;
            this.label1.Text = "Port";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(19, 103);
            this.label5.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(118, 17);
            this.label5.TabIndex = 79;
            this.label5.Text = "Radio Configured";
            // 
            // airborneHopTableProgrammedLED
            // 
            this.airborneHopTableProgrammedLED.BackColor = System.Drawing.Color.Red;
            this.airborneHopTableProgrammedLED.Location = new System.Drawing.Point(216, 138);
            this.airborneHopTableProgrammedLED.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.airborneHopTableProgrammedLED.Name = "airborneHopTableProgrammedLED";
            this.airborneHopTableProgrammedLED.Size = new System.Drawing.Size(40, 38);
            this.airborneHopTableProgrammedLED.TabIndex = 76;
            this.airborneHopTableProgrammedLED.TabStop = false;
            this.airborneHopTableProgrammedLED.UseVisualStyleBackColor = false;
            // 
            // airborneDeviceConfiguredLED
            // 
            this.airborneDeviceConfiguredLED.BackColor = System.Drawing.Color.Red;
            this.airborneDeviceConfiguredLED.Location = new System.Drawing.Point(216, 92);
            this.airborneDeviceConfiguredLED.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.airborneDeviceConfiguredLED.Name = "airborneDeviceConfiguredLED";
            this.airborneDeviceConfiguredLED.Size = new System.Drawing.Size(40, 38);
            this.airborneDeviceConfiguredLED.TabIndex = 75;
            this.airborneDeviceConfiguredLED.TabStop = false;
            this.airborneDeviceConfiguredLED.UseVisualStyleBackColor = false;
            // 
            // portTimer
            // 
            this.portTimer.Enabled = true;
            this.portTimer.Interval = 1000;
            this.portTimer.Tick += new System.EventHandler(this.portTimer_Tick);
            // 
            // startProgAndTest
            // 
            this.startProgAndTest.Location = new System.Drawing.Point(504, 586);
            this.startProgAndTest.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.startProgAndTest.Name = "startProgAndTest";
            this.startProgAndTest.Size = new System.Drawing.Size(200, 37);
            this.startProgAndTest.TabIndex = 2;
            this.startProgAndTest.Text = "GO!";
            this.startProgAndTest.UseVisualStyleBackColor = true;
            this.startProgAndTest.Click += new System.EventHandler(this.startProgAndTest_Click);
            // 
            // statusMsgList
            // 
            this.statusMsgList.Location = new System.Drawing.Point(917, 315);
            this.statusMsgList.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.statusMsgList.Name = "statusMsgList";
            this.statusMsgList.Size = new System.Drawing.Size(584, 216);
            this.statusMsgList.TabIndex = 22;
            // 
            // passFailLabel
            // 
            this.passFailLabel.AutoSize = true;
            this.passFailLabel.Font = new System.Drawing.Font("Courier New", 48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.passFailLabel.ForeColor = System.Drawing.Color.Green;
            this.passFailLabel.Location = new System.Drawing.Point(487, 154);
            this.passFailLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.passFailLabel.Name = "passFailLabel";
            this.passFailLabel.Size = new System.Drawing.Size(230, 90);
            this.passFailLabel.TabIndex = 81;
            this.passFailLabel.Text = "PASS";
            this.passFailLabel.Visible = false;
            // 
            // regionComboBox
            // 
            this.regionComboBox.FormattingEnabled = true;
            this.regionComboBox.Location = new System.Drawing.Point(531, 230);
            this.regionComboBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.regionComboBox.Name = "regionComboBox";
            this.regionComboBox.Size = new System.Drawing.Size(160, 24);
            this.regionComboBox.TabIndex = 82;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(467, 234);
            this.label8.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 17);
            this.label8.TabIndex = 83;
            this.label8.Text = "Region";
            // 
            // ProdTestForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1759, 928);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.regionComboBox);
            this.Controls.Add(this.passFailLabel);
            this.Controls.Add(this.statusMsgList);
            this.Controls.Add(this.startProgAndTest);
            this.Controls.Add(this.airborneDeviceGroupbox);
            this.Controls.Add(this.groundUnitGroupbox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "ProdTestForm";
            this.Text = "ProdTestForm";
            this.groundUnitGroupbox.ResumeLayout(false);
            this.groundUnitGroupbox.PerformLayout();
            this.airborneDeviceGroupbox.ResumeLayout(false);
            this.airborneDeviceGroupbox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
