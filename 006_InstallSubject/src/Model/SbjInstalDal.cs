using System;

namespace InstallSubject.Model
{
    class SbjInstalDal
    {
        /// <summary>
        /// subject, bookedit and part are each "code,name" in the InstatlledSubject section. A
        /// missing key or a value with no comma gives an empty name, and fields after the second
        /// are ignored.
        /// </summary>
        public SbjInstallModel GetInstallModel(IniFiles ini)
        {
            SbjInstallModel model = new SbjInstallModel();
            model.Title = ini.IniReadvalue("InstatlledSubject", "title");
            model.Version = ini.IniReadvalue("InstatlledSubject", "version");
            string sbj = ini.IniReadvalue("InstatlledSubject", "subject") + ",";
            model.SbjCode = sbj.Split(',')[0];
            model.SbjName = sbj.Split(',')[1];
            string bookedt = ini.IniReadvalue("InstatlledSubject", "bookedit") + ",";
            model.EditCode = bookedt.Split(',')[0];
            model.EditName = bookedt.Split(',')[1];
            string part = ini.IniReadvalue("InstatlledSubject", "part") + ",";
            model.SectionCode = part.Split(',')[0];
            model.SectionName = part.Split(',')[1];
            return model;
        }
    }
}
