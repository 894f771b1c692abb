namespace QuestionMain.QuesView
{
    /// <summary>
    /// 横向题号条（与 HScrollUC 相同）
    /// </summary>
    public class HScrollList1 : HScrollUC
    {
    }
}
