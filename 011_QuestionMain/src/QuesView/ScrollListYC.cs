namespace QuestionMain.QuesView
{
    /// <summary>
    /// 易错点的题号条（与 HScrollUC 相同）
    /// </summary>
    public class ScrollListYC : HScrollUC
    {
    }
}
