namespace InfoExchange
{
    partial class TopicInfo
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbType = new System.Windows.Forms.ComboBox();
            this.chkLevel = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtIm = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.lstAs = new System.Windows.Forms.ListBox();
            this.btnAddAs = new System.Windows.Forms.Button();
            this.btnDelAs = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "标题：";
            // 
            // txtTitle
            // 
            this.txtTitle.Location = new System.Drawing.Point(80, 12);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(420, 21);
            this.txtTitle.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "信息类型：";
            // 
            // cbType
            // 
            this.cbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbType.Location = new System.Drawing.Point(80, 42);
            this.cbType.Name = "cbType";
            this.cbType.Size = new System.Drawing.Size(200, 20);
            this.cbType.TabIndex = 3;
            // 
            // chkLevel
            // 
            this.chkLevel.AutoSize = true;
            this.chkLevel.Location = new System.Drawing.Point(300, 44);
            this.chkLevel.Name = "chkLevel";
            this.chkLevel.Size = new System.Drawing.Size(48, 16);
            this.chkLevel.TabIndex = 4;
            this.chkLevel.Text = "紧急";
            this.chkLevel.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 75);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "内容：";
            // 
            // txtIm
            // 
            this.txtIm.Multiline = true;
            this.txtIm.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtIm.Location = new System.Drawing.Point(80, 72);
            this.txtIm.Name = "txtIm";
            this.txtIm.Size = new System.Drawing.Size(420, 200);
            this.txtIm.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 285);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 7;
            this.label4.Text = "附件：";
            // 
            // lstAs
            // 
            this.lstAs.FormattingEnabled = true;
            this.lstAs.ItemHeight = 12;
            this.lstAs.Location = new System.Drawing.Point(80, 282);
            this.lstAs.Name = "lstAs";
            this.lstAs.Size = new System.Drawing.Size(330, 88);
            this.lstAs.TabIndex = 8;
            // 
            // btnAddAs
            // 
            this.btnAddAs.Location = new System.Drawing.Point(425, 282);
            this.btnAddAs.Name = "btnAddAs";
            this.btnAddAs.Size = new System.Drawing.Size(75, 23);
            this.btnAddAs.TabIndex = 9;
            this.btnAddAs.Text = "添加...";
            this.btnAddAs.UseVisualStyleBackColor = true;
            this.btnAddAs.Click += new System.EventHandler(this.btnAddAs_Click);
            // 
            // btnDelAs
            // 
            this.btnDelAs.Location = new System.Drawing.Point(425, 311);
            this.btnDelAs.Name = "btnDelAs";
            this.btnDelAs.Size = new System.Drawing.Size(75, 23);
            this.btnDelAs.TabIndex = 10;
            this.btnDelAs.Text = "移除";
            this.btnDelAs.UseVisualStyleBackColor = true;
            this.btnDelAs.Click += new System.EventHandler(this.btnDelAs_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(340, 382);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 11;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(425, 382);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // TopicInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(515, 417);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnDelAs);
            this.Controls.Add(this.btnAddAs);
            this.Controls.Add(this.lstAs);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtIm);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.chkLevel);
            this.Controls.Add(this.cbType);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtTitle);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TopicInfo";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "创建信息";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtTitle;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbType;
        private System.Windows.Forms.CheckBox chkLevel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtIm;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ListBox lstAs;
        private System.Windows.Forms.Button btnAddAs;
        private System.Windows.Forms.Button btnDelAs;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
