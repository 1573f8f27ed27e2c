/*
 * Imports component and scene data, either from the EVLANOR wizard or from a chosen file that is
 * read as a MELVETO XML description or, failing that, as an OPC file. Either path leaves its
 * results in importedComponentsData and importedScenesData and a bus name, which the import click
 * handler then passes to eve before rebuilding both toolboxes. The language part shows a combo box
 * and, after confirmation, writes the chosen language ID to a file. A flag keeps the combo's
 * change handler quiet while the button sets its selection.
 */
using System;
using System.IO;
using System.Windows.Forms;
using WhiteHorn.Data;
using WhiteHorn.Dialog;
using CyneDex.Konnex;
using static WhiteHorn.Data.ImportedData;


namespace WhiteHorn
{
    public partial class WhiteHornForm : Form
    {
        private void btnImport_Click(object sender, EventArgs e)
        {            
            ImportDialog d = new WhiteHorn.Dialog.ImportDialog();
            // Cancelling the mode dialog ends the import before any cursor or message change, so
            // there is nothing to undo.
            if(d.ShowDialog() == DialogResult.Cancel) { return; }

            string bus = "";

            if (d.GetImportationMode == ImportDialog.IMPORTATION_MODE.EVLANOR)
            {
                // The bus string picked here, or set by ParseDescriptionFile, goes with the data
                // to eve's AddNew calls.
                bus = "evlanor";
                WhiteHorn.Dialog.EvlanorWizard aw = new WhiteHorn.Dialog.EvlanorWizard(this.eve.ComponentsData);
                if (aw.ShowDialog() == DialogResult.OK)
                {
                    WhiteHorn.Dialog.Message.ShowNotModal(LANGUAGES.GetTranslation("1149") != null ? LANGUAGES.GetTranslation("1149") : "Importing data.\r\n\r\nBuilding components library...");
                    // DoEvents lets the non-modal message paint before the long library build that
                    // follows.
                    Application.DoEvents();
                    this.importedComponentsData = aw.GetComponentsData();
                    // The wizard yields components only, so scenes are cleared rather than left
                    // from an earlier import.
                    this.importedScenesData = null;
                }                
                else                
                    return;

                aw.Dispose(); aw = null;
            }
            else                                                          
            {
                if(this.dlgOpenFile.ShowDialog() == DialogResult.Cancel) { return; }

                this.Cursor = Cursors.WaitCursor;
                Application.DoEvents();

                // A false result covers a missing file as well as unrecognised content, and only
                // the parser's own paths show a message, so here the cursor is just restored.
                if (!this.ParseDescriptionFile(this.dlgOpenFile.FileName, out bus))
                {
                    this.Cursor = Cursors.Default;
                    Application.DoEvents();
                    return;
                }
                WhiteHorn.Dialog.Message.ShowNotModal(LANGUAGES.GetTranslation("1149") != null ? LANGUAGES.GetTranslation("1149") : "Importing data.\r\n\r\nBuilding components library...");
                Application.DoEvents();
            }

            d.Dispose(); d = null;
                        
            // When a toolbox holds items, its contents replace eve's data before the new data are
            // added, so eve works from what the toolbox shows.
            if (this.mainPanel1.GetComponentsToolbox() != null && this.mainPanel1.GetComponentsToolbox().Count > 0)
                this.eve.ComponentsData = this.mainPanel1.GetComponentsToolbox(null);

            if (this.mainPanel1.GetScenariesToolbox() != null && this.mainPanel1.GetScenariesToolbox().Count > 0)
                this.eve.SceneData = this.mainPanel1.GetScenariesToolbox(null);

            // Eve is aware that some new elements are added
            if(!this.eve.AddNewComponentsData(this.importedComponentsData, bus))
            {
                // Each failure path closes the non-modal progress message before the modal error
                // box, so the two are not open together.
                this.Cursor = Cursors.Default;

                WhiteHorn.Dialog.Message.CloseNotModal();   
                WhiteHorn.Dialog.Message.Show(LANGUAGES.GetTranslation("1170") != null ? LANGUAGES.GetTranslation("1170") : "Importing components data error!", Dialog.Message.MessageButtons.OK);
                return;
            }
            if(!this.eve.AddNewScenesData(this.importedScenesData, bus))
            {
                this.Cursor = Cursors.Default;

                WhiteHorn.Dialog.Message.CloseNotModal();
                WhiteHorn.Dialog.Message.Show(LANGUAGES.GetTranslation("1171") != null ? LANGUAGES.GetTranslation("1171") : "Importing scenarious data error!", Dialog.Message.MessageButtons.OK);
                return;
            }

            // Now refresh the UI
            if (this.mainPanel1.BuildComponentsToolbox(this.eve.ComponentsData, this.progressDialog) && this.mainPanel1.BuildScenariesToolbox(this.eve, this.progressDialog))
            {
                // Reached only when both toolboxes rebuild; if either build fails, no result
                // message is shown and only the cleanup below runs.
                this.Cursor = Cursors.Default;

                WhiteHorn.Dialog.Message.CloseNotModal();                
                WhiteHorn.Dialog.Message.Show(LANGUAGES.GetTranslation("1172") != null ? LANGUAGES.GetTranslation("1172") : "Importation completed!", Dialog.Message.MessageButtons.OK);

                this.mainPanel1.RestoreDefaultView();
            }

            // Runs after success too; the message was already closed there, and this also covers
            // the failed rebuild path.
            WhiteHorn.Dialog.Message.CloseNotModal();
            this.Cursor = Cursors.Default;
        }
        
