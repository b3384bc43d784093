/*
 * An empty Windows Forms dialog with no controls, fields or handlers.
 */
using System.Windows.Forms;

namespace TOPak.Net.dll
{
    public class ClisCordDlg : Form
    {
    }
}
