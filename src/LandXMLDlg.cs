/*
 * A Windows Forms dialog adding only two public string fields, initially null.
 */
using System.Windows.Forms;

namespace TOPak.Net.dll
{
    public class LandXMLDlg : Form
    {
        public string m_Province;
        public string m_Codici;
    }
}
