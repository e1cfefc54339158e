namespace EVTARIX
{
    partial class GuideCreateForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GuideCreateForm));
            this.titlePanel = new System.Windows.Forms.Panel();
            this.labelEx1 = new EVTARIX.MyClass.LabelEx();
            this.lblLogo = new EVTARIX.MyClass.LabelEx();
            this.label3 = new EVTARIX.MyClass.LabelSimple();
            this.lblClose = new EVTARIX.MyClass.LabelEx();
            this.label10 = new EVTARIX.MyClass.LabelSimple();
            this.label4 = new EVTARIX.MyClass.LabelSimple();
            this.txtGuideName = new System.Windows.Forms.TextBox();
            this.txtWeixin = new System.Windows.Forms.TextBox();
            this.label5 = new EVTARIX.MyClass.LabelSimple();
            this.lblInfo = new EVTARIX.MyClass.LabelSimple();
            this.lblOK = new EVTARIX.MyClass.LabelEx();
            this.titlePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // titlePanel
            // 
            this.titlePanel.BackColor = System.Drawing.Color.FromArgb(255, 101, 55);
            this.titlePanel.Controls.Add(this.labelEx1);
            this.titlePanel.Controls.Add(this.lblLogo);
            this.titlePanel.Controls.Add(this.label3);
            this.titlePanel.Controls.Add(this.lblClose);
            this.titlePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.titlePanel.Location = new System.Drawing.Point(0, 0);
            this.titlePanel.Name = Qimen.Api.QimenResponse.StringDecrypter("");
            this.titlePanel.Size = new System.Drawing.Size(489, 50);
            this.titlePanel.TabIndex = 6;
            // 
            // labelEx1
            // 
            this.labelEx1.BackColor = System.Drawing.Color.Transparent;
            this.labelEx1.Font = new System.Drawing.Font(Qimen.Api.QimenResponse.StringDecrypter(""), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelEx1.Forbidded = false;
            this.labelEx1.ForbidImage = null;
            this.labelEx1.Image = ((System.Drawing.Image)(resources.GetObject(Qimen.Api.QimenResponse.StringDecrypter(""))));
            this.labelEx1.Location = new System.Drawing.Point(12, 11);
            this.labelEx1.MouseEnterImage = null;
            this.labelEx1.MouseLeaveImage = null;
            this.labelEx1.Name = Qimen.Api.QimenResponse.StringDecrypter("");
            this.labelEx1.Size = new System.Drawing.Size(30, 30);
            this.labelEx1.TabIndex = 5;
            this.labelEx1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLogo
            // 
            this.lblLogo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLogo.BackColor = System.Drawing.Color.Transparent;
            this.lblLogo.Font = new System.Drawing.Font(Qimen.Api.QimenResponse.StringDecrypter(""), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblLogo.Forbidded = false;
            this.lblLogo.ForbidImage = null;
            this.lblLogo.Image = ((System.Drawing.Image)(resources.GetObject(Qimen.Api.QimenResponse.StringDecrypter(""))));
            this.lblLogo.Location = new System.Drawing.Point(-519, 11);
            this.lblLogo.MouseEnterImage = null;
            this.lblLogo.MouseLeaveImage = null;
            this.lblLogo.Name = Qimen.Api.QimenResponse.StringDecrypter("");
            this.lblLogo.Size = new System.Drawing.Size(30, 30);
            this.lblLogo.TabIndex = 4;
            this.lblLogo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font(Qimen.Api.QimenResponse.StringDecrypter(""), 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(49, 12);
            this.label3.Name = Qimen.Api.QimenResponse.StringDecrypter("");
            this.label3.Size = new System.Drawing.Size(107, 26);
            this.label3.TabIndex = 3;
            this.label3.Text = Qimen.Api.QimenResponse.StringDecrypter("");
            // 
            // lblClose
            // 
            this.lblClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblClose.BackColor = System.Drawing.Color.Transparent;
            this.lblClose.Font = new System.Drawing.Font(Qimen.Api.QimenResponse.StringDecrypter(""), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblClose.Forbidded = false;
            this.lblClose.ForbidImage = null;
            this.lblClose.Image = global::EVTARIX.Properties.Resources.close1;
            this.lblClose.Location = new System.Drawing.Point(436, 0);
            this.lblClose.MouseEnterImage = null;
            this.lblClose.MouseLeaveImage = null;
            this.lblClose.Name = Qimen.Api.QimenResponse.StringDecrypter("");
            this.lblClose.Size = new System.Drawing.Size(50, 50);
            this.lblClose.TabIndex = 1;
            this.lblClose.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font(Qimen.Api.QimenResponse.StringDecrypter(""), 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.ForeColor = System.Drawing.Color.FromArgb(49, 49, 49);
            this.label10.Location = new System.Drawing.Point(41, 84);
            this.label10.Name = Qimen.Api.QimenResponse.StringDecrypter("");
            this.label10.Size = new System.Drawing.Size(126, 25);
            this.label10.TabIndex = 53;
            this.label10.Text = Qimen.Api.QimenResponse.StringDecrypter("");
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font(Qimen.Api.QimenResponse.StringDecrypter(""), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(98, 98, 98);
            this.label4.Location = new System.Drawing.Point(41, 140);
            this.label4.Name = Qimen.Api.QimenResponse.StringDecrypter("");
            this.label4.Size = new System.Drawing.Size(90, 21);
            this.label4.TabIndex = 54;
            this.label4.Text = Qimen.Api.QimenResponse.StringDecrypter("");
            // 
            // txtGuideName
            // 
            this.txtGuideName.Font = new System.Drawing.Font(Qimen.Api.QimenResponse.StringDecrypter(""), 12F);
            this.txtGuideName.ForeColor = System.Drawing.Color.FromArgb(98, 98, 98);
            this.txtGuideName.Location = new System.Drawing.Point(138, 138);
            this.txtGuideName.Name = Qimen.Api.QimenResponse.StringDecrypter("");
            this.txtGuideName.Size = new System.Drawing.Size(290, 29);
            this.txtGuideName.TabIndex = 55;
            // 
            // txtWeixin
            // 
            this.txtWeixin.Font = new System.Drawing.Font(Qimen.Api.QimenResponse.StringDecrypter(""), 12F);
            this.txtWeixin.ForeColor = System.Drawing.Color.FromArgb(98, 98, 98);
            this.txtWeixin.Location = new System.Drawing.Point(138, 210);
            this.txtWeixin.Name = Qimen.Api.QimenResponse.StringDecrypter("");
            this.txtWeixin.Size = new System.Drawing.Size(290, 29);
            this.txtWeixin.TabIndex = 57;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font(Qimen.Api.QimenResponse.StringDecrypter(""), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.ForeColor = System.Drawing.Color.FromArgb(98, 98, 98);
            this.label5.Location = new System.Drawing.Point(73, 212);
            this.label5.Name = Qimen.Api.QimenResponse.StringDecrypter("");
            this.label5.Size = new System.Drawing.Size(58, 21);
            this.label5.TabIndex = 56;
            this.label5.Text = Qimen.Api.QimenResponse.StringDecrypter("");
            // 
            // lblInfo
            // 
            this.lblInfo.Font = new System.Drawing.Font(Qimen.Api.QimenResponse.StringDecrypter(""), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblInfo.ForeColor = System.Drawing.Color.Red;
            this.lblInfo.Location = new System.Drawing.Point(134, 271);
            this.lblInfo.Name = Qimen.Api.QimenResponse.StringDecrypter("");
            this.lblInfo.Size = new System.Drawing.Size(194, 21);
            this.lblInfo.TabIndex = 58;
            this.lblInfo.Text = Qimen.Api.QimenResponse.StringDecrypter("");
            this.lblInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblOK
            // 
            this.lblOK.BackColor = System.Drawing.Color.Transparent;
            this.lblOK.Font = new System.Drawing.Font(Qimen.Api.QimenResponse.StringDecrypter(""), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblOK.Forbidded = false;
            this.lblOK.ForbidImage = null;
            this.lblOK.ForeColor = System.Drawing.Color.White;
            this.lblOK.Image = global::EVTARIX.Properties.Resources.导购位_确定;
            this.lblOK.Location = new System.Drawing.Point(354, 266);
            this.lblOK.MouseEnterImage = global::EVTARIX.Properties.Resources.导购位_确定ps;
            this.lblOK.MouseLeaveImage = global::EVTARIX.Properties.Resources.导购位_确定;
            this.lblOK.Name = Qimen.Api.QimenResponse.StringDecrypter("");
            this.lblOK.Size = new System.Drawing.Size(74, 30);
            this.lblOK.TabIndex = 75;
            this.lblOK.Text = Qimen.Api.QimenResponse.StringDecrypter("");
            this.lblOK.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblOK.Click += new System.EventHandler(this.lblOK_Click);
            // 
            // GuideCreateForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(489, 336);
            this.Controls.Add(this.lblOK);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.txtWeixin);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtGuideName);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.titlePanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = Qimen.Api.QimenResponse.StringDecrypter("");
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = Qimen.Api.QimenResponse.StringDecrypter("");
            this.titlePanel.ResumeLayout(false);
            this.titlePanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel titlePanel;
        private EVTARIX.MyClass.LabelEx labelEx1;
        private EVTARIX.MyClass.LabelEx lblLogo;
        private EVTARIX.MyClass.LabelSimple label3;
        private EVTARIX.MyClass.LabelEx lblClose;
        private EVTARIX.MyClass.LabelSimple label10;
        private EVTARIX.MyClass.LabelSimple label4;
        private System.Windows.Forms.TextBox txtGuideName;
        private System.Windows.Forms.TextBox txtWeixin;
        private EVTARIX.MyClass.LabelSimple label5;
        private EVTARIX.MyClass.LabelSimple lblInfo;
        private EVTARIX.MyClass.LabelEx lblOK;
    }
}
