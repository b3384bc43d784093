/*
 * Loads as a ZWCAD extension, prints a message when loaded and adds two commands: a test message
 * and CPAK_LandXML. CPAK_LandXML checks that the TOPak module is enabled, searches for two support
 * files through the host and opens a dialog with their paths.
 */
using System.Windows.Forms;

using ZwSoft.ZwCAD.Runtime;

using ZwSoft.ZwCAD;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;

using CADPak;

using TOPak.Net.dll;



using Application = ZwSoft.ZwCAD.ApplicationServices.Application;

namespace ZWStart
{
    public class ZWStart : IExtensionApplication
    {
        public static class Globals
        {
            public static ClisCordDlg clisCordDlg = new ClisCordDlg();
            public static LandXMLDlg LandXMLDlg = new LandXMLDlg();
        }

        /// <summary>
        /// Reads the active document on each access, so messages go to whichever drawing is
        /// current.
        /// </summary>
        private Editor ed
        {
            get
            {
                return Application.DocumentManager.MdiActiveDocument.Editor;
            }
        }

        public void Initialize()
        {
            ed.WriteMessage("Modulo aggiuntivo TOPak (ZW), caricato!\n");
        }

        public void Terminate()
        {

        }

        [CommandMethod("HW")]
        public void HW()
        {
            ed.WriteMessage("Hallo ZRX Net 2019/2021 Module!\n");
        }

        [CommandMethod("CPAK_LandXML")]
        public void CPAK_LandXML()
        {
            if (!Util.Abilita("TOPak"))
            {
                ed.WriteMessage("Modulo 'TOPak' Non abilitato (ZW).!\n");
                return;
            }

            Database db = Application.DocumentManager.MdiActiveDocument.Database;
            string name = "provinceOA.csv";
            string path = null;
            // If the search throws, path stays null, so m_Province may be null.
            try { path = HostApplicationServices.Current.FindFile(name, db, FindFileHint.Default); } catch { }

            LandXMLDlg frm = new LandXMLDlg()
            {
                m_Province = path
            };

            name = "CODICI1.TXT";
            // Resetting to null on failure keeps the province path from being passed on as the
            // codes path.
            try { path = HostApplicationServices.Current.FindFile(name, db, FindFileHint.Default); } catch { path = null; }
            frm.m_Codici = path ?? string.Empty;

            // The using block disposes the form once the modal dialog closes.
            using (frm) frm.ShowDialog();
        }
    }
}
