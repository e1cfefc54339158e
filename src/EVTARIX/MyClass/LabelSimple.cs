using System.Windows.Forms;

namespace EVTARIX.MyClass
{
    public class LabelSimple : Label
    {
    }
}
