/*
 * Loads one question by its ID and column, fills in its content, answer and explanation from the
 * package data layer, and shows the result in an embedded QuesShow view. Callers set QuestID,
 * ColumnID and IsShowRemark before the form loads, because the Load handler reads them. That
 * handler asks QuesDal.getExamInfo for the question, then picks an HTML or a plain lookup by
 * ShowType. It does the same for each sub-question when the question owns sub-questions. For show
 * type "3", the fetched fields hold file paths, and the file contents replace them.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BaseView;
using System.Drawing;
using QuestionMain.QuesDAL;
using QuestionMain.QuesModel;

namespace QuestionMain.QuesView
{
    /// <summary>
    /// Borderless form with no control box and no taskbar entry, so btnClose is the only way the
    /// user can dismiss it.
    /// </summary>
    public class BrowseQues : Form
    {
        private QuesShow quesShow1;
        private IContainer components;

        private string _questID;
        /// <summary>
        /// Question key passed to QuesDal.getExamInfo in the Load handler; it must be set before
        /// the form is shown.
        /// </summary>
        public string QuestID
        {
            get { return _questID; }
            set { _questID = value; }
        }


        /// <summary>
        /// Starts empty rather than null and is passed to every data-layer call made while loading.
        /// </summary>
        private string _columnID = "";

        public string ColumnID
        {
            get { return _columnID; }
            set { _columnID = value; }
        }


        /// <summary>
        /// Forwarded both to getExamInfo and to the view's IsShowRemark flag.
        /// </summary>
        private bool _isShowRemark;

        public bool IsShowRemark
        {
            get { return _isShowRemark; }
            set { _isShowRemark = value; }
        }
        private bool _addRemark;

        public bool AddRemark
        {
            get { return _addRemark; }
            set { _addRemark = value; }
        }
        /// <summary>
        /// Replaced in the Load handler by the model from getExamInfo; that same model is then
        /// filled in and handed to quesShow1.Exam.
        /// </summary>
        private QuestionModel indexModel;
        private UtilControl.Other.ImageButton btnClose;
        public BrowseQues()
        {
            InitializeComponent();
            indexModel = new QuestionModel();
            SetStyle();

        }

        private void SetStyle()
        {
            // Only the 1600x900 mode resizes the form; in any other mode the designer client size
            // of 970x610 stays.
            if (F_Context.SizeMode == ESizeMode.Size1600)
            {
                this.Size = new Size(1185, 741);
            }
        }

        private void BrowseQues_Load(object sender, EventArgs e)
        {
            // If this returns null, the user is told no question was found and the view is left
            // without an Exam.
            indexModel = QuesDal.getExamInfo(_questID, _columnID, _isShowRemark);

            if (indexModel == null)
            {
                BaseView.MessageBoxForm.Show("没有找到题目", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            QuestionModel cc = null;
            if (indexModel.ShowType == "3")
            {
                // The HTML lookup returns file paths in Result, Parser and Skill, so each
                // non-empty path is swapped for the trimmed contents of its file.
                cc = PackageDal.GetQuestionHtml(indexModel.Id, _columnID);

                if (cc != null && cc.Result != null && cc.Result != "")
                {
                    cc.Result = QuestionUtil.GetFilecontentByPath(cc.Result).Trim();
                }
                if (cc != null && cc.Parser != null && cc.Parser != "")
                {
                    cc.Parser = QuestionUtil.GetFilecontentByPath(cc.Parser).Trim();
                }
                if (cc != null && cc.Skill != null && cc.Skill != "")
                {
                    cc.Skill = QuestionUtil.GetFilecontentByPath(cc.Skill).Trim();
                }
            }
            else
            {
                cc = PackageDal.GetQuestion(indexModel.Id, _columnID);
            }




            // With no package record, the three text fields are cleared to empty strings so the
            // view never shows leftover values.
            if (cc == null)
            {
                indexModel.Content = "";
                indexModel.Result = "";
                indexModel.Parser = "";
            }
            else
            {
                indexModel.Content = cc.Content;
                // For show type "2", a result kind of 1, 2 or 3 from QuesTypes.GetResult sends the
                // stored answer through QuestionUtil.GetRichTextBoxText and trims it; any other
                // type except "3" keeps the answer as stored.
                if (indexModel.ShowType.Equals("2") && (QuesTypes.GetResult(indexModel.Subtype) == 1 || QuesTypes.GetResult(indexModel.Subtype) == 2 || QuesTypes.GetResult(indexModel.Subtype) == 3))
                {
                    indexModel.Result = QuestionUtil.GetRichTextBoxText(cc.Result).Trim();
                }
                else if (indexModel.ShowType.Equals("3"))
                {
                    indexModel.Result = QuestionUtil.GetFilecontentByPath(cc.Result).Trim();
                }
                else
                {
                    indexModel.Result = cc.Result;
                }
                indexModel.Parser = cc.Parser;
            }

            //获取小题
            if (indexModel.SubOwner.Equals("1"))
            {
                // Runs only when SubOwner is "1"; each sub-question gets its own HTML or plain
                // lookup, chosen by that sub-question's ShowType.
                for (int i = 0; i < indexModel.SubItems.Count; i++)
                {
                    QuestionModel model = (QuestionModel)indexModel.SubItems[i];
                    QuestionModel subsmodel = null;
                    // For sub-questions only Result is read from a file; Parser is copied as
                    // returned and Skill is not touched.
                    if (model.ShowType == "3")
                    {
                        subsmodel = PackageDal.GetQuestionHtml(model.Id, _columnID);
                    }
                    else
                    {
                        subsmodel = PackageDal.GetQuestion(model.Id, _columnID);
                    }

                    if (subsmodel == null)
                    {
                        model.Content = "";
                        model.Result = "";
                        model.Parser = "";
                    }
                    else
                    {
                        model.Content = subsmodel.Content;

                        if (model.ShowType.Equals("2") && (QuesTypes.GetResult(model.Subtype) == 1 || QuesTypes.GetResult(model.Subtype) == 2 || QuesTypes.GetResult(model.Subtype) == 3))//填空类
                        {
                            model.Result = QuestionUtil.GetRichTextBoxText(subsmodel.Result).Trim();
                        }
                        else if (model.ShowType.Equals("3"))
                        {
                            model.Result = QuestionUtil.GetFilecontentByPath(subsmodel.Result).Trim();
                        }
                        else
                        {
                            model.Result = subsmodel.Result;
                        }
                        model.Parser = subsmodel.Parser;
                    }
                }
            }

            // The form's own AddRemark property is not consulted here: the view always gets true,
            // while IsShowRemark follows the caller's value.
            quesShow1.AddRemark = true;
            quesShow1.IsShow = true;
            quesShow1.IsShowRemark = _isShowRemark;
            quesShow1.Exam = indexModel;

        }
        /// <summary>
        /// Wired to btnClose.Click in InitializeComponent.
        /// </summary>
        private void lblClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnClose = new UtilControl.Other.ImageButton();
            this.quesShow1 = new QuestionMain.QuesView.QuesShow();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.Btn_Text = "";
            this.btnClose.DisableImage = null;
            this.btnClose.DownImage = global::QuestionMain.Properties.Resources.skillClose1;
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.ImageEnter = global::QuestionMain.Properties.Resources.skillClose;
            this.btnClose.ImageLeave = global::QuestionMain.Properties.Resources.skillClose1;
            this.btnClose.Location = new System.Drawing.Point(946, 4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(19, 19);
            this.btnClose.TabIndex = 29;
            this.btnClose.ToopTip_Text = "关闭";
            this.btnClose.Click += new System.EventHandler(this.lblClose_Click);
            // 
            // quesShow1
            // 
            this.quesShow1.AddRemark = false;
            this.quesShow1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.quesShow1.BackColor = System.Drawing.Color.White;
            this.quesShow1.Exam = null;
            this.quesShow1.IsShow = false;
            this.quesShow1.IsShowMark = false;
            this.quesShow1.IsShowRealPoint = false;
            this.quesShow1.IsShowRemark = false;
            this.quesShow1.IsShowWrongCheck = false;
            this.quesShow1.IsTeacher = false;
            this.quesShow1.Location = new System.Drawing.Point(4, 29);
            this.quesShow1.Name = "quesShow1";
            this.quesShow1.Size = new System.Drawing.Size(954, 560);
            this.quesShow1.TabIndex = 0;
            // 
            // BrowseQues
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(970, 610);
            this.ControlBox = false;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.quesShow1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "BrowseQues";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.BrowseQues_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
