namespace GeekiestIndicator
{
    partial class Form1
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
          System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
          this.lblCaps = new System.Windows.Forms.Label();
          this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
          this.GeekyNotification = new System.Windows.Forms.NotifyIcon(this.components);
          this.chkCaps = new System.Windows.Forms.CheckBox();
          this.chkNum = new System.Windows.Forms.CheckBox();
          this.chkCapsSound = new System.Windows.Forms.CheckBox();
          this.chkNumSound = new System.Windows.Forms.CheckBox();
          this.groupBox1 = new System.Windows.Forms.GroupBox();
          this.groupBox2 = new System.Windows.Forms.GroupBox();
          this.lblNum = new System.Windows.Forms.Label();
          this.btnStart = new System.Windows.Forms.Button();
          this.btnAuto = new System.Windows.Forms.Button();
          this.linkLabel1 = new System.Windows.Forms.LinkLabel();
          this.chkClipboard = new System.Windows.Forms.CheckBox();
          this.groupBox1.SuspendLayout();
          this.groupBox2.SuspendLayout();
          this.SuspendLayout();
          // 
          // lblCaps
          // 
          this.lblCaps.AutoSize = true;
          this.lblCaps.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.lblCaps.Location = new System.Drawing.Point(248, 31);
          this.lblCaps.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
          this.lblCaps.Name = "lblCaps";
          this.lblCaps.Size = new System.Drawing.Size(52, 17);
          this.lblCaps.TabIndex = 0;
          this.lblCaps.Text = "label1";
          // 
          // backgroundWorker1
          // 
          this.backgroundWorker1.WorkerReportsProgress = true;
          this.backgroundWorker1.WorkerSupportsCancellation = true;
          this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
          this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
          // 
          // GeekyNotification
          // 
          this.GeekyNotification.Icon = ((System.Drawing.Icon)(resources.GetObject("GeekyNotification.Icon")));
          this.GeekyNotification.Text = "GeekiestIndicator";
          this.GeekyNotification.Visible = true;
          this.GeekyNotification.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.GeekyNotification_MouseDoubleClick);
          // 
          // chkCaps
          // 
          this.chkCaps.AutoSize = true;
          this.chkCaps.Checked = true;
          this.chkCaps.CheckState = System.Windows.Forms.CheckState.Checked;
          this.chkCaps.Location = new System.Drawing.Point(13, 32);
          this.chkCaps.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
          this.chkCaps.Name = "chkCaps";
          this.chkCaps.Size = new System.Drawing.Size(62, 17);
          this.chkCaps.TabIndex = 1;
          this.chkCaps.Text = "Active";
          this.chkCaps.UseVisualStyleBackColor = true;
          this.chkCaps.CheckedChanged += new System.EventHandler(this.chkCaps_CheckedChanged);
          // 
          // chkNum
          // 
          this.chkNum.AutoSize = true;
          this.chkNum.Checked = true;
          this.chkNum.CheckState = System.Windows.Forms.CheckState.Checked;
          this.chkNum.Location = new System.Drawing.Point(13, 32);
          this.chkNum.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
          this.chkNum.Name = "chkNum";
          this.chkNum.Size = new System.Drawing.Size(62, 17);
          this.chkNum.TabIndex = 2;
          this.chkNum.Text = "Active";
          this.chkNum.UseVisualStyleBackColor = true;
          this.chkNum.CheckedChanged += new System.EventHandler(this.chkNum_CheckedChanged);
          // 
          // chkCapsSound
          // 
          this.chkCapsSound.AutoSize = true;
          this.chkCapsSound.Checked = true;
          this.chkCapsSound.CheckState = System.Windows.Forms.CheckState.Checked;
          this.chkCapsSound.Location = new System.Drawing.Point(120, 32);
          this.chkCapsSound.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
          this.chkCapsSound.Name = "chkCapsSound";
          this.chkCapsSound.Size = new System.Drawing.Size(62, 17);
          this.chkCapsSound.TabIndex = 3;
          this.chkCapsSound.Text = "Sound";
          this.chkCapsSound.UseVisualStyleBackColor = true;
          this.chkCapsSound.CheckedChanged += new System.EventHandler(this.chkCapsSound_CheckedChanged);
          // 
          // chkNumSound
          // 
          this.chkNumSound.AutoSize = true;
          this.chkNumSound.Checked = true;
          this.chkNumSound.CheckState = System.Windows.Forms.CheckState.Checked;
          this.chkNumSound.Location = new System.Drawing.Point(120, 32);
          this.chkNumSound.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
          this.chkNumSound.Name = "chkNumSound";
          this.chkNumSound.Size = new System.Drawing.Size(62, 17);
          this.chkNumSound.TabIndex = 5;
          this.chkNumSound.Text = "Sound";
          this.chkNumSound.UseVisualStyleBackColor = true;
          this.chkNumSound.CheckedChanged += new System.EventHandler(this.chkNumSound_CheckedChanged);
          // 
          // groupBox1
          // 
          this.groupBox1.Controls.Add(this.chkCaps);
          this.groupBox1.Controls.Add(this.chkCapsSound);
          this.groupBox1.Controls.Add(this.lblCaps);
          this.groupBox1.Location = new System.Drawing.Point(14, 12);
          this.groupBox1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
          this.groupBox1.Name = "groupBox1";
          this.groupBox1.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
          this.groupBox1.Size = new System.Drawing.Size(323, 75);
          this.groupBox1.TabIndex = 7;
          this.groupBox1.TabStop = false;
          this.groupBox1.Text = "Caps Lock";
          // 
          // groupBox2
          // 
          this.groupBox2.Controls.Add(this.lblNum);
          this.groupBox2.Controls.Add(this.chkNum);
          this.groupBox2.Controls.Add(this.chkNumSound);
          this.groupBox2.Location = new System.Drawing.Point(14, 111);
          this.groupBox2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
          this.groupBox2.Name = "groupBox2";
          this.groupBox2.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
          this.groupBox2.Size = new System.Drawing.Size(323, 72);
          this.groupBox2.TabIndex = 8;
          this.groupBox2.TabStop = false;
          this.groupBox2.Text = "Num Lock";
          // 
          // lblNum
          // 
          this.lblNum.AutoSize = true;
          this.lblNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.lblNum.Location = new System.Drawing.Point(248, 31);
          this.lblNum.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
          this.lblNum.Name = "lblNum";
          this.lblNum.Size = new System.Drawing.Size(52, 17);
          this.lblNum.TabIndex = 5;
          this.lblNum.Text = "label1";
          // 
          // btnStart
          // 
          this.btnStart.Location = new System.Drawing.Point(124, 189);
          this.btnStart.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
          this.btnStart.Name = "btnStart";
          this.btnStart.Size = new System.Drawing.Size(88, 23);
          this.btnStart.TabIndex = 9;
          this.btnStart.Text = "Start";
          this.btnStart.UseVisualStyleBackColor = true;
          this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
          // 
          // btnAuto
          // 
          this.btnAuto.Location = new System.Drawing.Point(265, 247);
          this.btnAuto.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
          this.btnAuto.Name = "btnAuto";
          this.btnAuto.Size = new System.Drawing.Size(84, 21);
          this.btnAuto.TabIndex = 10;
          this.btnAuto.Text = "Auto Start";
          this.btnAuto.UseVisualStyleBackColor = true;
          this.btnAuto.Click += new System.EventHandler(this.btnAuto_Click);
          // 
          // linkLabel1
          // 
          this.linkLabel1.AutoSize = true;
          this.linkLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.linkLabel1.Location = new System.Drawing.Point(0, 254);
          this.linkLabel1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
          this.linkLabel1.Name = "linkLabel1";
          this.linkLabel1.Size = new System.Drawing.Size(115, 13);
          this.linkLabel1.TabIndex = 11;
          this.linkLabel1.TabStop = true;
          this.linkLabel1.Text = "http://indicator-home.example";
          this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
          // 
          // chkClipboard
          // 
          this.chkClipboard.AutoSize = true;
          this.chkClipboard.Location = new System.Drawing.Point(3, 218);
          this.chkClipboard.Name = "chkClipboard";
          this.chkClipboard.Size = new System.Drawing.Size(184, 17);
          this.chkClipboard.TabIndex = 12;
          this.chkClipboard.Text = "Screen capture to clipboard";
          this.chkClipboard.UseVisualStyleBackColor = true;
          // 
          // Form1
          // 
          this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
          this.ClientSize = new System.Drawing.Size(355, 281);
          this.Controls.Add(this.chkClipboard);
          this.Controls.Add(this.linkLabel1);
          this.Controls.Add(this.btnAuto);
          this.Controls.Add(this.btnStart);
          this.Controls.Add(this.groupBox2);
          this.Controls.Add(this.groupBox1);
          this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
          this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
          this.MaximizeBox = false;
          this.Name = "Form1";
          this.Text = "Geekiest Indicator 2.1";
          this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
          this.Load += new System.EventHandler(this.Form1_Load);
          this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseMove);
          this.Resize += new System.EventHandler(this.Form1_Resize);
          this.groupBox1.ResumeLayout(false);
          this.groupBox1.PerformLayout();
          this.groupBox2.ResumeLayout(false);
          this.groupBox2.PerformLayout();
          this.ResumeLayout(false);
          this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblCaps;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.NotifyIcon GeekyNotification;
        private System.Windows.Forms.CheckBox chkCaps;
        private System.Windows.Forms.CheckBox chkNum;
        private System.Windows.Forms.CheckBox chkCapsSound;
        private System.Windows.Forms.CheckBox chkNumSound;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Label lblNum;
        private System.Windows.Forms.Button btnAuto;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.CheckBox chkClipboard;
    }
}
