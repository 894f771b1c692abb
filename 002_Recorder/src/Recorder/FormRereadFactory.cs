using BaseView;

namespace Recorder
{
    public class FormRereadFactory : IViewFactory
    {
        public V_View CreateView(string columnid)
        {
            V_View form = null;
            // Only Size1024 and Size1600 are handled; any other size mode returns null. Both
            // branches use the column id as both Catalogid and BlockID.
            if (F_Context.SizeMode==ESizeMode.Size1024)
            {
                form=new FormReread();
                (form as FormReread).Catalogid = columnid;
                (form as FormReread).BlockID = columnid;
            }
            else
                if (F_Context.SizeMode == ESizeMode.Size1600)
                {
                    form = new BigFormReread();
                    (form as BigFormReread).Catalogid = columnid;
                    (form as BigFormReread).BlockID = columnid;
                }

            return form;
        }
    }
}
