/*
 * Shows the locally stored topics in a nine-column grid, filters them by topic type, and
 * synchronises them with the server through Global.Dataprovider. The constructor builds the
 * header, fills the type combo (whose selection handler binds the grid) and then loads every
 * stored topic. After each save or dialog the grid is rebound through getInfoData, whose two
 * overloads first clear every row except the header. GridSelect turns the selected row into the
 * entity held by its column 0 cell and records the row in SelectIndex, which the click,
 * double-click and delete handlers then read. The three sync handlers share one pattern: index the
 * stored topics by ID in a Hashtable, merge server data and/or send unsent items, then save the
 * table's values as the whole topic list and bind the grid from that list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SourceGrid;
using JALDELIX.Data.WR;
using JALDELIX.Data.Base;
using JALDELIX.Data.Exchange;

namespace InfoExchange
{
    /// <summary>
    /// 信息列表
    /// </summary>
    public partial class TopicList : JALDELIX.DataControl.PanelControl
    {
        /// <summary>
        /// Topic types as read from the store. Item k of this list is item k+1 of tsbComType,
        /// because item 0 is the all-types entry, and tsbComType_SelectedIndexChanged relies on
        /// that offset.
        /// </summary>
        private System.Collections.IList lstGetTopicType = new System.Collections.ArrayList();
        /// <summary>
        /// Maps a trimmed topic type ID to its name for the type column; filled by initType and
        /// read by getTopicName.
        /// </summary>
        private System.Collections.Hashtable _htTopictype = new System.Collections.Hashtable();
        /// <summary>
        /// Cell views that initHeader gives the same colour, bold font and transparent back. They
        /// differ only in text alignment: middle, left and right.
        /// </summary>
        private SourceGrid.Cells.Views.Cell _dataViewMid = new SourceGrid.Cells.Views.Cell();
        private SourceGrid.Cells.Views.Cell _dataViewLef = new SourceGrid.Cells.Views.Cell();
        private SourceGrid.Cells.Views.Cell _dataViewRig = new SourceGrid.Cells.Views.Cell();
        /// <summary>
        /// One view shared by every header cell, so changing it restyles all nine headers at once.
        /// </summary>
        private SourceGrid.Cells.Views.ColumnHeader headerView = new SourceGrid.Cells.Views.ColumnHeader();
        /// <summary>
        /// Set by each GridSelect call to the selected data row, or -1. The delete and double-click
        /// handlers read it right after calling GridSelect to find the parent topic in column 4.
        /// </summary>
        private Int32 SelectIndex = -1;//列表选中项
        #region 公共
        /// <summary>
        /// 初始化
        /// </summary>
        public TopicList()
        {
            // The order matters. initHeader must create the nine columns before initType sets the
            // combo index, which raises tsbComType_SelectedIndexChanged and binds rows into the
            // grid. _htTopictype must also be filled before rows are bound so the type column gets
            // names.
            InitializeComponent();
            initHeader();
            initType();
            // Reloads every stored topic after the filter handler has already bound them, leaving
            // the all-types view.
            getInfoData();
            // The combined send/receive button follows the online flag here and again in
            // gridData_Click.
            if (!Global.OnLine) { tsbSendOrGet.Enabled = false; }
            else
            {
                tsbSendOrGet.Enabled = true;
            }
        }

        /// <summary>
        /// 初始化信息类型: the topic types in the local store, and one entry for all of them first.
        /// </summary>
        private void initType()
        {
            // Re-reads the types on each call; the table and the combo are both cleared first so a
            // repeated call leaves no stale entries.
            lstGetTopicType = SaveData.getInstance().getData(typeof(BaseTopicType).ToString());
            _htTopictype.Clear();
            tsbComType.Items.Clear();
            tsbComType.Items.Add("全部");
            for (int i = 0; i < lstGetTopicType.Count; i++)
            {
                BaseTopicType tt = (BaseTopicType)lstGetTopicType[i];
                // The ID is trimmed because bindGridData looks up trimmed type IDs. With a
                // duplicate ID the later name overwrites the earlier one in the table, while the
                // combo still lists both.
                _htTopictype[tt.ID.Trim()] = tt.Name;
                tsbComType.Items.Add(tt.Name);
            }
            // Selecting the all-types entry binds the unfiltered list through the selection
            // handler.
            tsbComType.SelectedIndex = 0;
        }

        /// <summary>
        /// Returns the name for a trimmed type ID, or an empty string when the ID is not in
        /// _htTopictype, so an unknown type shows a blank cell.
        /// </summary>
        private string getTopicName(string topictypeid)
        {
            if (_htTopictype.Contains(topictypeid))
                return _htTopictype[topictypeid].ToString();
            return "";
        }
        #endregion

        #region 列表操作
        /// <summary>
        /// 初始化列表头
        /// </summary>
        public void initHeader()
        {
            // Clicking selects whole rows, which GridSelect relies on when it reads the first
            // selected row index.
            gridData.Selection.SelectionMode = SourceGrid.GridSelectionMode.Row;
            gridData.Selection.BorderMode = SourceGrid.SelectionBorderMode.LastColumn;
            headerView.BackColor = Color.AliceBlue;
            // Drops any header and data rows before the header is rebuilt at row 0.
            gridData.Rows.Clear();

            DevAge.Drawing.VisualElements.ColumnHeader back = new DevAge.Drawing.VisualElements.ColumnHeader();
            back.BackColor = Color.AliceBlue;
            headerView.Background = back;
            headerView.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
            _dataViewMid.ForeColor = Color.FromArgb(80, 123, 199);
            _dataViewMid.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
            _dataViewMid.Font = new Font(this.Font, FontStyle.Bold);
            _dataViewMid.BackColor = Color.Transparent;

            _dataViewRig.ForeColor = Color.FromArgb(80, 123, 199);
            _dataViewRig.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleRight;
            _dataViewRig.Font = new Font(this.Font, FontStyle.Bold);
            _dataViewRig.BackColor = Color.Transparent;

            _dataViewLef.ForeColor = Color.FromArgb(80, 123, 199);
            _dataViewLef.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleLeft;
            _dataViewLef.Font = new Font(this.Font, FontStyle.Bold);
            _dataViewLef.BackColor = Color.Transparent;
            
            

            // Column layout used throughout: 0 row head holding the entity, 1 reply marker, 2
            // attachment, 3 level flag, 4 type, 5 title, 6 creator, 7 creation time, 8 send
            // status.
            gridData.ColumnsCount = 9;
            gridData.Rows.Insert(0);

            SourceGrid.Cells.ColumnHeader id = new SourceGrid.Cells.ColumnHeader();
            id.View = headerView;
            // Sorting is off on every header, so rows stay in the order they were bound.
            id.AutomaticSortEnabled = false; 
            gridData[0, 0] = id;

            SourceGrid.Cells.ColumnHeader rever = new SourceGrid.Cells.ColumnHeader("");
            rever.View = headerView;
            rever.Image = Resource1.LegendHS;
            rever.AutomaticSortEnabled = false; 
            gridData[0, 1] = rever;

            SourceGrid.Cells.ColumnHeader fjian = new SourceGrid.Cells.ColumnHeader("");
            fjian.View = headerView;
            fjian.Image = Resource1.AttachmentHS;
            fjian.ToolTipText = "附件";
            fjian.AutomaticSortEnabled = false; 
            gridData[0, 2] = fjian;

            SourceGrid.Cells.ColumnHeader jibie = new SourceGrid.Cells.ColumnHeader("");
            jibie.View = headerView;
            jibie.AutomaticSortEnabled = false; 
            jibie.Image = Resource1.Flag_greenHS;
            gridData[0,3] = jibie;

            SourceGrid.Cells.ColumnHeader leixing = new SourceGrid.Cells.ColumnHeader("类型");
            leixing.View = headerView;
            leixing.AutomaticSortEnabled = false; 
            gridData[0, 4] = leixing;

            SourceGrid.Cells.ColumnHeader biaoti = new SourceGrid.Cells.ColumnHeader("标题");
            biaoti.View = headerView;
            biaoti.AutomaticSortEnabled = false;
            gridData[0, 5] = biaoti;

            SourceGrid.Cells.ColumnHeader faqianren = new SourceGrid.Cells.ColumnHeader("发起人");
            faqianren.View = headerView;
            faqianren.AutomaticSortEnabled = false;
            SourceGrid.Cells.ColumnHeader chuangjianshijian = new SourceGrid.Cells.ColumnHeader("创建时间");
            chuangjianshijian.View = headerView;
            chuangjianshijian.AutomaticSortEnabled = false;
            SourceGrid.Cells.ColumnHeader zhuangtai = new SourceGrid.Cells.ColumnHeader("状态");
            zhuangtai.View = headerView;
            zhuangtai.AutomaticSortEnabled = false;

            gridData[0, 6] = faqianren;
            gridData[0, 7] = chuangjianshijian;
            gridData[0, 8] = zhuangtai;

            // Widths in pixels; the title column takes 400 of the 850 in total.
            gridData.Columns[0].Width = 10;
            gridData.Columns[1].Width = 20;
            gridData.Columns[2].Width = 20;
            gridData.Columns[3].Width = 20;
            gridData.Columns[4].Width = 80;
            gridData.Columns[5].Width = 400;
            gridData.Columns[6].Width = 100;
            gridData.Columns[7].Width = 100;
            gridData.Columns[8].Width = 100;


            gridData.Columns[5].AutoSizeMode = SourceGrid.AutoSizeMode.None;
            // The header row and the row-head column stay in place while scrolling.
            gridData.FixedRows = 1;
            gridData.FixedColumns = 1;
            //设定列宽
            gridData.Columns[0].AutoSizeMode = SourceGrid.AutoSizeMode.EnableAutoSize;
            // Column 1 may also stretch to take up spare width.
            gridData.Columns[1].AutoSizeMode = SourceGrid.AutoSizeMode.EnableAutoSize | SourceGrid.AutoSizeMode.EnableStretch;
        }
        /// <summary>
        /// 获取列表数据
        /// </summary>
        private void getInfoData()
        {
            // Reads the full topic list from the store, whatever type is chosen in tsbComType.
            System.Collections.IList lst = SaveData.getInstance().getData(typeof(JALDELIX_TopicInfo).ToString());
            if (gridData.Rows.Count > 1)
            {
                // Removes every data row but keeps header row 0; with 5 rows, RemoveRange(1, 4)
                // leaves only the header.
                gridData.Rows.RemoveRange(1, gridData.Rows.Count - 1);
            }
            for (int i = 0; i < lst.Count;i++ )
            {
                // An item that is not an JALDELIX_TopicInfo becomes null here and fails inside
                // bindGridData.
                JALDELIX_TopicInfo ti = lst[i] as JALDELIX_TopicInfo;
                bindGridData(ti);
            }
        }

        /// <summary>
        /// 获取列表数据
        /// </summary>
        private void getInfoData(System.Collections.IList lst)
        {
            // Binds a list supplied by the caller, as the type filter and the sync handlers do,
            // with the same clearing of data rows.
            if (gridData.Rows.Count > 1)
            {
                gridData.Rows.RemoveRange(1, gridData.Rows.Count - 1);
            }
            for (int i = 0; i < lst.Count; i++)
            {
                JALDELIX_TopicInfo ti = lst[i] as JALDELIX_TopicInfo;
                bindGridData(ti);
            }
        }
        /// <summary>
        /// 信息绑定到数据网格
        /// </summary>
        /// <param name="_ti">信息实体</param>
        private void bindGridData(JALDELIX_TopicInfo _ti)
        {
            // Appends at the current row count, so rows appear in list order below the header.
            int i = gridData.RowsCount;
            gridData.Rows.Insert(i);
            // The row head keeps the entity itself. GridSelect reads it back through getObj, so
            // this cell must stay in column 0.
            gridData[i, 0] = new rowHead(_ti);
            // Only a RevertFlag of 1 shows the reply marker; any other value gets an empty cell.
            if (_ti.RevertFlag == 1)
                gridData[i, 1] = new ColleCell();
            else
                gridData[i, 1] = new SourceGrid.Cells.Cell("");
            if(_ti.AccessoriesFlag == 1)
                gridData[i, 2] = new ImageCell(Resource1.AttachmentHS);
            else
                gridData[i, 2] = new SourceGrid.Cells.Cell("");
            // LevelType 0 gets a blue flag, and every other value gets a red one.
            if (_ti.LevelType == 0)
                gridData[i, 3] = new ImageCell(Resource1.Flag_blueHS);
            else
                gridData[i, 3] = new ImageCell(Resource1.Flag_redHS);

            // ToString then Trim gives the same key form that initType stores, so an ID with
            // trailing spaces still finds its name.
            gridData[i, 4] = new SourceGrid.Cells.Cell(getTopicName(_ti.TopicType.ToString().Trim()));
            gridData[i, 5] = new SourceGrid.Cells.Cell(_ti.TitleInfo);
            gridData[i, 6] = new SourceGrid.Cells.Cell(getSendOrReObject(_ti.CreaterID));
            // Column 7 carries the creation time and column 8 the send status.
            gridData[i, 7] = new SourceGrid.Cells.Cell(_ti.CreatTime.ToString("yyyy-MM-dd HH:mm:ss"));
            // SendFlag 0 reads as unsent; any other value reads as sent.
            if (_ti.SendFlag == 0)
                gridData[i, 8] = new SourceGrid.Cells.Cell("未发送");
            else
                gridData[i, 8] = new SourceGrid.Cells.Cell("已发送");
        }


        /// <summary>
        /// Turns a sender ID into a display name. The current user's card number gives the user's
        /// name, a 12-character ID gives an organisation level chosen by its last four characters,
        /// and anything else gives 总部. A null ID throws, because Equals is called on it. It is
        /// static and is shared with both SetSingleData overloads.
        /// </summary>
        public static string getSendOrReObject(string _id)
        {
            if (_id.Equals(Global.user.CardNO))
                return Global.user.Name;
            else if (_id.Length == 12)//区段信息
            {
                // Substring(8, 4) takes characters 8 to 11, the last four of the ID. An ending of
                // 0000 gives 供电段, 1111 gives 供电车间, and any other ending gives 供电工区.
                if(_id.Substring(8,4).Equals("0000"))
                    return "供电段";
                else if (_id.Substring(8, 4).Equals("1111"))
                    return "供电车间";
                else
                    return "供电工区";
            }
            return "总部";
        }
        #endregion

        #region 工具栏操作
        /// <summary>
        /// 创建消息
        /// </summary>
        private void tsbCreate_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks until the dialog closes, so the reload below sees whatever the
            // dialog saved.
            TopicInfo ti = new TopicInfo();
            ti.ShowDialog();
            getInfoData();
        }
        /// <summary>
        /// 答复
        /// </summary>
        private void tsbRe_Click(object sender, EventArgs e)
        {
            object obj = GridSelect();
            if (obj == null)
                return;
            // Only topics can be answered. The type is compared by full name, so a selected reply
            // row does nothing here.
            if (obj.GetType().ToString().Equals(typeof(JALDELIX_TopicInfo).ToString()))
            {
                RevertInfo ri = new RevertInfo((JALDELIX_TopicInfo)obj);
                ri.ShowDialog();
                // Rebinds from the store once the reply dialog has closed.
                getInfoData();
            }
        }

        /// <summary>
        /// 发送并接收信息
        /// </summary>
        private void tsbSendOrGet_Click(object sender, EventArgs e)
        {
            // Local topics keyed by ID. Hashtable.Add throws on a duplicate ID, so the store must
            // hold each topic ID once.
            Hashtable htLatesTopicInfo = new Hashtable();
            System.Collections.IList LatesTopicInfo = SaveData.getInstance().getData(typeof(JALDELIX_TopicInfo).ToString());
            for (int i = 0; i < LatesTopicInfo.Count;i++)
            {
                htLatesTopicInfo.Add(((JALDELIX_TopicInfo)LatesTopicInfo[i]).ID, LatesTopicInfo[i]);
            }

            // Server copies of the topics for the current user's card number.
            System.Collections.IList lst = Global.Dataprovider.getPersonReceiptInfo(Global.user.CardNO);

            for (int i = 0; i < lst.Count; i++)
            {
                JALDELIX_TopicInfo ti = lst[i] as JALDELIX_TopicInfo;
                // For a topic known locally, the server copy replaces the local one, but local
                // replies missing from the server copy are carried over. A reply present in both
                // keeps the server version. With local replies A, B and server replies B, C, the
                // topic ends up with server B, server C and local A.
                if(htLatesTopicInfo.Contains(ti.ID))  //包含直接替代 检查信息
                {
                    JALDELIX_TopicInfo tiLate = (JALDELIX_TopicInfo)htLatesTopicInfo[ti.ID];
                    Hashtable htLatesReInfo = new Hashtable();
                    for (int j = 0; j < ti.RevertInfo.Count; j++)
                    {
                        // Add throws if the server copy lists one reply ID twice.
                        htLatesReInfo.Add(((JALDELIX_RevertInfo)ti.RevertInfo[j]).ID, ti.RevertInfo[j]);
                    }

                    if (tiLate.RevertInfo.Count > 0)
                    {
                        for (int j = 0; j < tiLate.RevertInfo.Count; j++)
                        {
                            if (!htLatesReInfo.Contains(((JALDELIX_RevertInfo)tiLate.RevertInfo[j]).ID))
                            {
                                htLatesReInfo.Add(((JALDELIX_RevertInfo)tiLate.RevertInfo[j]).ID, tiLate.RevertInfo[j]);
                            }
                        }
                    }

                    // The replies are rebuilt from Hashtable values, whose order is not defined,
                    // so reply order can change after a merge.
                    ti.RevertInfo.Clear();
                    foreach (JALDELIX_RevertInfo rvl in htLatesReInfo.Values)
                    {
                        ti.RevertInfo.Add(rvl);
                    }
                    // Replacing a value here is allowed because this loop enumerates lst, not the
                    // table.
                    htLatesTopicInfo[ti.ID] = ti; //替代 检查信息

                }
                else
                {
                    htLatesTopicInfo.Add(ti.ID, ti);
                }

            }

            System.Collections.IList lstSaveData = new System.Collections.ArrayList();
            System.Collections.IList lstsend = new System.Collections.ArrayList();
            bool sendFailed = false;
            // The table itself is not changed while its keys are enumerated, since that would
            // throw. Removals and replacements are queued in lstsend and lstSaveData and applied
            // after the loop; changing the topic and reply objects themselves is fine.
            foreach (object key in htLatesTopicInfo.Keys)
            {
                JALDELIX_TopicInfo infoData = htLatesTopicInfo[key] as JALDELIX_TopicInfo;
                //发送修改的主信息
                if(infoData.SendFlag == 1&&infoData.CreaterID ==Global.user.CardNO)
                {
                    // Own topics that were already sent are refreshed from the server; a null
                    // result keeps the local copy.
                    JALDELIX_TopicInfo reSave = Global.Dataprovider.getTopticRevertInfo(infoData);
                    //当时药替换信息自身 替换完信息不再需要判断
                    if(reSave != null)
                        lstSaveData.Add(reSave);
                }
                //发送新的主信息
                if (infoData.SendFlag == 0)
                {
                    // A topic the server accepts comes back as a new object. Attachments are
                    // copied onto it from the local one, and the old key is queued for removal,
                    // since the returned ID may differ.
                    JALDELIX_TopicInfo reSave = Global.Dataprovider.CreatePersonTopic(infoData);
                    if (reSave != null)
                    {
                        reSave.Accessories = infoData.Accessories;
                        lstsend.Add(infoData.ID);
                        lstSaveData.Add(reSave);
                    }
                    else
                        sendFailed = true;
                }
                //发送他人信息的答复信息
                if (infoData.CreaterID != Global.user.CardNO)
                {
                    // Unsent replies are pushed only for topics created by someone else. A reply
                    // that succeeds is updated in place with the server's send time and ID, so it
                    // is saved as sent.
                    for (int i = 0; i < infoData.RevertInfo.Count;i++ )
                    {
                        JALDELIX_RevertInfo irf = (JALDELIX_RevertInfo)infoData.RevertInfo[i];
                        if (irf.SendFlag == 0)
                        {
                            JALDELIX_RevertInfo reSave = Global.Dataprovider.CreatePersonRevertInfo(irf);
                            if (reSave != null)
                            {
                                irf.SendFlag = 1;
                                irf.SendTime = reSave.SendTime;
                                irf.ID = reSave.ID;
                            }
                            else
                                sendFailed = true;
                        }
                        
                    }
                }
            }
            // Drops the old keys of newly created topics, then inserts or replaces each returned
            // topic under its own ID. A local topic keyed L1 that the server returns as S9 ends up
            // only under S9; if the ID is unchanged, the topic is removed and added back.
            for (int i = 0; i < lstsend.Count; i++)
            {
                if (htLatesTopicInfo.Contains(lstsend[i]))
                    htLatesTopicInfo.Remove(lstsend[i]);
            }

            for (int i = 0; i < lstSaveData.Count; i++)
            {
                if (htLatesTopicInfo.Contains(((JALDELIX_TopicInfo)lstSaveData[i]).ID))
                {
                    htLatesTopicInfo[((JALDELIX_TopicInfo)lstSaveData[i]).ID] = lstSaveData[i];
                }
                else
                {
                    htLatesTopicInfo.Add(((JALDELIX_TopicInfo)lstSaveData[i]).ID, lstSaveData[i]);
                }
            }

            // The table's values become the whole list written to the store and bound to the grid.
            // Row order therefore follows the Hashtable, and the type filter is not applied.
            System.Collections.IList lstbaocunshuju = new System.Collections.ArrayList();
            foreach (object value in htLatesTopicInfo.Values)
            {
                lstbaocunshuju.Add(value);
            }

            SaveData.getInstance().Save(lstbaocunshuju);
            ///重新获取消息
            getInfoData(lstbaocunshuju);

            // A send that the server refused (null) stays unsent and is reported; a server call
            // that throws ends the method before anything is saved.
            if (sendFailed)
                MessageBox.Show("接受信息成功，部分信息发送失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            else
                MessageBox.Show("发送、接受信息成功！","已接受/发送", MessageBoxButtons.OK, MessageBoxIcon.Information);


        }
        /// <summary>
        /// 新的发送按钮概念
        /// 通过hashtable进行覆盖填充块 检验信息处理
        /// </summary>
        private void tsbSend_Click(object sender, EventArgs e)
        {
            // Same steps as the sending half of tsbSendOrGet_Click. It fetches nothing from the
            // server and does not refresh own sent topics; only local data is indexed, sent and
            // saved.
            Hashtable htLatesTopicInfo = new Hashtable();
            System.Collections.IList LatesTopicInfo = SaveData.getInstance().getData(typeof(JALDELIX_TopicInfo).ToString());
            for (int i = 0; i < LatesTopicInfo.Count; i++)
            {
                htLatesTopicInfo.Add(((JALDELIX_TopicInfo)LatesTopicInfo[i]).ID, LatesTopicInfo[i]);
            }

            System.Collections.IList lstSaveData = new System.Collections.ArrayList();
            System.Collections.IList lstsend = new System.Collections.ArrayList();
            bool sendFailed = false;
            foreach (object key in htLatesTopicInfo.Keys)
            {
                JALDELIX_TopicInfo infoData = htLatesTopicInfo[key] as JALDELIX_TopicInfo;
                //发送新的主信息
                if (infoData.SendFlag == 0)
                {
                    JALDELIX_TopicInfo reSave = Global.Dataprovider.CreatePersonTopic(infoData);
                    if (reSave != null)
                    {
                        reSave.Accessories = infoData.Accessories;
                        lstsend.Add(infoData.ID);
                        lstSaveData.Add(reSave);
                    }
                    else
                        sendFailed = true;
                }
                //发送他人信息的答复信息
                if (infoData.CreaterID != Global.user.CardNO)
                {
                    for (int i = 0; i < infoData.RevertInfo.Count; i++)
                    {
                        JALDELIX_RevertInfo irf = (JALDELIX_RevertInfo)infoData.RevertInfo[i];
                        if (irf.SendFlag == 0)
                        {
                            JALDELIX_RevertInfo reSave = Global.Dataprovider.CreatePersonRevertInfo(irf);
                            if (reSave != null)
                            {
                                irf.SendFlag = 1;
                                irf.SendTime = reSave.SendTime;
                                irf.ID = reSave.ID;
                            }
                            else
                                sendFailed = true;
                        }

                    }
                }
            }
            // Same key swap as in tsbSendOrGet_Click: the old IDs of created topics go out, and
            // the returned topics come in.
            for (int i = 0; i < lstsend.Count; i++)
            {
                if (htLatesTopicInfo.Contains(lstsend[i]))
                    htLatesTopicInfo.Remove(lstsend[i]);
            }

            for (int i = 0; i < lstSaveData.Count; i++)
            {
                if (htLatesTopicInfo.Contains(((JALDELIX_TopicInfo)lstSaveData[i]).ID))
                {
                    htLatesTopicInfo[((JALDELIX_TopicInfo)lstSaveData[i]).ID] = lstSaveData[i];
                }
                else
                {
                    htLatesTopicInfo.Add(((JALDELIX_TopicInfo)lstSaveData[i]).ID, lstSaveData[i]);
                }
            }


            System.Collections.IList lstbaocunshuju = new System.Collections.ArrayList();
            foreach (object value in htLatesTopicInfo.Values)
            {
                lstbaocunshuju.Add(value);
            }

            SaveData.getInstance().Save(lstbaocunshuju);

            ///重新获取消息
            getInfoData(lstbaocunshuju);

            if (sendFailed)
                MessageBox.Show("部分信息发送失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            else
                MessageBox.Show("发送信息成功！", "已发送", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        /// <summary>
        /// Receiving half of tsbSendOrGet_Click. It merges the server topics into the local ones
        /// and refreshes own sent topics, but sends nothing, so unsent topics and replies keep
        /// SendFlag 0.
        /// </summary>
        private void tsbGet_Click(object sender, EventArgs e)
        {
            Hashtable htLatesTopicInfo = new Hashtable();
            System.Collections.IList LatesTopicInfo = SaveData.getInstance().getData(typeof(JALDELIX_TopicInfo).ToString());
            for (int i = 0; i < LatesTopicInfo.Count; i++)
            {
                htLatesTopicInfo.Add(((JALDELIX_TopicInfo)LatesTopicInfo[i]).ID, LatesTopicInfo[i]);
            }
            System.Collections.IList lst = Global.Dataprovider.getPersonReceiptInfo(Global.user.CardNO);

            for (int i = 0; i < lst.Count; i++)
            {
                JALDELIX_TopicInfo ti = lst[i] as JALDELIX_TopicInfo;
                if (htLatesTopicInfo.Contains(ti.ID))  //包含直接替代 检查信息
                {
                    JALDELIX_TopicInfo tiLate = (JALDELIX_TopicInfo)htLatesTopicInfo[ti.ID];
                    Hashtable htLatesReInfo = new Hashtable();
                    for (int j = 0; j < ti.RevertInfo.Count; j++)
                    {
                        htLatesReInfo.Add(((JALDELIX_RevertInfo)ti.RevertInfo[j]).ID, ti.RevertInfo[j]);
                    }

                    if (tiLate.RevertInfo.Count > 0)
                    {
                        for (int j = 0; j < tiLate.RevertInfo.Count; j++)
                        {
                            if (!htLatesReInfo.Contains(((JALDELIX_RevertInfo)tiLate.RevertInfo[j]).ID))
                            {
                                htLatesReInfo.Add(((JALDELIX_RevertInfo)tiLate.RevertInfo[j]).ID, tiLate.RevertInfo[j]);
                            }
                        }
                    }

                    ti.RevertInfo.Clear();
                    foreach (JALDELIX_RevertInfo rvl in htLatesReInfo.Values)
                    {
                        ti.RevertInfo.Add(rvl);
                    }
                    htLatesTopicInfo[ti.ID] = ti; //替代 检查信息

                }
                else
                {
                    htLatesTopicInfo.Add(ti.ID, ti);
                }

            }
            System.Collections.IList lstSaveData = new System.Collections.ArrayList();
            // Only own topics with SendFlag 1 are refreshed. Their replacements are queued because
            // the table is being enumerated.
            foreach (object key in htLatesTopicInfo.Keys)
            {
                JALDELIX_TopicInfo infoData = htLatesTopicInfo[key] as JALDELIX_TopicInfo;
                //发送修改的主信息
                if (infoData.SendFlag == 1 && infoData.CreaterID == Global.user.CardNO)
                {
                    JALDELIX_TopicInfo reSave = Global.Dataprovider.getTopticRevertInfo(infoData);
                    //当时药替换信息自身 替换完信息不再需要判断
                    if (reSave != null)
                        lstSaveData.Add(reSave);
                }
            }
            for (int i = 0; i < lstSaveData.Count; i++)
            {
                if (htLatesTopicInfo.Contains(((JALDELIX_TopicInfo)lstSaveData[i]).ID))
                {
                    htLatesTopicInfo[((JALDELIX_TopicInfo)lstSaveData[i]).ID] = lstSaveData[i];
                }
                else
                {
                    htLatesTopicInfo.Add(((JALDELIX_TopicInfo)lstSaveData[i]).ID, lstSaveData[i]);
                }
            }

            System.Collections.IList lstbaocunshuju = new System.Collections.ArrayList();
            foreach (object value in htLatesTopicInfo.Values)
            {
                lstbaocunshuju.Add(value);
            }
            // Saves the merged list and binds it; the success message is shown whenever no server
            // or store call throws.
            SaveData.getInstance().Save(lstbaocunshuju);
            ///重新获取消息
            getInfoData(lstbaocunshuju);
            MessageBox.Show("接受信息成功！", "已接受", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }


        /// <summary>
        /// 删除记录
        /// </summary>
        private void tsbDel_Click(object sender, EventArgs e)
        {
            object obj = GridSelect();
            if (obj != null)
            {
                // A topic is marked with DeleFlag and NewFlag and saved back, rather than removed
                // from a list here.
                if (obj.GetType().ToString().Equals(typeof(JALDELIX_TopicInfo).ToString()))  //删除主信息
                {
                    ((JALDELIX_TopicInfo)obj).DeleFlag = true;
                    ((JALDELIX_TopicInfo)obj).NewFlag = true;
                    SaveData.getInstance().Save((JALDELIX_TopicInfo)obj);
                    getInfoData();
                }
                if (obj.GetType().ToString().Equals(typeof(JALDELIX_RevertInfo).ToString()))  //删除回复信息
                {
                    // The parent topic is read from the column 4 cell of the row GridSelect just
                    // recorded. That cell must be a blankcell carrying the topic.
                    JALDELIX_TopicInfo ti = ((blankcell)gridData[SelectIndex, 4]).getObj as JALDELIX_TopicInfo;
                    if (ti != null)
                    {
                        // Removes only the first reply with a matching ID. When no replies remain,
                        // RevertFlag is reset so the grid drops the reply marker.
                        for (int i = 0; i < ti.RevertInfo.Count; i++)
                        {
                            if (((JALDELIX_RevertInfo)ti.RevertInfo[i]).ID.Equals(((JALDELIX_RevertInfo)obj).ID))
                            {
                                ti.RevertInfo.RemoveAt(i);
                                break;
                            }
                        }
                        if (ti.RevertInfo.Count == 0)//无答札信息
                            ti.RevertFlag = 0;
                        SaveData.getInstance().Save(ti);
                        getInfoData();
                    }
                }
                // Shown for any selected object, whichever branch ran.
                MessageBox.Show("删除成功！","提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
                MessageBox.Show("请选择违章信息！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);

        }

        /// <summary>
        /// 按信息类型筛选
        /// </summary>
        private void tsbComType_SelectedIndexChanged(object sender, EventArgs e)
        {
            System.Collections.IList lst = SaveData.getInstance().getData(typeof(JALDELIX_TopicInfo).ToString());
            // Index 0 is the all-types entry, and index k maps to lstGetTopicType[k - 1]. With the
            // combo at index 2, the second stored type's trimmed ID becomes the filter.
            if (tsbComType.SelectedIndex > 0)
            {
                string typeid = ((BaseTopicType)lstGetTopicType[tsbComType.SelectedIndex - 1]).ID.Trim();
                System.Collections.IList lstType = new System.Collections.ArrayList();
                for (int i = 0; i < lst.Count; i++)
                {
                    // Both sides are trimmed before an exact, case-sensitive match.
                    if (((JALDELIX_TopicInfo)lst[i]).TopicType.Trim().Equals(typeid))
                        lstType.Add(lst[i]);
                }
                lst = lstType;
            }
            getInfoData(lst);
        }
        #endregion

        #region 列表选择改变事件
        /// <summary>
        /// 列表选择对象
        /// </summary>
        /// <returns>信息或回复信息实体</returns>
        private object GridSelect()
        {
            // Only the first selected row counts. Row 0 is the header, so both no selection and a
            // selected header give null and a SelectIndex of -1.
            int[] row = gridData.Selection.GetRowsIndex();
            int index = 0;
            if (row.Length > 0)
            {
                index = row[0];
            }
            if (index > 0)
            {
                SelectIndex = index;
                // Column 0 of every data row must hold a rowHead, or this cast throws.
                return ((rowHead)gridData[index, 0]).getObj;
            }
            else
            {
                SelectIndex = -1;
                return null;
            }
        }
        /// <summary>
        /// 选择改变
        /// </summary>
        private void gridData_Click(SourceGrid.GridVirtual sender, EventArgs e)
        {
            object _obj = GridSelect();

            // With nothing selected, reply and delete are turned off; sync stays off while offline.
            if (_obj == null)
            {
                tsbDel.Enabled = false;
                tsbRe.Enabled = false;
                tsbSendOrGet.Enabled = Global.OnLine;
            }
            else
            {
                if (_obj.GetType().ToString().Equals(typeof(JALDELIX_TopicInfo).ToString()))  //主信息
                {
                    // For a topic the user created, reply is off and delete is on only while the
                    // topic is unsent. For someone else's topic, reply is on.
                    JALDELIX_TopicInfo _ti = (JALDELIX_TopicInfo)_obj;
                    //是自己发起的创建答复不可用
                    if (_ti.CreaterID.Equals(Global.user.CardNO))
                    {
                        tsbRe.Enabled = false;
                        if (_ti.SendFlag == 0)
                        {
                            tsbDel.Enabled = true;
                        }
                        else
                        {
                            tsbDel.Enabled = false;
                        }
                    }
                    else
                    {
                        tsbRe.Enabled = true;
                    }
                    SetSingleData(_ti);
                }
                if (_obj.GetType().ToString().Equals(typeof(JALDELIX_RevertInfo).ToString()))//回复信息
                {
                    // Replies cannot be answered; delete is on only for the user's own unsent
                    // reply.
                    JALDELIX_RevertInfo _ri = (JALDELIX_RevertInfo)_obj;
                    //判断是否是自己答复发起的
                    if (_ri.RevertID.Equals(Global.user.CardNO))
                    {
                        tsbRe.Enabled = false;
                        if (_ri.SendFlag == 0)
                        {
                            tsbDel.Enabled = true;
                        }
                        else
                        {
                            tsbDel.Enabled = false;
                        }
                    }
                    else
                    {
                        tsbRe.Enabled = false;
                        tsbDel.Enabled = false;
                    }
                    // Resets the sync button from the online flag, as the empty-selection path
                    // does.
                    tsbSendOrGet.Enabled = Global.OnLine;
                    SetSingleData(_ri);
                }
            }
        }
        #endregion

        #region 文本信息编辑框填充数据
        /// <summary>
        /// 获取主信息选中的数据
        /// </summary>
        /// <param name="_ti">选择主信息实体</param>
        private void SetSingleData(JALDELIX_TopicInfo _ti)
        {
            // Fills the detail panel below the grid: the creator through getSendOrReObject, the
            // title, and the content behind a seven-space indent.
            tslCreater.Text = getSendOrReObject(_ti.CreaterID);
            tslTitle.Text = _ti.TitleInfo;
            txtIm.Text = "       " + _ti.IMContent;
            //绑定附件
            if (_ti.Accessories.Count > 0)
            {
                tsdbAs.Visible = true;
                // The drop-down is rebuilt on each selection: one ASItem per attachment, a
                // separator, then an ASAllSaveItem for the whole list.
                tsdbAs.DropDownItems.Clear();
                for (int i = 0; i < _ti.Accessories.Count; i++)
                {
                    tsdbAs.DropDownItems.Add(new ASItem((JALDELIX_Accessories)_ti.Accessories[i]));
                }

                ToolStripSeparator tss = new ToolStripSeparator();
                tsdbAs.DropDownItems.Add(tss);
                tsdbAs.DropDownItems.Add(new ASAllSaveItem(_ti.Accessories));
            }
            else
            {
                // Only hidden here; the old items are cleared the next time a selection has
                // attachments.
                tsdbAs.Visible = false; //设置附件不可见
            }
           
        }
        /// <summary>
        /// 获取回复信息选中的数据
        /// </summary>
        /// <param name="_ri">选择的回复信息实体</param>
        private void SetSingleData(JALDELIX_RevertInfo _ri)
        {
            // Same as the topic overload, except that the sender shown is RevertID.
            tslCreater.Text = getSendOrReObject(_ri.RevertID);
            tslTitle.Text = _ri.TitleInfo;
            txtIm.Text = "       " + _ri.IMContent;
            //绑定附件
            if (_ri.Accessories.Count > 0)
            {
                tsdbAs.Visible = true;
                tsdbAs.DropDownItems.Clear();
                for (int i = 0; i < _ri.Accessories.Count; i++)
                {
                    tsdbAs.DropDownItems.Add(new ASItem((JALDELIX_Accessories)_ri.Accessories[i]));
                }

                ToolStripSeparator tss = new ToolStripSeparator();
                tsdbAs.DropDownItems.Add(tss);
                tsdbAs.DropDownItems.Add(new ASAllSaveItem(_ri.Accessories));
            }
            else
            {
                tsdbAs.Visible = false; //设置附件不可见
            }
        }
        #endregion


        /// <summary>
        /// Opens an editor only for unsent items, then rebinds from the store. Double-clicking a
        /// sent topic or reply does nothing.
        /// </summary>
        private void gridData_DoubleClick(SourceGrid.GridVirtual sender, EventArgs e)
        {
            object _obj = GridSelect();
            if (_obj != null)
            {
                if (_obj.GetType().ToString().Equals(typeof(JALDELIX_TopicInfo).ToString()))  //主信息
                {
                    JALDELIX_TopicInfo _ti = (JALDELIX_TopicInfo)_obj;
                    
                    //非已发送信息才可编辑
                    if (_ti.SendFlag == 0)
                    {
                        TopicInfo tiedit = new TopicInfo(_ti);
                        tiedit.ShowDialog();
                        getInfoData();
                    }
                   
                }
                if (_obj.GetType().ToString().Equals(typeof(JALDELIX_RevertInfo).ToString()))//回复信息
                {
                    JALDELIX_RevertInfo _ri = (JALDELIX_RevertInfo)_obj;
                    if (_ri.SendFlag == 0)
                    {
                        // As in tsbDel_Click, the parent topic comes from the blankcell in column
                        // 4 of the row GridSelect recorded. The reply dialog gets both the parent
                        // and the reply.
                        JALDELIX_TopicInfo ti = ((blankcell)gridData[SelectIndex, 4]).getObj as JALDELIX_TopicInfo;
                        if (ti != null)
                        {
                            RevertInfo ri = new RevertInfo(ti, _ri);
                            ri.ShowDialog();
                            getInfoData();
                        }
                    }
                    
                }
            }
        }
        

 

    }
}
