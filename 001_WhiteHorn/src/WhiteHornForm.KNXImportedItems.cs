/*
 * Adds to the main form a single static ImportedData instance, created when the type initializes
 * and shared by every form instance.
 */
using System.Timers;
using System.Windows.Forms;
using System.Xml.XPath;
using vCommonTools;
using vXML;
using jalvoTec;
using Timers = System.Timers;
using CyneDex;
using CyneDex.Konnex;

namespace WhiteHorn
{
    public partial class WhiteHornForm : Form
    {
        public static ImportedData KNXImportedItems = new ImportedData();
    }
}
