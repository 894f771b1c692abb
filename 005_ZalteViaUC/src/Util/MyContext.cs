namespace ZalteVia.Util
{
    /// <summary>
    /// 课程列表的运行上下文
    /// </summary>
    public static class MyContext
    {
        /// <summary>
        /// 是否显示下载
        /// </summary>
        public static bool SupportDown = true;

        /// <summary>
        /// 课程类别（如 GT），下载文件在 sys\&lt;SoftType&gt; 下
        /// </summary>
        public static string SoftType;
    }
}
