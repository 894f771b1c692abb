/*
 * Dialog that lists the recordings stored for one catalog and content pair and lets the user play,
 * export or delete them. ContentID and CatalogID must be set before the dialog loads, since
 * loading builds the list from them; an empty content ID leaves the grid empty. Each database row
 * becomes a ModelSound bound to the grid, and a click in a link column is dispatched by column
 * name. Playing closes the dialog and raises soudselected with the recording's file name, while
 * deleting removes the record and rebuilds the list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using UtilControl.Other;
using DBLib;
using Recorder.DB;
using Sounds;
using BaseView;
using System.IO;
using Recorder.Model;
using LogLib;



namespace Recorder 
{
    public partial class SoundList : V_Dialog
    {
        
        //待阅读列表
        List<ModelSound> lst = new List<ModelSound>();
        /// <summary>
        /// Folder the recording files are read from, set on load to a Recorder folder under the
        /// application's startup path; export joins it with the recording name.
        /// </summary>
        string mPath = "";
        private string contentID = "";
        private string catalogID = "";

        /// <summary>
        /// Raised with the chosen recording's file name when its play link is clicked.
        /// </summary>
        public event Action<string> soudselected;
        public  string ContentID
        {
            set
            {
                this.contentID = value;
            }
        }
        public string CatalogID
        {
            set
            {
                this.catalogID = value;
            }
        }

        System.Data.DataView dvAllRec = new System.Data.DataView();

        public SoundList()
        {
            InitializeComponent();
        }

        private void SoundList_Load(object sender, EventArgs e)
        {
            mPath = Application.StartupPath + "\\Recorder\\";
            dataGridView1.RowTemplate.Height = 30;
            this.dataGridView1.AutoGenerateColumns = false;
            GetList();
        }

        //获取音频列表
        private void GetList()
        {
            try
            {
                if (contentID == null || contentID == "")
                {
                    return;
                }
                // Bianhao numbers the rows 1, 2, 3 … in display order, separate from the database
                // id kept in Id. A null stuscore leaves Stuscore unset, but a null length or
                // createtime makes the casts throw, and the catch then logs and shows the error.
                dvAllRec = FormFollowReadDB.GetSoundList(catalogID, contentID);
                lst = new List<ModelSound>();
                int index = 1;
                if (dvAllRec.Count > 0)
                {
                    for (int i = 0; i < dvAllRec.Count; i++)
                    {
                        ModelSound mmodel = new ModelSound();
                        DataRowView r = dvAllRec[i];
                        mmodel.Id = r["id"].ToString();
                        mmodel.Bianhao = index.ToString();
                        index++;
                        mmodel.Recname = r["recname"].ToString();
                        if (r["stuscore"] != DBNull.Value)
                        {
                            mmodel.Stuscore = r["stuscore"].ToString();
                        }
                        mmodel.PlayLenth = (int)r["length"];
                        mmodel.Addtime = (DateTime)r["createtime"];

                        lst.Add(mmodel);

                    }
                }
                // A new list instance is bound each time: the grid's binding context keeps the
                // position of a list it has bound, and after a delete that position would be past
                // the end of the same, shorter list.
                this.dataGridView1.DataSource = null;
                this.dataGridView1.DataSource = lst;
            }
            catch (Exception ex)
            {

                LogUtil.WriteLog(ex.Message);
                MessageBoxForm.Show(ex.Message);
            }
        }

        private void lbtnClose_Click(object sender, EventArgs e)
        {
            this.CloseMe();
        }

        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                //事件响应
                if (e.RowIndex == -1 || e.ColumnIndex == -1) return;
                // Header clicks carry an index of −1 and were ignored above; each row maps back to
                // its bound ModelSound.
                ModelSound mModel = dataGridView1.Rows[e.RowIndex].DataBoundItem as ModelSound;
                if (mModel != null)
                {
                    string name = this.dataGridView1.Columns[e.ColumnIndex].Name;
                    switch (name)
                    {
                        case "col_Snd":     //播放音频
                            if (soudselected != null)
                            {
                                // The dialog closes before the event is raised. With no subscriber
                                // the click does nothing, and the dialog stays open.
                                this.CloseMe();
                                soudselected(mModel.Recname);
                            }
                            break;
                        case "c_outFile":
                            SaveFileDialog save = new SaveFileDialog();
                            string filename = mModel.Recname;
                            string oldfile = mPath +  filename;
                            save.Filter = "音频文件(*.wav)|*.wav|所有文件(*.*)|*.*";
                            save.RestoreDirectory = true;
                            // The suggested name is the text after the last backslash, so a
                            // recording named "r1.wav" is offered as "r1.wav". The copy overwrites
                            // any existing target.
                            string newfilename = oldfile.Substring(oldfile.LastIndexOf("\\") + 1);
                            save.FileName = newfilename;
                            if (save.ShowDialog() == DialogResult.OK)
                            {
                                string fileName = save.FileName;
                                File.Copy(oldfile, fileName, true);
                                MessageBoxForm.Show("导出成功！", SbjUtil.Message_Caption, MessageBoxButtons.OK);
                            }
                            break;
                        case "c_delete":    //删除音频
                            if (MessageBoxForm.Show("你确定删除此记录吗？", "", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                            {
                                // The list is reloaded from the database after the delete, so the
                                // grid and its numbering match the records that remain.
                                FormFollowReadDB.DeleteRec(mModel.Id);
                                this.GetList();
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {

                LogUtil.WriteLog(ex.Message);
                MessageBoxForm.Show(ex.Message); 
            }
        }
             
    }
}
