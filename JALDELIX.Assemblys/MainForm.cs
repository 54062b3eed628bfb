using System;
using System.Collections.Generic;
using System.Windows.Forms;
using InfoExchange;
using JALDELIX.Data.Exchange;
using JALDELIX.Data.WR;
using NTools.Services;

namespace JALDELIX.Assemblys
{
    /// <summary>
    /// The client's main window: the message list, and the menu item that uploads the local
    /// records.
    /// </summary>
    internal class MainForm : Form
    {
        private MenuStrip menuStrip1;
        private ToolStripMenuItem tsmUpLoad;
        private TopicList topicList1;

        public MainForm()
        {
            menuStrip1 = new MenuStrip();
            tsmUpLoad = new ToolStripMenuItem("上传数据");
            tsmUpLoad.Click += new EventHandler(tsmUpLoad_Click);
            menuStrip1.Items.Add(tsmUpLoad);
            topicList1 = new TopicList();
            topicList1.Dock = DockStyle.Fill;
            Controls.Add(topicList1);
            Controls.Add(menuStrip1);
            MainMenuStrip = menuStrip1;
            Icon = Properties.Resources.App;
            Size = new System.Drawing.Size(800, 680);
            Text = "信息交流 - " + Global.user.Name;
        }

        /// <summary>
        /// 上传数据: runs every upload and says which succeeded and which failed.
        /// </summary>
        private void tsmUpLoad_Click(object sender, EventArgs e)
        {
            UpLoadData up = new UpLoadData();
            Func<bool>[] uploads = { up.UpLoadStudyCourseWareRecord, up.UpLoadJALDELIXStudyRecord, up.UpLoadJALDELIXTestQuestionsOption, up.UpLoadJALDELIXSignup, up.UpLoadClientPersonInfo, up.UpLoadFamilyInfo, up.UpLoadGSInfo, up.UpLoadPersonPlan, up.UpLoadUnitClientInfo, up.UpLoadVisitRecord };
            List<string> done = new List<string>(), failed = new List<string>();
            foreach (Func<bool> upload in uploads)
            {
                bool ok = false;
                try
                {
                    ok = upload();
                }
                catch (Exception ex)
                {
                    LogService.log.Error(ex.Message);
                }
                (ok ? done : failed).Add(upload.Method.Name);
            }
            MessageBox.Show("成功：" + string.Join("、", done) + "\n失败：" + string.Join("、", failed), "上传数据", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
