// Stand-in for the maker's Garretor.Windows.Forms library: a plain UserControl as the themed base.
using System.Windows.Forms;

namespace Garretor.Windows.Forms
{
    public class ThemeUserControl : UserControl
    {
    }
}
