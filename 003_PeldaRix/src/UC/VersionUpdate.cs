/*
 * Shows one subject version as a row with a title, an update button and a progress strip, and
 * starts or resumes its download. InitView looks for a saved download task keyed by subject code
 * plus version code. If one has URLs, the button stays hidden and the row attaches to the shared
 * thread model's worker. DownloadUrl builds that task from the server's update list, saves it and
 * attaches the same handlers. When the thread model reports finish, the row hides progress and
 * calls InitView again to redraw its state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using PeldaRix.MainEntity;
using PeldaRix.MainDal;

namespace PeldaRix.UC
{
	public partial class VersionUpdate : UserControl
	{
		SbjVersionModel model;
		DownTaskModel dm;
		CataThreadsModel thmodel;
		public VersionUpdate()
		{
			InitializeComponent();
		}

		public void InitView(SbjVersionModel sbjmodel)
		{
			model = sbjmodel;
			SbjVersionDal sdal = new SbjVersionDal();
			sdal.FreshModel(ref model);

			this.lbtitle.Text = DBLib.CommonUtil.GetSbjNameByCode(sbjmodel.SbjCode) + sbjmodel.VersionName;

			DownTaskDal ddla = new DownTaskDal();
			// The key is the same SbjCode + VersionCode string that DownloadUrl stores as
			// LessonID, so a task saved there is found here on the next redraw.
			dm = ddla.DeSeserTaskModel(sbjmodel.SbjCode + sbjmodel.VersionCode);
			if (dm != null && dm.HttpURL.Count > 0 )
			{
				lbupdatebtn.Visible = false;
				thmodel = CataThreadsModel.GetInstance(dm);

				// Handlers are only added while the worker is busy. A saved task whose worker is
				// idle leaves both the button and the progress strip hidden.
				if (thmodel.BGW != null && thmodel.BGW.IsBusy)
				{
					try
					{
						updateControler1.Visible = true;
						thmodel.BGW.ProgressChanged += new ProgressChangedEventHandler(dowloadbw_ProgressChanged);
						thmodel.OnFinish += new Action<string>(thmodel_OnFinish);
					}
					catch (Exception)
					{
					}
				}
			}
			else
			{
				updateControler1.Visible = false;

				// No saved task: an up-to-date version gets a fixed suffix on its title and no
				// button.
				if (!sbjmodel.NeedUpdate)
				{
					lbtitle.Text = DBLib.CommonUtil.GetSbjNameByCode(sbjmodel.SbjCode) + sbjmodel.VersionName + "----已是最新";
					lbupdatebtn.Visible = false;
					return;
				}
				else
				{
					lbupdatebtn.Visible = true;
				}
			}
		}

		private void dowloadbw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			updateControler1.Visible = false;
			InitView(this.model);
		}

		private void dowloadbw_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			// UserState depends on the percentage code: 0 and 1 carry a DownTaskModel (progress
			// versus UI refresh), and 99 carries an error message. Other values are ignored.
			if (e.ProgressPercentage == 0)
			{
				dm = (DownTaskModel)e.UserState;
				this.updateControler1.SetProgress(dm);
			}
			else if (e.ProgressPercentage == 1)
			{
				dm = (DownTaskModel)e.UserState;
				this.updateControler1.ShowUI(dm);
			}
			else if (e.ProgressPercentage == 99)
			{
				this.updateControler1.ShowError(e.UserState.ToString());
			}
		}

		void thmodel_OnFinish(string obj)
		{
			updateControler1.Visible = false;
			InitView(this.model);
		}

		private void lbupdatebtn_Click(object sender, EventArgs e)
		{
			Label lb = sender as Label;
			lb.Visible = false;

			DownloadUrl(lb);
		}

		private void DownloadUrl(Label lb)
		{
			if (!System.IO.Directory.Exists(Application.StartupPath + "\\sys\\" + model.SbjCode + model.VersionCode))
			{
				System.IO.Directory.CreateDirectory(Application.StartupPath + "\\sys\\" + model.SbjCode + model.VersionCode);
			}
			if (!System.IO.Directory.Exists(Application.StartupPath + "\\sys\\DownLoadTmp"))
			{
				System.IO.Directory.CreateDirectory(Application.StartupPath + "\\sys\\DownLoadTmp");
			}

			List<ServerUpdateModel> models = new List<ServerUpdateModel>();
			models = new ServerUpdateDal().GetFixedStuctureUpModel(model);

			if (models.Count > 0)
			{
				updateControler1.Visible = true;
				DownTaskModel dm = new DownTaskModel();
				dm.LessonID = model.SbjCode + model.VersionCode;
				// All three status fields start at "0" for a new task.
				dm.FileDownLoadStatus = dm.TorrentDownstatus = dm.InstallStatus = "0";
				dm.HttpURL = new List<string>();
				dm.HttpLocalFiles = new List<string>();
				dm.HttpSizes = new List<long>();

				for (int i = 0; i < models.Count; i++)
				{
					ServerUpdateModel item = models[i];
					string url = item.FinalTorrentUrl;
					dm.HttpURL.Add(url);
					dm.HttpSizes.Add(item.FinalfileSize);
					string file = PeldaRix.Common.UpdateUtil.GetTorrentFullNameByUrl(url);
					string lpath = PeldaRix.Common.UpdateUtil.GetTorrentDownDirByUrl(url);
					if (!System.IO.Directory.Exists(lpath))
					{
						System.IO.Directory.CreateDirectory(lpath);
					}
					dm.HttpLocalFiles.Add(file);
				}

				DownTaskDal dtdal = new DownTaskDal();
				// The task is saved before the worker is obtained, so a later InitView can resume
				// it.
				dtdal.SeserTaskModel(dm);

				thmodel = CataThreadsModel.GetInstance(dm);
				thmodel.BGW.ProgressChanged += new ProgressChangedEventHandler(dowloadbw_ProgressChanged);
				thmodel.OnFinish += new Action<string>(thmodel_OnFinish);
			}
			else
			{
				// An empty server list restores the hidden button so the user can retry.
				lb.Visible = true;
				BaseView.MessageBoxForm.Show("未能获取该版本数据信息，请检查网络连接是否正常，或者稍后再试！", DBLib.SbjUtil.Message_Caption, false);
			}
		}

	}
}
