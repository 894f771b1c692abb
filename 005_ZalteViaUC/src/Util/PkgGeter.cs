namespace ZalteVia.Util
{
    /// <summary>
    /// 取课程包中的文件：同 Package.PkgGeter（参数依次为资源ID、课程ID、文件名）
    /// </summary>
    public class PkgGeter : Package.PkgGeter
    {
    }
}
