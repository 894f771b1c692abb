namespace MainForm
{
    /// <summary>
    /// 当前用户的设置，登录后填写；未登录时为空
    /// </summary>
    public class UserSettings
    {
        #region 字段

        private static UserSettings instance = new UserSettings();

        #endregion

        #region 属性

        public static UserSettings Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// 用户ID
        /// </summary>
        public int UserID { get; set; }

        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// 密码
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// 学段
        /// </summary>
        public string StudySection { get; set; }

        #endregion
    }
}
