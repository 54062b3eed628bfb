namespace InfoExchange
{
    partial class TopicList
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gridData = new SourceGrid.Grid();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbCreate = new System.Windows.Forms.ToolStripButton();
            this.tsbRe = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbSendOrGet = new System.Windows.Forms.ToolStripButton();
            this.tsbSendOrGet1 = new System.Windows.Forms.ToolStripSplitButton();
            this.tsbSend = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbGet = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbDel = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tsbComType = new System.Windows.Forms.ToolStripComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtIm = new System.Windows.Forms.TextBox();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.tslCreater = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
            this.tslTitle = new System.Windows.Forms.ToolStripLabel();
            this.tsdbAs = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridData
            // 
            this.gridData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gridData.BackColor = System.Drawing.Color.Transparent;
            this.gridData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gridData.Location = new System.Drawing.Point(12, 59);
            this.gridData.Name = "gridData";
            this.gridData.Size = new System.Drawing.Size(760, 211);
            this.gridData.StyleGrid = null;
            this.gridData.TabIndex = 4;
            this.gridData.DoubleClick += new SourceGrid.GridEventHandler(this.gridData_DoubleClick);
            this.gridData.Click += new SourceGrid.GridEventHandler(this.gridData_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.BackColor = System.Drawing.Color.Transparent;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbCreate,
            this.tsbRe,
            this.toolStripSeparator1,
            this.tsbSendOrGet,
            this.tsbSendOrGet1,
            this.tsbDel,
            this.toolStripSeparator2,
            this.toolStripLabel1,
            this.tsbComType});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(784, 49);
            this.toolStrip1.TabIndex = 15;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbCreate
            // 
            this.tsbCreate.Image = Resource1.创建;
            this.tsbCreate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCreate.Name = "tsbCreate";
            this.tsbCreate.Size = new System.Drawing.Size(65, 46);
            this.tsbCreate.Text = "创建";
            this.tsbCreate.Click += new System.EventHandler(this.tsbCreate_Click);
            // 
            // tsbRe
            // 
            this.tsbRe.Enabled = false;
            this.tsbRe.Image = Resource1.答复;
            this.tsbRe.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRe.Name = "tsbRe";
            this.tsbRe.Size = new System.Drawing.Size(65, 46);
            this.tsbRe.Text = "答复";
            this.tsbRe.Click += new System.EventHandler(this.tsbRe_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 49);
            // 
            // tsbSendOrGet
            // 
            this.tsbSendOrGet.Image = Resource1.发送;
            this.tsbSendOrGet.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSendOrGet.Name = "tsbSendOrGet";
            this.tsbSendOrGet.Size = new System.Drawing.Size(95, 46);
            this.tsbSendOrGet.Text = "发送/接收";
            this.tsbSendOrGet.Click += new System.EventHandler(this.tsbSendOrGet_Click);
            // 
            // tsbSendOrGet1
            // 
            this.tsbSendOrGet1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbSend,
            this.tsbGet});
            this.tsbSendOrGet1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSendOrGet1.Name = "tsbSendOrGet1";
            this.tsbSendOrGet1.Size = new System.Drawing.Size(16, 46);
            // 
            // tsbSend
            // 
            this.tsbSend.Name = "tsbSend";
            this.tsbSend.Size = new System.Drawing.Size(190, 22);
            this.tsbSend.Text = "发送信息";
            this.tsbSend.Click += new System.EventHandler(this.tsbSend_Click);
            // 
            // tsbGet
            // 
            this.tsbGet.Name = "tsbGet";
            this.tsbGet.Size = new System.Drawing.Size(190, 22);
            this.tsbGet.Text = "接收信息";
            this.tsbGet.Click += new System.EventHandler(this.tsbGet_Click);
            // 
            // tsbDel
            // 
            this.tsbDel.Enabled = false;
            this.tsbDel.Image = Resource1.删除;
            this.tsbDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDel.Name = "tsbDel";
            this.tsbDel.Size = new System.Drawing.Size(65, 46);
            this.tsbDel.Text = "删除";
            this.tsbDel.Click += new System.EventHandler(this.tsbDel_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 49);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(65, 46);
            this.toolStripLabel1.Text = "信息类型：";
            // 
            // tsbComType
            // 
            this.tsbComType.Name = "tsbComType";
            this.tsbComType.Size = new System.Drawing.Size(150, 49);
            this.tsbComType.SelectedIndexChanged += new System.EventHandler(this.tsbComType_SelectedIndexChanged);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.txtIm);
            this.panel1.Controls.Add(this.toolStrip2);
            this.panel1.Location = new System.Drawing.Point(12, 276);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(760, 316);
            this.panel1.TabIndex = 16;
            // 
            // txtIm
            // 
            this.txtIm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtIm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtIm.Location = new System.Drawing.Point(0, 36);
            this.txtIm.Multiline = true;
            this.txtIm.Name = "txtIm";
            this.txtIm.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtIm.Size = new System.Drawing.Size(760, 280);
            this.txtIm.TabIndex = 1;
            // 
            // toolStrip2
            // 
            this.toolStrip2.AllowItemReorder = true;
            this.toolStrip2.AutoSize = false;
            this.toolStrip2.BackColor = System.Drawing.Color.Transparent;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel2,
            this.tslCreater,
            this.toolStripSeparator4,
            this.toolStripLabel4,
            this.tslTitle,
            this.tsdbAs});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(760, 36);
            this.toolStrip2.TabIndex = 0;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(53, 33);
            this.toolStripLabel2.Text = "发起人：";
            // 
            // tslCreater
            // 
            this.tslCreater.Name = "tslCreater";
            this.tslCreater.Size = new System.Drawing.Size(0, 33);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 36);
            // 
            // toolStripLabel4
            // 
            this.toolStripLabel4.Name = "toolStripLabel4";
            this.toolStripLabel4.Size = new System.Drawing.Size(41, 33);
            this.toolStripLabel4.Text = "标题：";
            // 
            // tslTitle
            // 
            this.tslTitle.Name = "tslTitle";
            this.tslTitle.Size = new System.Drawing.Size(0, 33);
            // 
            // tsdbAs
            // 
            this.tsdbAs.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsdbAs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsdbAs.Image = Resource1.AttachmentHS;
            this.tsdbAs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsdbAs.Name = "tsdbAs";
            this.tsdbAs.Size = new System.Drawing.Size(29, 33);
            this.tsdbAs.Text = "附件";
            // 
            // TopicList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.gridData);
            this.Name = "TopicList";
            this.Size = new System.Drawing.Size(784, 604);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private SourceGrid.Grid gridData;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbCreate;
        private System.Windows.Forms.ToolStripButton tsbRe;
        private System.Windows.Forms.ToolStripButton tsbDel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripComboBox tsbComType;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripLabel tslCreater;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripLabel toolStripLabel4;
        private System.Windows.Forms.ToolStripLabel tslTitle;
        private System.Windows.Forms.ToolStripDropDownButton tsdbAs;
        private System.Windows.Forms.TextBox txtIm;
        private System.Windows.Forms.ToolStripSplitButton tsbSendOrGet1;
        private System.Windows.Forms.ToolStripMenuItem tsbSend;
        private System.Windows.Forms.ToolStripMenuItem tsbGet;
        private System.Windows.Forms.ToolStripButton tsbSendOrGet;
    }
}
