namespace ChromeUC.UC
{
    /// <summary>
    /// 注册给栏目页面脚本的对象（boundObj）。页面调用的方法不在代码中，这里没有成员。
    /// </summary>
    public class LibBoundObject
    {
    }
}
