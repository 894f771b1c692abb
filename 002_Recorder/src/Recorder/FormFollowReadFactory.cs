/*
 * Creates the follow-read view for a column and picks the regular or large form from the shared
 * SizeMode setting. Init is called only after ColumnID has been assigned.
 */
using BaseView;
using System.Windows.Forms;
namespace Recorder
{
	public class FormFollowReadFactory : IViewFactory
	{
		public V_View CreateView(string columnid)
		{
			V_View result = null;
			if (BaseView.F_Context.SizeMode == ESizeMode.Size1024)
			{
				FormFollowRead view = new FormFollowRead
				{
					ColumnID = columnid
				};
				view.Init();
				result = view;
			}
			else if (BaseView.F_Context.SizeMode == ESizeMode.Size1600)
			{
				// This branch repeats the Size1024 steps with the larger form class.
				BigFormFollowRead bigView = new BigFormFollowRead
				{
					ColumnID = columnid
				};
				bigView.Init();
				result = bigView;
			}
			// Stays null when SizeMode is neither Size1024 nor Size1600.
			return result;
		}
	}
}
