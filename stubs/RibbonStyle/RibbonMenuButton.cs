// Stand-in for the third-party RibbonStyle button control.
using System.Windows.Forms;

namespace RibbonStyle
{
    public class RibbonMenuButton : Button
    {
    }
}