        private bool ParseDescriptionFile(string file, out string bus)
        {
            // Set first so that every return path leaves the out parameter assigned.
            bus = "";
            //Check if file exists
            if (file == null || !File.Exists(file)) return false;

            //Otherwise read description file
            vXML.VXMLObjectDescriptor xmlLoader = new vXML.VXMLObjectDescriptor();
            if (xmlLoader.LoadDataFromFile(file))
            {
                    // A loaded XML file counts as MELVETO when it has at least one SystemManager
                    // or plant node; any other XML is rejected here instead of being tried as OPC.
                    if ((xmlLoader.GetXmlNodes("SystemManager") != null && xmlLoader.GetXmlNodes("SystemManager").Count > 0) ||
                        (xmlLoader.GetXmlNodes("plant") != null && xmlLoader.GetXmlNodes("plant").Count > 0))
                    { //It seems like a melveto configuration file               
                        // The constructor gets the current components and scenes as well as the
                        // loaded XML.
                        Melveto WhiteHornMelvetoAPIObj = new Melveto(xmlLoader, this.eve.ComponentsData, this.eve.SceneData);
                        this.importedComponentsData = WhiteHornMelvetoAPIObj.GetComponentsData();
                        this.importedScenesData = WhiteHornMelvetoAPIObj.GetScenariesData();
                        bus = "melveto";
                        WhiteHornMelvetoAPIObj = null; //gc
                    }
                    else
                    {
                        WhiteHorn.Dialog.Message.Show(LANGUAGES.GetTranslation("1173") != null ? LANGUAGES.GetTranslation("1173") : "'%s' is not a valid MELVETO configuration file!", WhiteHorn.Dialog.Message.MessageButtons.OK, Path.GetFileName(file));
                        return false;
                    }
            }
            else
            {
                // Only files that fail to load as XML reach this branch, and each such import
                // replaces the stored opc object.
                this.opc = new OPC(file);
                KNXImportedItems = this.opc.GetImportedData();
                if (KNXImportedItems == null)
                {
                    // A null result from GetImportedData is the only sign that the file is not
                    // usable as OPC.
                    WhiteHorn.Dialog.Message.Show(LANGUAGES.GetTranslation("1174") != null ? LANGUAGES.GetTranslation("1174") : "Unknown configuration file!");
                    return false;
                }
                else
                {
                    bus = "opc";
                    // OPC items are handed on through the delegate; no components or scenes
                    // come with them, so those of an earlier import are not added again.
                    this.importedComponentsData = null;
                    this.importedScenesData = null;
                    CyneDex.DelegateContainer.CallKNXItemsDelegate(KNXImportedItems);
                }
            }

            return true;
        }

        #region Language
        private void btnLanguage_Click(object sender, EventArgs e)
        {
            // Setting SelectedItem raises SelectedIndexChanged, and the flag stops that from
            // opening the confirmation prompt.
            this.disableLanguageSelectionComboEvent = true;
            this.cbLanguage.Visible = true;
            this.cbLanguage.SelectedItem = LANGUAGES.CURRENT.description;
            this.disableLanguageSelectionComboEvent = false;
        }

        private void cbLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Returns while the button is pre-selecting the current language, so only a user
            // choice reaches the prompt.
            if (this.disableLanguageSelectionComboEvent) return;

            if (WhiteHorn.Dialog.Message.Show(LANGUAGES.GetTranslation("1232") != null ? LANGUAGES.GetTranslation("1232") : "Set default language to %s?", WhiteHorn.Dialog.Message.MessageButtons.YesNo, this.cbLanguage.SelectedItem) == DialogResult.No)
            {
                // Declining hides the combo and leaves the stored default language as it is.
                this.cbLanguage.Visible = false;
                return;
            }

            try
            {
                // The language ID is written as plain text, so a language with ID 3 leaves the
                // file holding just "3". The language is looked up by the description string shown
                // in the combo.
                System.IO.File.WriteAllText(RES.WH_DEFAULT_LANGUAGE_FILE, "" + LANGUAGES.GetLanguage((string)this.cbLanguage.SelectedItem).ID);
            }
            catch
            {
                // Any exception from the lookup or the write ends up here, and the success notice
                // is skipped.
                WhiteHorn.Dialog.Message.Show(LANGUAGES.GetTranslation("1233") != null ? LANGUAGES.GetTranslation("1233") : "Can't change default language!", WhiteHorn.Dialog.Message.MessageButtons.OK);
                return;
            }

            REBOOT.VALUE = false;
            // The file is only written here, so the new language shows after the application is
            // started again.
            WhiteHorn.Dialog.Message.Show(LANGUAGES.GetTranslation("1234") != null ? LANGUAGES.GetTranslation("1234") : "To apply changes you must quit EVE MANAGER and restart it", WhiteHorn.Dialog.Message.MessageButtons.OK);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // The designer's components container is disposed only on an explicit dispose, not
            // during finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
