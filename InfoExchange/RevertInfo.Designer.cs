namespace InfoExchange
{
    partial class RevertInfo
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
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 45);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "内容：";
            // 
            // txtIm
            // 
            this.txtIm.Multiline = true;
            this.txtIm.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtIm.Location = new System.Drawing.Point(80, 42);
            this.txtIm.Name = "txtIm";
            this.txtIm.Size = new System.Drawing.Size(420, 200);
            this.txtIm.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 255);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 4;
            this.label4.Text = "附件：";
            // 
            // lstAs
            // 
            this.lstAs.FormattingEnabled = true;
            this.lstAs.ItemHeight = 12;
            this.lstAs.Location = new System.Drawing.Point(80, 252);
            this.lstAs.Name = "lstAs";
            this.lstAs.Size = new System.Drawing.Size(330, 88);
            this.lstAs.TabIndex = 5;
            // 
            // btnAddAs
            // 
            this.btnAddAs.Location = new System.Drawing.Point(425, 252);
            this.btnAddAs.Name = "btnAddAs";
            this.btnAddAs.Size = new System.Drawing.Size(75, 23);
            this.btnAddAs.TabIndex = 6;
            this.btnAddAs.Text = "添加...";
            this.btnAddAs.UseVisualStyleBackColor = true;
            this.btnAddAs.Click += new System.EventHandler(this.btnAddAs_Click);
            // 
            // btnDelAs
            // 
            this.btnDelAs.Location = new System.Drawing.Point(425, 281);
            this.btnDelAs.Name = "btnDelAs";
            this.btnDelAs.Size = new System.Drawing.Size(75, 23);
            this.btnDelAs.TabIndex = 7;
            this.btnDelAs.Text = "移除";
            this.btnDelAs.UseVisualStyleBackColor = true;
            this.btnDelAs.Click += new System.EventHandler(this.btnDelAs_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(340, 352);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(425, 352);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // RevertInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(515, 387);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnDelAs);
            this.Controls.Add(this.btnAddAs);
            this.Controls.Add(this.lstAs);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtIm);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtTitle);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RevertInfo";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "答复信息";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtTitle;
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
