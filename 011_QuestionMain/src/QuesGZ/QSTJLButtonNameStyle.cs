/*
 * Two button-name styles: ForSX with value 0 and ForLS with value 1.
 */
namespace QuestionMain.QuesGZ
{
    public enum QSTJLButtonNameStyle
    {
        ForSX = 0,
        ForLS = 1,
    }
}
