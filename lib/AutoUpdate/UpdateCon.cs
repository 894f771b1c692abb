using System.Runtime.Serialization;

namespace AutoUpdate.ServiceReference1
{
    /// <summary>
    /// 版本服务 InsertVerInfo 的数据契约（升级工具的服务引用生成的类）。壳程序只经过 IService1 传递它，不用其成员。
    /// </summary>
    [DataContract]
    public class UpdateCon
    {
    }
}
