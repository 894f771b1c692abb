using BaseView;
using System.Windows.Forms;
namespace Recorder
{
	public class FormFollowReadFactory : IViewFactory
	{
		public V_View CreateView(string columnid)
		{
			V_View v_View = null;
			if (BaseView.F_Context.SizeMode == ESizeMode.Size1024)
			{
				FormFollowRead FormFollowRead = new FormFollowRead
				{
					ColumnID = columnid
				};
				// Runs after ColumnID is set, so Init sees the given identifier.
				FormFollowRead.Init();
				v_View = FormFollowRead;
			}
			else if (BaseView.F_Context.SizeMode == ESizeMode.Size1600)
			{
				BigFormFollowRead BigFormFollowRead = new BigFormFollowRead
				{
					ColumnID = columnid
				};
				BigFormFollowRead.Init();
				v_View = BigFormFollowRead;
			}
			// Stays null when SizeMode is neither Size1024 nor Size1600.
			return v_View;
		}
	}
}
