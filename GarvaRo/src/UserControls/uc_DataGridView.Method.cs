using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace GarvaRo.UserControls
{
    public partial class uc_DataGridView : System.Windows.Forms.DataGridView
    {
    }
}
