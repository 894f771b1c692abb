/*
 * Holds the data for one install package as read from its Config.ini by SbjInstalDal. Subject,
 * edition and section each come as a code and a name, alongside the title and the version. The
 * properties only store and return their fields, with no checks. INIPath is filled in by the
 * caller after reading, and FormVersionList passes its folder to the installer.
 */
using System;

namespace InstallSubject.Model
{
    class SbjInstallModel
    {
        private string sbjcode;
        /// <summary>
        /// 学科代码
        /// </summary>
        public string SbjCode
        {
            get { return sbjcode; }
            set { sbjcode = value; }
        }
        private string sbjname;
        /// <summary>
        /// 学科名称
        /// </summary>
        public string SbjName
        {
            get { return sbjname; }
            set { sbjname = value; }
        }
        /// <summary>
        /// An empty value makes FormVersionList show its red notice.
        /// </summary>
        private string editcode;
        /// <summary>
        /// 版本代码
        /// </summary>
        public string EditCode
        {
            get { return editcode; }
            set { editcode = value; }
        }
        private string editname;
        /// <summary>
        /// 版本名称
        /// </summary>
        public string EditName
        {
            get { return editname; }
            set { editname = value; }
        }
        private string sectioncode;
        /// <summary>
        /// 学段代码
        /// </summary>
        public string SectionCode
        {
            get { return sectioncode; }
            set { sectioncode = value; }
        }
        private string sectionname;
        /// <summary>
        /// 学段名称
        /// </summary>
        public string SectionName
        {
            get { return sectionname; }
            set { sectionname = value; }
        }
        /// <summary>
        /// Holds the raw "version" value from the ini file.
        /// </summary>
        private string version;

        public string Version
        {
            get { return version; }
            set { version = value; }
        }
        /// <summary>
        /// An empty title keeps the package out of the version list.
        /// </summary>
        private string title;
        /// <summary>
        /// 应用程序标题
        /// </summary>
        public string Title
        {
            get { return title; }
            set { title = value; }
        }
        /// <summary>
        /// The full path of the Config.ini this model was read from, set by the caller rather than
        /// by SbjInstalDal.
        /// </summary>
        public string INIPath;
    }
}
