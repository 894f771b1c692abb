/*
 * Holds process-wide state in static fields shared by all views: the size mode, the main form, the
 * login flag and count, and the current lesson and version names. Each property only reads or
 * writes its field, so a value is whatever the last caller set. FormRoot stays null until startup
 * assigns it.
 */
using System;

namespace BaseView
{
    /// <summary>
    /// 程序运行上下文
    /// </summary>
    public static class F_Context
    {
        /// <summary>
        /// Defaults to the smaller layout. Program overrides it before any form is built, and
        /// FormMain reads it only in its constructor.
        /// </summary>
        private static ESizeMode sizeMode = ESizeMode.Size1024;

        /// <summary>
        /// 尺寸模式
        /// </summary>
        public static ESizeMode SizeMode
        {
            get { return sizeMode; }
            set { sizeMode = value; }
        }

        private static FormMain formRoot;

        /// <summary>
        /// 主窗体
        /// </summary>
        public static FormMain FormRoot
        {
            get { return formRoot; }
            set { formRoot = value; }
        }

        /// <summary>
        /// 当前时间
        /// </summary>
        public static DateTime TimeNow
        {
            // Read from the system clock on every access, not cached.
            get { return DateTime.Now; }
        }

        private static bool isLogin;

        /// <summary>
        /// 是否已登录
        /// </summary>
        public static bool IsLogin
        {
            get { return isLogin; }
            set { isLogin = value; }
        }

        private static int loginNum;

        /// <summary>
        /// 登录次数
        /// </summary>
        public static int LoginNum
        {
            get { return loginNum; }
            set { loginNum = value; }
        }

        private static string nowLessonid;

        /// <summary>
        /// 当前课程ID
        /// </summary>
        public static string NowLessonid
        {
            get { return nowLessonid; }
            set { nowLessonid = value; }
        }

        private static string nowLessonName;

        /// <summary>
        /// 当前课程名称
        /// </summary>
        public static string NowLessonName
        {
            get { return nowLessonName; }
            set { nowLessonName = value; }
        }

        private static string nowVersionName;

        /// <summary>
        /// 当前版本名称
        /// </summary>
        public static string NowVersionName
        {
            get { return nowVersionName; }
            set { nowVersionName = value; }
        }
    }
}
