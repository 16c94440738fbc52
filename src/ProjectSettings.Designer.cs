namespace DashSett
{
    partial class ProjectSettings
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProjectSettings));
            this.buttonAcceptSett = new System.Windows.Forms.Button();
            this.buttonCloseSett = new System.Windows.Forms.Button();
            this.labelFullscreenMode = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panelCOM = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxCOM = new System.Windows.Forms.TextBox();
            this.comboBoxBaudrate = new System.Windows.Forms.ComboBox();
            this.comboBoxCOM = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.panelIcon = new System.Windows.Forms.Panel();
            this.buttonAutoNameIcon = new System.Windows.Forms.Button();
            this.textBoxNameIcon = new System.Windows.Forms.TextBox();
            this.buttonBrowseFolder = new System.Windows.Forms.Button();
            this.textBoxFolderIcon = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.switch3 = new DashSett.Switch();
            this.switch2 = new DashSett.Switch();
            this.switch1 = new DashSett.Switch();
            this.label9 = new System.Windows.Forms.Label();
            this.textBoxStartScreenN = new System.Windows.Forms.TextBox();
            this.panelCOM.SuspendLayout();
            this.panelIcon.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonAcceptSett
            // 
            this.buttonAcceptSett.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAcceptSett.BackColor = System.Drawing.Color.Transparent;
            this.buttonAcceptSett.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonAcceptSett.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonAcceptSett.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.buttonAcceptSett.ForeColor = System.Drawing.Color.Black;
            this.buttonAcceptSett.Location = new System.Drawing.Point(92, 567);
            this.buttonAcceptSett.Name = "buttonAcceptSett";
            this.buttonAcceptSett.Size = new System.Drawing.Size(93, 30);
            this.buttonAcceptSett.TabIndex = 9;
            this.buttonAcceptSett.Text = "Accept";
            this.buttonAcceptSett.UseVisualStyleBackColor = false;
            this.buttonAcceptSett.Click += new System.EventHandler(this.buttonAcceptSett_Click);
            // 
            // buttonCloseSett
            // 
            this.buttonCloseSett.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCloseSett.BackColor = System.Drawing.Color.Transparent;
            this.buttonCloseSett.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonCloseSett.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCloseSett.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.buttonCloseSett.ForeColor = System.Drawing.Color.Black;
            this.buttonCloseSett.Location = new System.Drawing.Point(255, 567);
            this.buttonCloseSett.Name = "buttonCloseSett";
            this.buttonCloseSett.Size = new System.Drawing.Size(93, 30);
            this.buttonCloseSett.TabIndex = 10;
            this.buttonCloseSett.Text = "Close";
            this.buttonCloseSett.UseVisualStyleBackColor = false;
            this.buttonCloseSett.Click += new System.EventHandler(this.buttonCloseSett_Click);
            // 
            // labelFullscreenMode
            // 
            this.labelFullscreenMode.AutoSize = true;
            this.labelFullscreenMode.Location = new System.Drawing.Point(17, 78);
            this.labelFullscreenMode.Name = "labelFullscreenMode";
            this.labelFullscreenMode.Size = new System.Drawing.Size(215, 16);
            this.labelFullscreenMode.TabIndex = 11;
            this.labelFullscreenMode.Text = "Start project in fullscreen mode:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 158);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(166, 16);
            this.label1.TabIndex = 12;
            this.label1.Text = "Auto-connect with COM:";
            // 
            // panelCOM
            // 
            this.panelCOM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelCOM.Controls.Add(this.label4);
            this.panelCOM.Controls.Add(this.textBoxCOM);
            this.panelCOM.Controls.Add(this.comboBoxBaudrate);
            this.panelCOM.Controls.Add(this.comboBoxCOM);
            this.panelCOM.Controls.Add(this.label3);
            this.panelCOM.Controls.Add(this.label2);
            this.panelCOM.Location = new System.Drawing.Point(20, 189);
            this.panelCOM.Name = "panelCOM";
            this.panelCOM.Size = new System.Drawing.Size(416, 68);
            this.panelCOM.TabIndex = 13;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(235, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(44, 16);
            this.label4.TabIndex = 18;
            this.label4.Text = "Scan:";
            // 
            // textBoxCOM
            // 
            this.textBoxCOM.BackColor = System.Drawing.Color.White;
            this.textBoxCOM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxCOM.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Bold);
            this.textBoxCOM.ForeColor = System.Drawing.Color.Black;
            this.textBoxCOM.Location = new System.Drawing.Point(94, 6);
            this.textBoxCOM.Name = "textBoxCOM";
            this.textBoxCOM.Size = new System.Drawing.Size(120, 23);
            this.textBoxCOM.TabIndex = 17;
            // 
            // comboBoxBaudrate
            // 
            this.comboBoxBaudrate.BackColor = System.Drawing.Color.White;
            this.comboBoxBaudrate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxBaudrate.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.comboBoxBaudrate.ForeColor = System.Drawing.Color.Black;
            this.comboBoxBaudrate.FormattingEnabled = true;
            this.comboBoxBaudrate.Items.AddRange(new object[] {
            "300",
            "1200",
            "2400",
            "4800",
            "9600",
            "19200",
            "38400",
            "57600",
            "74880",
            "115200"});
            this.comboBoxBaudrate.Location = new System.Drawing.Point(94, 34);
            this.comboBoxBaudrate.Name = "comboBoxBaudrate";
            this.comboBoxBaudrate.Size = new System.Drawing.Size(120, 24);
            this.comboBoxBaudrate.TabIndex = 16;
            this.comboBoxBaudrate.TabStop = false;
            // 
            // comboBoxCOM
            // 
            this.comboBoxCOM.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxCOM.BackColor = System.Drawing.Color.White;
            this.comboBoxCOM.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxCOM.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.comboBoxCOM.ForeColor = System.Drawing.Color.Black;
            this.comboBoxCOM.FormattingEnabled = true;
            this.comboBoxCOM.Location = new System.Drawing.Point(287, 6);
            this.comboBoxCOM.Name = "comboBoxCOM";
            this.comboBoxCOM.Size = new System.Drawing.Size(120, 24);
            this.comboBoxCOM.TabIndex = 15;
            this.comboBoxCOM.TabStop = false;
            this.comboBoxCOM.MouseClick += new System.Windows.Forms.MouseEventHandler(this.comboBoxCOM_MouseClick);
            this.comboBoxCOM.SelectedIndexChanged += new System.EventHandler(this.comboBoxCOM_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 37);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(72, 16);
            this.label3.TabIndex = 14;
            this.label3.Text = "Baudrate:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 16);
            this.label2.TabIndex = 13;
            this.label2.Text = "COM:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(17, 284);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(165, 16);
            this.label5.TabIndex = 14;
            this.label5.Text = "Generate fast-start icon:";
            // 
            // panelIcon
            // 
            this.panelIcon.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelIcon.Controls.Add(this.buttonAutoNameIcon);
            this.panelIcon.Controls.Add(this.textBoxNameIcon);
            this.panelIcon.Controls.Add(this.buttonBrowseFolder);
            this.panelIcon.Controls.Add(this.textBoxFolderIcon);
            this.panelIcon.Controls.Add(this.label7);
            this.panelIcon.Controls.Add(this.label6);
            this.panelIcon.Location = new System.Drawing.Point(20, 324);
            this.panelIcon.Name = "panelIcon";
            this.panelIcon.Size = new System.Drawing.Size(416, 68);
            this.panelIcon.TabIndex = 15;
            // 
            // buttonAutoNameIcon
            // 
            this.buttonAutoNameIcon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAutoNameIcon.BackColor = System.Drawing.Color.Transparent;
            this.buttonAutoNameIcon.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonAutoNameIcon.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonAutoNameIcon.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.buttonAutoNameIcon.ForeColor = System.Drawing.Color.Black;
            this.buttonAutoNameIcon.Location = new System.Drawing.Point(339, 36);
            this.buttonAutoNameIcon.Name = "buttonAutoNameIcon";
            this.buttonAutoNameIcon.Size = new System.Drawing.Size(68, 23);
            this.buttonAutoNameIcon.TabIndex = 20;
            this.buttonAutoNameIcon.Text = "Auto";
            this.buttonAutoNameIcon.UseVisualStyleBackColor = false;
            this.buttonAutoNameIcon.Click += new System.EventHandler(this.buttonAutoNameIcon_Click);
            // 
            // textBoxNameIcon
            // 
            this.textBoxNameIcon.BackColor = System.Drawing.Color.White;
            this.textBoxNameIcon.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxNameIcon.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Bold);
            this.textBoxNameIcon.ForeColor = System.Drawing.Color.Black;
            this.textBoxNameIcon.Location = new System.Drawing.Point(91, 36);
            this.textBoxNameIcon.Name = "textBoxNameIcon";
            this.textBoxNameIcon.Size = new System.Drawing.Size(236, 23);
            this.textBoxNameIcon.TabIndex = 19;
            // 
            // buttonBrowseFolder
            // 
            this.buttonBrowseFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonBrowseFolder.BackColor = System.Drawing.Color.Transparent;
            this.buttonBrowseFolder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonBrowseFolder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonBrowseFolder.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.buttonBrowseFolder.ForeColor = System.Drawing.Color.Black;
            this.buttonBrowseFolder.Location = new System.Drawing.Point(339, 10);
            this.buttonBrowseFolder.Name = "buttonBrowseFolder";
            this.buttonBrowseFolder.Size = new System.Drawing.Size(68, 23);
            this.buttonBrowseFolder.TabIndex = 16;
            this.buttonBrowseFolder.Text = "browse:";
            this.buttonBrowseFolder.UseVisualStyleBackColor = false;
            this.buttonBrowseFolder.Click += new System.EventHandler(this.buttonBrowseFolder_Click);
            // 
            // textBoxFolderIcon
            // 
            this.textBoxFolderIcon.BackColor = System.Drawing.Color.White;
            this.textBoxFolderIcon.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxFolderIcon.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Bold);
            this.textBoxFolderIcon.ForeColor = System.Drawing.Color.Black;
            this.textBoxFolderIcon.Location = new System.Drawing.Point(91, 10);
            this.textBoxFolderIcon.Name = "textBoxFolderIcon";
            this.textBoxFolderIcon.Size = new System.Drawing.Size(236, 23);
            this.textBoxFolderIcon.TabIndex = 18;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 38);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(51, 16);
            this.label7.TabIndex = 15;
            this.label7.Text = "Name:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 12);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(52, 16);
            this.label6.TabIndex = 14;
            this.label6.Text = "Folder:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Century Gothic", 14.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label8.Location = new System.Drawing.Point(122, 18);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(204, 22);
            this.label8.TabIndex = 16;
            this.label8.Text = "Main project settings";
            // 
            // switch3
            // 
            this.switch3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.switch3.Location = new System.Drawing.Point(375, 277);
            this.switch3.Name = "switch3";
            this.switch3.Size = new System.Drawing.Size(56, 23);
            this.switch3.TabIndex = 19;
            this.switch3.Text = "switch3";
            this.switch3.Click += new System.EventHandler(this.switch3_Click);
            // 
            // switch2
            // 
            this.switch2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.switch2.Location = new System.Drawing.Point(375, 151);
            this.switch2.Name = "switch2";
            this.switch2.Size = new System.Drawing.Size(56, 23);
            this.switch2.TabIndex = 18;
            this.switch2.Text = "switch2";
            this.switch2.Click += new System.EventHandler(this.switch2_Click);
            // 
            // switch1
            // 
            this.switch1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.switch1.Location = new System.Drawing.Point(375, 71);
            this.switch1.Name = "switch1";
            this.switch1.Size = new System.Drawing.Size(56, 23);
            this.switch1.TabIndex = 17;
            this.switch1.Text = "switch1";
            this.switch1.Click += new System.EventHandler(this.switch1_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(17, 118);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(190, 16);
            this.label9.TabIndex = 20;
            this.label9.Text = "Start project from Screen №:";
            // 
            // textBoxStartScreenN
            // 
            this.textBoxStartScreenN.BackColor = System.Drawing.Color.White;
            this.textBoxStartScreenN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxStartScreenN.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Bold);
            this.textBoxStartScreenN.ForeColor = System.Drawing.Color.Black;
            this.textBoxStartScreenN.Location = new System.Drawing.Point(370, 115);
            this.textBoxStartScreenN.Name = "textBoxStartScreenN";
            this.textBoxStartScreenN.Size = new System.Drawing.Size(66, 23);
            this.textBoxStartScreenN.TabIndex = 21;
            // 
            // ProjectSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.GhostWhite;
            this.ClientSize = new System.Drawing.Size(454, 623);
            this.Controls.Add(this.textBoxStartScreenN);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.switch3);
            this.Controls.Add(this.switch2);
            this.Controls.Add(this.switch1);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.panelIcon);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.panelCOM);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.labelFullscreenMode);
            this.Controls.Add(this.buttonCloseSett);
            this.Controls.Add(this.buttonAcceptSett);
            this.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Bold);
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "ProjectSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Project Settings";
            this.Load += new System.EventHandler(this.ProjectSettings_Load);
            this.panelCOM.ResumeLayout(false);
            this.panelCOM.PerformLayout();
            this.panelIcon.ResumeLayout(false);
            this.panelIcon.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button buttonAcceptSett;
        private System.Windows.Forms.Button buttonCloseSett;
        private System.Windows.Forms.Label labelFullscreenMode;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panelCOM;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBoxBaudrate;
        private System.Windows.Forms.ComboBox comboBoxCOM;
        private System.Windows.Forms.TextBox textBoxCOM;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panelIcon;
        private System.Windows.Forms.TextBox textBoxNameIcon;
        private System.Windows.Forms.Button buttonBrowseFolder;
        private System.Windows.Forms.TextBox textBoxFolderIcon;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button buttonAutoNameIcon;
        private Switch switch1;
        private Switch switch2;
        private Switch switch3;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox textBoxStartScreenN;
    }
}
