/*
 * A borderless form that looks up certificates in the Windows certificate stores and exports them
 * to files. The constructor builds the controls and fills the combo boxes from CertConst. Search
 * runs Query with the chosen location, store, find type and value, keeps the result in certList,
 * and prints every public property of each certificate. The save group stays disabled until a
 * search finds at least one certificate. Save then writes each certificate in certList, as a cer
 * or pfx file, to the folder picked through Browse.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Windows.Forms;
using Sunny.Lib;

namespace Sunny.Tools
{
    public class Cert : Form
    {
        private SplitContainer splitContainer1;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private ComboBox comBoxStoreName;
        private Label label1;
        private ComboBox comBoxFindType;
        private Label label3;
        private ComboBox comBoxStoreLocation;
        private Label label2;
        private Button btnSearh;
        private TextBox txtFindValue;
        private Label label4;
        /// <summary>
        /// Shared between search and save: each search replaces it, and Save exports whatever the
        /// last search found.
        /// </summary>
        private X509Certificate2Collection certList = null;
        private RichTextBox txtCertList;
        private FolderBrowserDialog folderBrowserDialog1;

        public Cert()
        {
            this.InitializeComponent();
            this.InitComBox();
        }

        /// <summary>
        /// Fills the lists from enum names. The store-name list starts with a blank entry, which
        /// Query treats as every store, so index 5 there is the fifth store name. Index 6 of the
        /// find types is the seventh find-type name.
        /// </summary>
        public void InitComBox()
        {
            this.comBoxStoreLocation.Items.AddRange(CertConst.StoreLocations);
            this.comBoxStoreLocation.SelectedIndex = 0;

            this.comBoxStoreName.Items.Add("");
            this.comBoxStoreName.Items.AddRange(CertConst.StoreNames);
            this.comBoxStoreName.SelectedIndex = 5;

            this.comBoxFindType.Items.AddRange(CertConst.FindTypes);
            this.comBoxFindType.SelectedIndex = 6;

            comboBox_CertType.Items.AddRange(CertConst.X509ContentTypes);
            comboBox_CertType.SelectedIndex = 0;
        }

        private void btnSearh_Click(object sender, EventArgs e)
        {
            // Saving is switched off before querying, so only a search that returns certificates
            // turns it back on.
            this.groupBox3.Enabled = false;
            this.txtCertList.Text = "";
            certList = this.Query();
            var type = typeof(X509Certificate2);
            if (certList != null && certList.Count > 0)
            {
                var sb = new StringBuilder();
                foreach (X509Certificate2 cert in certList)
                {
                    // Every public instance property is listed, including ones that can be large
                    // or throw; a getter that throws shows its error in place of the value.
                    BindingFlags bindingFlags = BindingFlags.Instance | BindingFlags.Public;
                    var properties = type.GetProperties(bindingFlags);
                    foreach (var property in properties)
                    {
                        object value;
                        try
                        {
                            value = property.GetValue(cert, null);
                        }
                        catch (TargetInvocationException ex)
                        {
                            value = ex.InnerException.Message;
                        }
                        sb.AppendFormat("{0}:{1}{2}", property.Name, value, Environment.NewLine);
                    }
                    sb.AppendLine();
                }
                txtCertList.Text = sb.ToString();
                this.groupBox3.Enabled = true;
            }
            else
            {
                txtCertList.Text = "Null";
            }
        }

        /// <summary>
        /// Parses the combo texts, which are enum names, ignoring case. The find value is trimmed,
        /// so spaces or line breaks around it in the multiline box don't affect the match.
        /// </summary>
        public X509Certificate2Collection Query()
        {
            var storeLocation = StoreLocation.LocalMachine;
            var storeName = StoreName.My;
            var findType = X509FindType.FindBySubjectName;
            var findValue = this.txtFindValue.Text.Trim();
            Enum.TryParse<StoreLocation>(this.comBoxStoreLocation.Text, true, out storeLocation);
            Enum.TryParse<X509FindType>(this.comBoxFindType.Text, true, out findType);

            var certList = new X509Certificate2Collection();
            if (!string.IsNullOrEmpty(this.comBoxStoreName.Text))
            {
                Enum.TryParse<StoreName>(this.comBoxStoreName.Text, true, out storeName);
                certList = CertificateHelper.GetCertificate2CollectionFromCertStore(findValue, findType, storeName,
                                                                                    storeLocation);
            }
            else
            {
                // StoreName foreach
                CertConst.StoreNames.ToList().ForEach(p =>
                {
                    // Each store is searched in turn with the same location, find type and value.
                    // Results are appended, so a certificate held in two stores is listed twice.
                    Enum.TryParse<StoreName>(p, true, out storeName);
                    var tempList = CertificateHelper.GetCertificate2CollectionFromCertStore(findValue, findType, storeName,
                                                                                            storeLocation);
                    if (tempList != null)
                    {
                        certList.AddRange(tempList);
                    }
                });
            }

            return certList;
        }

        /// <summary>
        /// Exports every certificate from the last search. Each file is saved in its own try block,
        /// so one failure shows its error and the rest are still attempted. The password is passed
        /// whatever the content type.
        /// </summary>
        private void btn_Save_Click(object sender, EventArgs e)
        {
            var certPath = this.tb_CertPath.Text;
            var certPassword = this.tb_Password.Text;
            var certType = X509ContentType.Cert;
            Enum.TryParse<X509ContentType>(this.comboBox_CertType.Text, true, out certType);
            var certPostfix = GetCertPostfixByX509ContentType(certType);

            if (certList != null && certList.Count > 0)
            {
                // Compares ignoring case, as Windows does for file names, so 'CN=Test' and
                // 'CN=test' count as one name.
                var fileNames = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                foreach (var cert in certList)
                {
                    // The file name is the Subject string with each character that a file name
                    // can't hold, and the backslash that joins the path, made '_'; a name already
                    // taken in this save gets the thumbprint added, so each certificate keeps its
                    // own file in the chosen folder.
                    var fileName = string.Join("_", cert.Subject.Split(Path.GetInvalidFileNameChars().Concat(new[] { '\\' }).ToArray()));
                    // For example, two certificates with Subject 'CN=a/b' both become 'CN=a_b';
                    // the second is saved as 'CN=a_b_' followed by its thumbprint.
                    if (!fileNames.Add(fileName))
                    {
                        fileName += "_" + cert.Thumbprint;
                    }
                    // Joined with a backslash as a Windows path; with the Cert type, folder
                    // 'C:\out' and name 'CN=a' give 'C:\out\CN=a.cer'.
                    var fileSpec = string.Format(@"{0}\{1}.{2}", certPath, fileName, certPostfix);
                    try
                    {
                        CertificateHelper.SaveCertToFile(fileSpec, cert, certPassword, certType);
                        MessageBox.Show(string.Format("'{0}' save success!", fileSpec));
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// The path box is read-only, so in this code the dialog is the only way to set it;
        /// cancelling keeps the previous path.
        /// </summary>
        private void SelectCertSavePath()
        {
            folderBrowserDialog1.ShowNewFolderButton = true;
            folderBrowserDialog1.RootFolder = Environment.SpecialFolder.MyComputer;

            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                this.tb_CertPath.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        /// <summary>
        /// Only Pfx maps to 'pfx'; every other content type, Cert included, gets 'cer'.
        /// </summary>
        private string GetCertPostfixByX509ContentType(X509ContentType certType)
        {
            string certPostfix = "cer";
            switch (certType)
            {
                case X509ContentType.Pfx:
                    certPostfix = "pfx";
                    break;
            }

            return certPostfix;
        }

        private GroupBox groupBox3;
        private Label label5;
        private TextBox tb_CertPath;
        private Label label11;
        private ComboBox comboBox_CertType;
        private TextBox tb_Password;
        private Label label6;
        private Button btn_Save;
        private Button btn_Browse;

        private void btn_Browse_Click(object sender, EventArgs e)
        {
            this.SelectCertSavePath();
        }

        #region
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private IContainer components = null;
        #endregion

        /// <summary>
        /// Lays out the query and save groups on the left panel, which is the fixed panel and keeps
        /// its width on resize, and the certificate list filling the right panel. The save group
        /// starts disabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btn_Save = new System.Windows.Forms.Button();
            this.tb_Password = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tb_CertPath = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.comboBox_CertType = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnSearh = new System.Windows.Forms.Button();
            this.txtFindValue = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.comBoxFindType = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.comBoxStoreLocation = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comBoxStoreName = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtCertList = new System.Windows.Forms.RichTextBox();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.btn_Browse = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.groupBox3);
            this.splitContainer1.Panel1.Controls.Add(this.groupBox1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.groupBox2);
            this.splitContainer1.Size = new System.Drawing.Size(761, 532);
            this.splitContainer1.SplitterDistance = 400;
            this.splitContainer1.TabIndex = 0;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btn_Browse);
            this.groupBox3.Controls.Add(this.btn_Save);
            this.groupBox3.Controls.Add(this.tb_Password);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.tb_CertPath);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.comboBox_CertType);
            this.groupBox3.Enabled = false;
            this.groupBox3.Location = new System.Drawing.Point(3, 296);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(394, 233);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Save";
            // 
            // btn_Save
            // 
            this.btn_Save.Location = new System.Drawing.Point(88, 188);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(75, 23);
            this.btn_Save.TabIndex = 8;
            this.btn_Save.Text = "Save";
            this.btn_Save.UseVisualStyleBackColor = true;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // tb_Password
            // 
            this.tb_Password.Location = new System.Drawing.Point(88, 59);
            this.tb_Password.Name = "tb_Password";
            this.tb_Password.Size = new System.Drawing.Size(294, 20);
            this.tb_Password.TabIndex = 8;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(11, 30);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(56, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "CertType: ";
            // 
            // tb_CertPath
            // 
            this.tb_CertPath.Location = new System.Drawing.Point(87, 85);
            this.tb_CertPath.Multiline = true;
            this.tb_CertPath.Name = "tb_CertPath";
            this.tb_CertPath.ReadOnly = true;
            this.tb_CertPath.Size = new System.Drawing.Size(238, 77);
            this.tb_CertPath.TabIndex = 7;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(11, 85);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(57, 13);
            this.label6.TabIndex = 6;
            this.label6.Text = "SavePath:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(11, 62);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(56, 13);
            this.label11.TabIndex = 6;
            this.label11.Text = "Password:";
            // 
            // comboBox_CertType
            // 
            this.comboBox_CertType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CertType.FormattingEnabled = true;
            this.comboBox_CertType.Location = new System.Drawing.Point(87, 27);
            this.comboBox_CertType.Name = "comboBox_CertType";
            this.comboBox_CertType.Size = new System.Drawing.Size(295, 21);
            this.comboBox_CertType.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnSearh);
            this.groupBox1.Controls.Add(this.txtFindValue);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.comBoxFindType);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.comBoxStoreLocation);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.comBoxStoreName);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(400, 290);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Query";
            // 
            // btnSearh
            // 
            this.btnSearh.Location = new System.Drawing.Point(91, 260);
            this.btnSearh.Name = "btnSearh";
            this.btnSearh.Size = new System.Drawing.Size(75, 23);
            this.btnSearh.TabIndex = 8;
            this.btnSearh.Text = "Search";
            this.btnSearh.UseVisualStyleBackColor = true;
            this.btnSearh.Click += new System.EventHandler(this.btnSearh_Click);
            // 
            // txtFindValue
            // 
            this.txtFindValue.Location = new System.Drawing.Point(90, 125);
            this.txtFindValue.Multiline = true;
            this.txtFindValue.Name = "txtFindValue";
            this.txtFindValue.Size = new System.Drawing.Size(295, 129);
            this.txtFindValue.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(14, 128);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "FindValue: ";
            // 
            // comBoxFindType
            // 
            this.comBoxFindType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comBoxFindType.FormattingEnabled = true;
            this.comBoxFindType.Location = new System.Drawing.Point(91, 93);
            this.comBoxFindType.Name = "comBoxFindType";
            this.comBoxFindType.Size = new System.Drawing.Size(294, 21);
            this.comBoxFindType.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(14, 96);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(57, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "FindType: ";
            // 
            // comBoxStoreLocation
            // 
            this.comBoxStoreLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comBoxStoreLocation.FormattingEnabled = true;
            this.comBoxStoreLocation.Location = new System.Drawing.Point(91, 59);
            this.comBoxStoreLocation.Name = "comBoxStoreLocation";
            this.comBoxStoreLocation.Size = new System.Drawing.Size(294, 21);
            this.comBoxStoreLocation.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 62);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(79, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "StoneLocation:";
            // 
            // comBoxStoreName
            // 
            this.comBoxStoreName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comBoxStoreName.FormattingEnabled = true;
            this.comBoxStoreName.Location = new System.Drawing.Point(90, 26);
            this.comBoxStoreName.Name = "comBoxStoreName";
            this.comBoxStoreName.Size = new System.Drawing.Size(295, 21);
            this.comBoxStoreName.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(69, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "StoneName: ";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtCertList);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(357, 532);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Cert List";
            // 
            // txtCertList
            // 
            this.txtCertList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtCertList.Location = new System.Drawing.Point(3, 16);
            this.txtCertList.Name = "txtCertList";
            this.txtCertList.Size = new System.Drawing.Size(351, 513);
            this.txtCertList.TabIndex = 0;
            this.txtCertList.Text = "";
            // 
            // btn_Browse
            // 
            this.btn_Browse.Location = new System.Drawing.Point(327, 117);
            this.btn_Browse.Name = "btn_Browse";
            this.btn_Browse.Size = new System.Drawing.Size(61, 22);
            this.btn_Browse.TabIndex = 9;
            this.btn_Browse.Text = "Browse";
            this.btn_Browse.UseVisualStyleBackColor = true;
            this.btn_Browse.Click += new System.EventHandler(this.btn_Browse_Click);
            // 
            // Cert
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(761, 532);
            this.Controls.Add(this.splitContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Cert";
            this.Text = "Cert";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
