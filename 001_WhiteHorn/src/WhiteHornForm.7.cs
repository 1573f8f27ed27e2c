using System.Timers;
using System.Windows.Forms;
using System.Xml.XPath;
using vCommonTools;
using vXML;
using jalvoTec;
using Timers = System.Timers;
using WhiteHorn.Dialog.Konnex;
using WhiteHorn.Dialog.Physic;
using WhiteHorn.Dialog.Dimension;
using WhiteHorn.Dialog.Edit;
using WhiteHorn.Operations;
using WhiteHorn.Dialog.Operations.Lighting;
using WhiteHorn.Dialog.Operations.Play;
using WhiteHorn.Dialog.Operations.Time;
using WhiteHorn.Dialog.Operations.Visual;
using WhiteHorn.Dialog.UPGRADE;
using WhiteHorn.Dialog.User;
using WhiteHorn.Dialog.ImportExportFolders;
using CyneDex;
using CyneDex.Konnex;
using CyneDex.Operations;
using CyneDex.Operations.Lighting;
using CyneDex.Operations.Play;
using CyneDex.Operations.Time;
using CyneDex.Operations.Visual;
using WhiteHorn.Project;
using WhiteHorn.Project.Areas;

namespace WhiteHorn
{
    public partial class WhiteHornForm : Form
    {
        /// <summary>
        /// Shared by every instance of the form, so imported data outlives a form restart within
        /// the same process and must be cleared explicitly if a fresh import is wanted.
        /// </summary>
        public static ImportedData KNXImportedItems = new ImportedData();
    }
}
