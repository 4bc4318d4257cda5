using System.Windows.Forms;
using System.Media;

namespace SinkMyShips
{
    partial class frmStart
    {
    }
}
