using System;
using System.Collections;
using System.Windows.Forms;
using JALDELIX.Data.Base;
using JALDELIX.Data.Exchange;

namespace InfoExchange
{
    /// <summary>
    /// 答复信息; with a reply, 编辑未发送的答复
    /// </summary>
    public partial class RevertInfo : Form
    {
        private JALDELIX_TopicInfo _ti;
        private JALDELIX_RevertInfo _ri;
        private IList lstAccessories = new ArrayList();

        public RevertInfo(JALDELIX_TopicInfo _topic)
            : this(_topic, null)
        {
        }

        public RevertInfo(JALDELIX_TopicInfo _topic, JALDELIX_RevertInfo _edit)
        {
            InitializeComponent();
            _ti = _topic;
            _ri = _edit;
            if (_ri != null)
            {
                this.Text = "编辑答复";
                txtTitle.Text = _ri.TitleInfo;
                txtIm.Text = _ri.IMContent;
                AccessoriesList.Show(lstAccessories = new ArrayList(_ri.Accessories), lstAs);
            }
        }

        private void btnAddAs_Click(object sender, EventArgs e)
        {
            AccessoriesList.Add(lstAccessories, lstAs);
        }

        private void btnDelAs_Click(object sender, EventArgs e)
        {
            AccessoriesList.Remove(lstAccessories, lstAs);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (_ri == null)
            {
                _ri = new JALDELIX_RevertInfo();
                _ri.ID = Guid.NewGuid().ToString();
                _ri.TopicID = _ti.ID;
                _ri.RevertID = Global.user.CardNO;
                _ri.RevertTime = DateTime.Now;
                _ri.SendFlag = 0;
                _ti.RevertInfo.Add(_ri);
                _ti.RevertFlag = 1;
            }
            _ri.TitleInfo = txtTitle.Text;
            _ri.IMContent = txtIm.Text;
            _ri.Accessories = lstAccessories;
            _ri.AccessoriesFlag = lstAccessories.Count > 0 ? 1 : 0;
            SaveData.getInstance().Save(_ti);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
