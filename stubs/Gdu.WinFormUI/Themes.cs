// Stands in for Gdu.WinFormUI (a WinForms skin library): the scroll bar themes.
namespace Gdu.WinFormUI
{
    public class GMScrollBarThemeBase
    {
        public GMScrollBarThemeBase()
        {
            BestUndirectLen = 15;
        }

        public int BestUndirectLen { get; set; }
    }

    public class ThemeScrollbarNoSideButtons : GMScrollBarThemeBase
    {
        public ThemeScrollbarNoSideButtons()
        {
            BestUndirectLen = 8;
        }
    }
}
