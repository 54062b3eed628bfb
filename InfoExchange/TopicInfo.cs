using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using JALDELIX.Data.Base;
using JALDELIX.Data.Exchange;

namespace InfoExchange
{
    /// <summary>
    /// 创建信息; with a topic, 编辑未发送的信息
    /// </summary>
    public partial class TopicInfo : Form
    {
        private JALDELIX_TopicInfo _ti;
        private IList lstTopicType;
        private IList lstAccessories = new ArrayList();

        public TopicInfo()
            : this(null)
        {
        }

        public TopicInfo(JALDELIX_TopicInfo _edit)
        {
            InitializeComponent();
            _ti = _edit;
            lstTopicType = SaveData.getInstance().getData(typeof(BaseTopicType).ToString());
            for (int i = 0; i < lstTopicType.Count; i++)
            {
                cbType.Items.Add(((BaseTopicType)lstTopicType[i]).Name);
                if (_ti != null && ((BaseTopicType)lstTopicType[i]).ID.Trim().Equals(_ti.TopicType.Trim()))
                    cbType.SelectedIndex = i;
            }
            if (_ti != null)
            {
                this.Text = "编辑信息";
                txtTitle.Text = _ti.TitleInfo;
                chkLevel.Checked = _ti.LevelType == 1;
                txtIm.Text = _ti.IMContent;
                AccessoriesList.Show(lstAccessories = new ArrayList(_ti.Accessories), lstAs);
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
            if (_ti == null)
            {
                _ti = new JALDELIX_TopicInfo();
                _ti.ID = Guid.NewGuid().ToString();
                _ti.CreaterID = Global.user.CardNO;
                _ti.CreatTime = DateTime.Now;
                _ti.SendFlag = 0;
                _ti.NewFlag = true;
            }
            _ti.TitleInfo = txtTitle.Text;
            _ti.TopicType = cbType.SelectedIndex >= 0 ? ((BaseTopicType)lstTopicType[cbType.SelectedIndex]).ID : "";
            _ti.LevelType = chkLevel.Checked ? 1 : 0;
            _ti.IMContent = txtIm.Text;
            _ti.Accessories = lstAccessories;
            _ti.AccessoriesFlag = lstAccessories.Count > 0 ? 1 : 0;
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

    /// <summary>
    /// The attachments of a topic or reply in a dialog: files read into JALDELIX_Accessories, their
    /// names listed.
    /// </summary>
    internal static class AccessoriesList
    {
        public static void Show(IList lst, ListBox box)
        {
            box.Items.Clear();
            for (int i = 0; i < lst.Count; i++)
                box.Items.Add(((JALDELIX_Accessories)lst[i]).FileName);
        }

        public static void Add(IList lst, ListBox box)
        {
            OpenFileDialog od = new OpenFileDialog();
            od.Multiselect = true;
            if (od.ShowDialog() == DialogResult.OK)
            {
                foreach (string file in od.FileNames)
                {
                    JALDELIX_Accessories acc = new JALDELIX_Accessories();
                    acc.FileName = Path.GetFileName(file);
                    acc.AcceContent = File.ReadAllBytes(file);
                    lst.Add(acc);
                }
                Show(lst, box);
            }
        }

        public static void Remove(IList lst, ListBox box)
        {
            if (box.SelectedIndex >= 0)
            {
                lst.RemoveAt(box.SelectedIndex);
                Show(lst, box);
            }
        }
    }
}
