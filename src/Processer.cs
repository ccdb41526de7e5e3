/*
 * Shows a borderless Windows Forms window that takes a parameter string, splits it on a
 * one-character separator and passes it to whichever processor the radio buttons select. The
 * result, or the message of any exception a processor throws, goes to the output box. The
 * separator box is read again on every click and stored in the shared splits field before parsing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Sunny.Lib;

namespace Sunny.Tools
{
    public enum TextStyle
    {
        Default,
        TimeZone,
        Week,
        Time,
    }

    public class Processer : Form
    {
        private Label label1;
        private Label label2;
        private Button btnProcess;
        private Label label3;
        private RadioButton rbtn_Alipay;
        private RadioButton rbtn_TestCert;
        private RichTextBox rtb_Input;
        private RichTextBox rtb_Output;
        private RadioButton rbtn_UnionPay;
        private Label label4;
        private TextBox tb_split;

        /// <summary>
        /// Default separator, replaced on each click by the first character of the separator box.
        /// </summary>
        char[] splits = new char[] { '|' };

        private IContainer components = null;

        public Processer()
        {
            InitializeComponent();
        }

        private void btnProcess_Click(object sender, EventArgs e)
        {
            string inputstr = rtb_Input.Text.Trim();
            rtb_Output.Text = "";

            string spstr = tb_split.Text.Trim();
            if (string.IsNullOrEmpty(spstr))
            {
                MessageBox.Show("split string can't be empty.");
            }
            else
            {
                // Only the first character counts: a separator box holding " ; " trims to ";" and
                // gives { ';' }.
                splits = spstr.ToCharArray(0, 1);
                // Empty input leaves the output box cleared and does nothing more.
                if (!string.IsNullOrEmpty(inputstr))
                {
                    Dictionary<string, string> dic = HttpHelper.ParseRequestString2Parameters(inputstr, false, splits);
                    try
                    {
                        if (rbtn_Alipay.Checked)
                        {
                            rtb_Output.Text = AlipayHelper.ProcessParameters(dic);
                        }
                        else if (rbtn_TestCert.Checked)
                        {
                            // TestCert works on the raw trimmed text, not on the parsed
                            // dictionary.
                            rtb_Output.Text = TestCertHelper.ProcessParameters(inputstr);
                        }
                        else if (rbtn_UnionPay.Checked)
                        {
                            rtb_Output.Text = UnionPayHelper.ProcessParameters(dic);
                        }
                    }
                    catch (Exception ex)
                    {
                        // A processor's exception is shown as the output instead of being thrown
                        // further.
                        rtb_Output.Text = ex.Message;
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// TestCert starts checked, so one processor is selected from the start.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.btnProcess = new Button();
            this.label3 = new Label();
            this.rbtn_Alipay = new RadioButton();
            this.rbtn_TestCert = new RadioButton();
            this.rtb_Input = new RichTextBox();
            this.rtb_Output = new RichTextBox();
            this.rbtn_UnionPay = new RadioButton();
            this.label4 = new Label();
            this.tb_split = new TextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 169);
            this.label1.Name = "label1";
            this.label1.Size = new Size(77, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "InputString:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(11, 381);
            this.label2.Name = "label2";
            this.label2.Size = new Size(83, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "OutPutString:";
            // 
            // btnProcess
            // 
            this.btnProcess.Location = new Point(594, 283);
            this.btnProcess.Name = "btnProcess";
            this.btnProcess.Size = new Size(192, 23);
            this.btnProcess.TabIndex = 2;
            this.btnProcess.Text = "Process";
            this.btnProcess.UseVisualStyleBackColor = true;
            this.btnProcess.Click += new EventHandler(this.btnProcess_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(17, 22);
            this.label3.Name = "label3";
            this.label3.Size = new Size(77, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "ProcessName:";
            // 
            // rbtn_Alipay
            // 
            this.rbtn_Alipay.AutoSize = true;
            this.rbtn_Alipay.Location = new Point(170, 22);
            this.rbtn_Alipay.Name = "rbtn_Alipay";
            this.rbtn_Alipay.Size = new Size(59, 16);
            this.rbtn_Alipay.TabIndex = 3;
            this.rbtn_Alipay.Text = "Alipay";
            this.rbtn_Alipay.UseVisualStyleBackColor = true;
            // 
            // rbtn_TestCert
            // 
            this.rbtn_TestCert.AutoSize = true;
            this.rbtn_TestCert.Checked = true;
            this.rbtn_TestCert.Location = new Point(99, 22);
            this.rbtn_TestCert.Name = "rbtn_TestCert";
            this.rbtn_TestCert.Size = new Size(71, 16);
            this.rbtn_TestCert.TabIndex = 3;
            this.rbtn_TestCert.TabStop = true;
            this.rbtn_TestCert.Text = "TestCert";
            this.rbtn_TestCert.UseVisualStyleBackColor = true;
            // 
            // rtb_Input
            // 
            this.rtb_Input.Location = new Point(94, 50);
            this.rtb_Input.Name = "rtb_Input";
            this.rtb_Input.Size = new Size(749, 220);
            this.rtb_Input.TabIndex = 5;
            this.rtb_Input.Text = "";
            // 
            // rtb_Output
            // 
            this.rtb_Output.Location = new Point(94, 320);
            this.rtb_Output.Name = "rtb_Output";
            this.rtb_Output.Size = new Size(749, 176);
            this.rtb_Output.TabIndex = 5;
            this.rtb_Output.Text = "";
            // 
            // rbtn_UnionPay
            // 
            this.rbtn_UnionPay.AutoSize = true;
            this.rbtn_UnionPay.Location = new Point(229, 22);
            this.rbtn_UnionPay.Name = "rbtn_UnionPay";
            this.rbtn_UnionPay.Size = new Size(71, 16);
            this.rbtn_UnionPay.TabIndex = 3;
            this.rbtn_UnionPay.Text = "UnionPay";
            this.rbtn_UnionPay.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(91, 289);
            this.label4.Name = "label4";
            this.label4.Size = new Size(263, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "Input String, multple parameter split with:";
            // 
            // tb_split
            // 
            this.tb_split.Location = new Point(360, 285);
            this.tb_split.MaxLength = 1;
            this.tb_split.Name = "tb_split";
            this.tb_split.Size = new Size(40, 21);
            this.tb_split.TabIndex = 6;
            this.tb_split.Text = "|";
            // 
            // Processer
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(902, 508);
            this.Controls.Add(this.tb_split);
            this.Controls.Add(this.rtb_Output);
            this.Controls.Add(this.rtb_Input);
            this.Controls.Add(this.rbtn_TestCert);
            this.Controls.Add(this.rbtn_UnionPay);
            this.Controls.Add(this.rbtn_Alipay);
            this.Controls.Add(this.btnProcess);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "Processer";
            this.Text = "AlipayProcess";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
