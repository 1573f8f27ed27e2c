/*
 * Dialog that asks for a numeric address, reads matching item and field rows from the database and
 * turns each row into a component XML tree to import. The OK handler validates the address and
 * runs one main query. It adds per-row lookups for dropdown options and label tags, then passes
 * each row's values to BuildComponentData. Rows whose parameters already appear in the tree given
 * to the constructor are skipped. Accepted rows accumulate in compData, which the caller reads
 * through GetComponentsData after the dialog closes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Globalization;
using vCommonTools;
using jalvoTec;
using vXML;
using WhiteHorn.Data;

namespace WhiteHorn.Dialog
{
	public class EvlanorWizard : Form
	{
		/// <summary>
		/// Grows by one entry per accepted row and stays null until the first row is accepted.
		/// </summary>
		private ImportedData.IMPORTED_DATA[] compData;
		/// <summary>
		/// Existing component tree, searched as text to detect components that are already present.
		/// </summary>
		private VXMLObjectDescriptor currentCompTree;

		private System.ComponentModel.IContainer components;

		private TextBox tbAddress;
		private Label lblAddress;
        private vButton btnCancel;
        private vButton btnOk;
		private Label lblTitle;

		/// <summary>
		/// Each control's Tag holds a translation key, and the translated text replaces the
		/// designer text only when a translation exists.
		/// </summary>
		public EvlanorWizard(VXMLObjectDescriptor currCompTree)
		{
			InitializeComponent();

			if (LANGUAGES.GetTranslation((string) lblAddress.Tag) != null)
				lblAddress.Text = LANGUAGES.GetTranslation((string) lblAddress.Tag);
			if (LANGUAGES.GetTranslation((string) lblTitle.Tag) != null)
				lblTitle.Text = LANGUAGES.GetTranslation((string) lblTitle.Tag);
			if (LANGUAGES.GetTranslation((string) btnCancel.Tag) != null)
				btnCancel.Text = LANGUAGES.GetTranslation((string) btnCancel.Tag);
			if (LANGUAGES.GetTranslation((string) btnOk.Tag) != null)
				btnOk.Text = LANGUAGES.GetTranslation((string) btnOk.Tag);

			tbAddress.Focus();
			this.currentCompTree = currCompTree;
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

        private void btnOk_Click(object sender, EventArgs e)
		{
			string msg;
			// A blank address is rejected before any parsing, and the accepted range is passed to
			// the message.
			if (tbAddress == null || "".Equals(tbAddress.Text.Trim()))
			{
				msg = LANGUAGES.GetTranslation("1051") != null ? LANGUAGES.GetTranslation("1051") : "Invalid data value!\r\nAccepted values:\r\n%s";
				Message.Show(msg, Message.MessageButtons.OK, "0..249");
				msg = null;
				tbAddress.Focus();
				return;
			}
			int tmp;
			string sql;
			FirebirdDT dt;
			DataTable tb;
			try
			{
				// Non-numbers such as "abc" and out-of-range values such as 250 both end in the
				// catch below, so one message covers both cases.
				tmp = Convert.ToInt32(tbAddress.Text.Trim(), CultureInfo.InvariantCulture.NumberFormat);
				if (tmp < 0 || tmp > 249)
					throw new Exception();
			}
			catch (Exception)
			{
				sql = LANGUAGES.GetTranslation("1051") != null ? LANGUAGES.GetTranslation("1051") : "Invalid data value!\r\nAccepted values:\r\n%s";
				Message.Show(sql, Message.MessageButtons.OK, "0..249");
				sql = null;
				tbAddress.Focus();
				return;
			}

			// When Open fails no rows are added, but the connection object is still released and
			// the dialog still closes with OK.
			Cursor = Cursors.WaitCursor;
			dt = new FirebirdDT(DB_DEFINE.ConnectionString);
			if (dt.Open())
			{
			    sql = "select EVLANOR_CATEGORIES.DESCRIPTION AS CAT_DESCR,ITEMS_BUS.ITEM_ID,ITEMS_BUS.ITEM_NUM_ID,EVLANOR_FID.FID,EVLANOR_FID.DESCR,ITEMS.TEXTURE_ID,ITEMS.TEXTURE_INDEX,ITEMS.TEXTURE_SCALE_FACTOR,ITEMS_DESCRIPTION.DESCRIPTION ";
                sql = sql + " from EVLANOR_FID_CAT,EVLANOR_CATEGORIES,ITEMS_BUS,EVLANOR_JALROVEX_FID,ITEMS,ITEMS_DESCRIPTION,EVLANOR_FID ";
                sql = sql + " where EVLANOR_FID_CAT.CAT_ID=EVLANOR_CATEGORIES.CAT_ID and ITEMS_BUS.ITEM_ID=EVLANOR_FID_CAT.ITEM_ID and EVLANOR_FID.FID=EVLANOR_FID_CAT.FID and ";
				sql = sql + " ITEMS.ITEM_ID=EVLANOR_FID_CAT.ITEM_ID and ITEMS_DESCRIPTION.DESCRIPTION_ID=ITEMS.DESCRIPTION_ID and EVLANOR_JALROVEX_FID.ITEM_ID=EVLANOR_FID_CAT.ITEM_ID and ";
                sql = sql + " EVLANOR_JALROVEX_FID.FID=EVLANOR_FID_CAT.FID and EVLANOR_CATEGORIES.LANG_ID=" + LANGUAGES.CURRENT.ID  + " and ITEMS_DESCRIPTION.LANG_ID=" + LANGUAGES.CURRENT.ID + " and ";
				// Descriptions are filtered by the current language, and ordering by item then
				// field makes rows reach the loop grouped by item.
				sql = sql + " ITEMS_BUS.BUS_ID=9 order by ITEMS.ITEM_ID,EVLANOR_FID.FID";
				tb = dt.ExecuteReader(sql);
				if (tb != null && tb.Rows != null)
				{
                    foreach (DataRow dr in tb.Rows)
                    {
                        string dropdownvals = "";
                        string dropdowntexts = "";
						string labelInfo = null;
						// Dropdown rows need their option list from a second query on the same
						// connection.
						if (dr["ITEM_ID"].ToString().ToLower()=="dropdown")
						{
							sql = "select OPTION_VAL,DESCR from EVLANOR_DROPDOWN_OPTIONS where FID=" + dr["FID"].ToString() + " order by OPTION_VAL";
							DataTable dt1 = dt.ExecuteReader(sql);
							if (dt1!=null && dt1.Rows!=null)
							{
								foreach (DataRow r in dt1.Rows)
								{
									dropdownvals += (r["OPTION_VAL"] + ",");
									// For options 0 "Off" and 1 "On", this yields values "0,1"
									// after trimming and texts
									// "<str0>Off</str0><chk0>1</chk0><str1>On</str1><chk1>1</chk1>".
									dropdowntexts += "<str" + r["OPTION_VAL"] + ">" + r["DESCR"] + "</str" + r["OPTION_VAL"] + ">"
											+ "<chk" + r["OPTION_VAL"] + ">1</chk" + r["OPTION_VAL"] + ">";
								}
								// Drops the trailing comma; with no options the string stays
								// empty.
								if (dropdownvals!="")
								{
									dropdownvals = dropdownvals.Substring(0, dropdownvals.Length - 1);
								}
							}
							if (dt1 != null)
							{ 
								dt1.Dispose(); dt1 = null; 
							}
						}
						if (dr["ITEM_ID"].ToString().ToLower() == "labelinfo")
						{
							sql = "select WH_TAG from EVLANOR_WH_LABELINFO where FID=" + dr["FID"].ToString() + " and LANG_ID=" + LANGUAGES.CURRENT.ID;
							DataTable dt1 = dt.ExecuteReader(sql);
							if (dt1 != null && dt1.Rows != null)
							{
								foreach (DataRow r in dt1.Rows)
								{
									// If several rows match, the last one wins.
									labelInfo = r["WH_TAG"].ToString();
								}							
							}
							if (dt1 != null )
							{
								dt1.Dispose();dt1=null;
							}
						}
                        // The scale text may use a comma decimal, so it is normalised before
                        // parsing: "0,5" becomes 0.5, and times 100 gives "50".
                        VXMLObjectDescriptor compTree = BuildComponentData(currentCompTree, dr["ITEM_ID"].ToString(), dr["ITEM_NUM_ID"].ToString(), dr["FID"].ToString()+" "+dr["DESCR"].ToString(), tbAddress.Text, dr["FID"].ToString(), dropdownvals, dropdowntexts, dr["TEXTURE_ID"].ToString(), dr["TEXTURE_INDEX"].ToString(), (Convert.ToSingle(dr["TEXTURE_SCALE_FACTOR"].ToString().Replace(',','.'), CultureInfo.InvariantCulture.NumberFormat)*100.0f).ToString(),labelInfo);
                        // A null result means the row duplicates an existing component or the id
                        // limit was exceeded, so the row is skipped.
                        if (compTree != null)
                        {
                            if (compData == null)
                                compData = new ImportedData.IMPORTED_DATA[1];
                            else
                                Array.Resize(ref compData, compData.Length + 1);

							// For address "12" and category "Lights", the name is "12_Lights", and
							// the extra data joins address, field id and item id with "|".
							string newName = tbAddress.Text + "_" + dr["CAT_DESCR"].ToString();
							string extraData = tbAddress.Text+"|"+dr["FID"].ToString()+"|"+dr["ITEM_ID"].ToString();
							ImportedData.IMPORTED_DATA d = new ImportedData.IMPORTED_DATA(extraData, compTree, "evlanor", newName);
							compData[compData.Length - 1] = d;
                        }
                    }
					tb.Clear(); tb.Dispose(); tb = null;
				}
			}
			if (dt != null)
			{
				dt.Close();
				dt.Dispose(true);
				dt = null;
			}
			// OK is reported even when no component was built, so callers must handle a null
			// array.
			DialogResult = DialogResult.OK;
			// Enabling cancel lets the FormClosing handler allow the Close below.
			btnCancel.Enabled = true;
			Cursor = Cursors.Default;
			Close();
		}

        /// <summary>
        /// Builds a component element that wraps a tech node and a ui node. It returns null when
        /// its parameters already occur in the current tree or when the server id counter exceeds
        /// its limit.
        /// </summary>
        private VXMLObjectDescriptor BuildComponentData(VXMLObjectDescriptor currentCompTree, string type, string typeID, string name, string address, string fid, string dropdownVals, string dropdownTexts,
            string textureID, string textureIndex, string textureScale,string whValue)
        {
			VXMLObjectDescriptor comp = new VXMLObjectDescriptor("tech");
			comp.SetTagValue("history", "0");
			comp.SetTagValue("dirty", "0");
			comp.SetTagValue("memo", "0");
			comp.SetTagValue("gateway", "1");
			comp.SetTagValue("bus", "Evlanor");

			VXMLObjectDescriptor param = new VXMLObjectDescriptor("param");
			VXMLObjectDescriptor customData = new VXMLObjectDescriptor("evlanor", "pid", "0");
			customData.AddTag("obj", "");
			customData.SetTagAttribute("obj", "adr", address);
			customData.SetTagAttribute("obj", "fid", fid);
			param.AddNode(customData.GetXmlData());

			VXMLObjectDescriptor selData;
			if (whValue != null && whValue.Trim() != "")
			{
				selData = new VXMLObjectDescriptor();
				if(selData.LoadDataFromString("wh",whValue))
					param.AddNode(selData.GetXmlData());
				selData = null;
			}
							   
			// First duplicate test: the param node holds address and field id, so the same pair
			// already in the tree matches as text.
			if (currentCompTree != null && param != null && currentCompTree.ToString().IndexOf(param.ToString()) != -1)
				return null;

			comp.AddNode(param.GetXmlData());

			// This is checked before the counter is incremented below, so a row rejected here
			// consumes no id.
			if (WhiteHorn.UNIQUE_SERVER_ID.VALUE > CyneDex.Component.MAX_SID_VALUE)
				return null;

			// Dropdown components store the comma list as the obj value, and they store a wh node
			// with option texts and a ronly flag inside param.
			if (type == "dropdown")
			{
				string tempDD = customData.GetXmlNodes("obj")[0].InnerXml;
				comp.SetTagValue("obj", dropdownVals, true);
				if (dropdownTexts != null)
				{
					VXMLObjectDescriptor dtemp = new VXMLObjectDescriptor();
					// If the texts fail to load, an empty wh node is used so the ronly flag is
					// still added.
					if (!dtemp.LoadDataFromString("wh", dropdownTexts))
						dtemp = new VXMLObjectDescriptor("wh");
					dtemp.AddTag("ronly", "0");
					comp.AddNodeTo(dtemp.GetXmlData(), "param");
					dtemp = null;
				}
			}

			// Second duplicate test on the full param value, which for dropdowns now also includes
			// the option texts.
			if (currentCompTree != null && comp.GetTagValue("param") != null && currentCompTree.ToString().IndexOf(comp.GetTagValue("param")) != -1)
				return null;

			comp.SetTagValue("name",name, true);
			// Post-increment gives this component the current value and advances the shared
			// counter for the next one.
			comp.SetTagValue("sid",(UNIQUE_SERVER_ID.VALUE++).ToString());
			comp.SetTagValue("type",type);
			comp.SetTagValue("class","Evlanor_TechData_" + type);
			comp.SetTagValue("id",typeID);

			VXMLObjectDescriptor uiData = new VXMLObjectDescriptor("ui");
			VXMLObjectDescriptor texture = new VXMLObjectDescriptor("texture");
			texture.AddTag("id",textureID);
			texture.AddTag("index",textureIndex);
			texture.AddTag("scale",textureScale);
			texture.AddTag("color","-1");
			uiData.AddTag("name",name,true);

			uiData.AddNode(texture.GetXmlData());

			// Wraps the tech and ui nodes in a version 2.0 component marked usable.
			VXMLObjectDescriptor comPreview = new VXMLObjectDescriptor("component", "ver", "2.0");
			comPreview.SetTagValue("usable","1");
			comPreview.AddNode(comp.GetXmlData());
			comPreview.AddNode(uiData.GetXmlData());

			return comPreview;
        }

        /// <summary>
        /// Returns null when no row was accepted.
        /// </summary>
        public ImportedData.IMPORTED_DATA[] GetComponentsData()
        {
            return compData;
        }

        /// <summary>
        /// Enter in the address box acts as the OK button, and marking it handled stops further
        /// processing of the key.
        /// </summary>
        private void tbName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar.Equals('\r'))
            {
                e.Handled = true;
                btnOk_Click(this, null);
            }
        }

        /// <summary>
        /// Closing is refused while the cancel button is disabled; otherwise the form is hidden at
        /// once by setting opacity to zero.
        /// </summary>
        private void EvlanorWizard_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!btnCancel.Enabled)
            {
                e.Cancel = true;
            }
            else
                this.Opacity = 0D;
        }

        /// <summary>
        /// The background image is released whether or not disposing is true, and the designer
        /// components only when it is.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (this.BackgroundImage != null)
            {
                this.BackgroundImage.Dispose();
                this.BackgroundImage = null;
            }
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

		/// <summary>
		/// Designer layout; the Tag values set here are the translation keys the constructor looks
		/// up.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EvlanorWizard));
			this.tbAddress = new System.Windows.Forms.TextBox();
			this.lblAddress = new System.Windows.Forms.Label();
			this.btnCancel = new vCommonTools.vButton();
			this.btnOk = new vCommonTools.vButton();
			this.lblTitle = new System.Windows.Forms.Label();
			this.SuspendLayout();
			this.tbAddress.BackColor = System.Drawing.Color.FromArgb(229, 230, 232);
			this.tbAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tbAddress.Location = new System.Drawing.Point(111, 46);
			this.tbAddress.Name = "tbAddress";
			this.tbAddress.Size = new System.Drawing.Size(207, 20);
			this.tbAddress.TabIndex = 0;
			this.tbAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbName_KeyPress);
			this.lblAddress.AutoSize = true;
			this.lblAddress.BackColor = System.Drawing.Color.Transparent;
			this.lblAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblAddress.Location = new System.Drawing.Point(12, 49);
			this.lblAddress.Name = "lblAddress";
			this.lblAddress.Size = new System.Drawing.Size(45, 13);
			this.lblAddress.TabIndex = 1;
			this.lblAddress.Tag = "153";
			this.lblAddress.Text = "Address";
			this.btnCancel.BackColor = System.Drawing.Color.White;
			this.btnCancel.BodyCap = (System.Drawing.Bitmap)resources.GetObject("btnCancel.BodyCap");
			this.btnCancel.BodyLeftCap = (System.Drawing.Bitmap)resources.GetObject("btnCancel.BodyLeftCap");
			this.btnCancel.BodyRightCap = (System.Drawing.Bitmap)resources.GetObject("btnCancel.BodyRightCap");
			this.btnCancel.ClickColor = System.Drawing.Color.LightSteelBlue;
			this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnCancel.Icon = null;
			this.btnCancel.IconAlign = vCommonTools.vButton.ICON_ALIGN.ALIGN_LEFT;
			this.btnCancel.IconPadding = new System.Drawing.Size(0, 0);
			this.btnCancel.Location = new System.Drawing.Point(162, 84);
			this.btnCancel.MouseDownColor = System.Drawing.Color.LightSteelBlue;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.PreserveClickedStatus = false;
			this.btnCancel.RolloverColor = System.Drawing.Color.LightSteelBlue;
			this.btnCancel.Size = new System.Drawing.Size(75, 24);
			this.btnCancel.TabIndex = 10;
			this.btnCancel.Tag = "9";
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextAlign = vCommonTools.vButton.TEXT_ALIGN.ALIGN_CENTER;
			this.btnCancel.Tooltip = null;
			this.btnCancel.TooltipBackColor = System.Drawing.SystemColors.Info;
			this.btnCancel.TooltipForeColor = System.Drawing.SystemColors.InfoText;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			this.btnOk.BackColor = System.Drawing.Color.White;
			this.btnOk.BodyCap = (System.Drawing.Bitmap)resources.GetObject("btnOk.BodyCap");
			this.btnOk.BodyLeftCap = (System.Drawing.Bitmap)resources.GetObject("btnOk.BodyLeftCap");
			this.btnOk.BodyRightCap = (System.Drawing.Bitmap)resources.GetObject("btnOk.BodyRightCap");
			this.btnOk.ClickColor = System.Drawing.Color.LightSteelBlue;
			this.btnOk.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnOk.Icon = null;
			this.btnOk.IconAlign = vCommonTools.vButton.ICON_ALIGN.ALIGN_LEFT;
			this.btnOk.IconPadding = new System.Drawing.Size(0, 0);
			this.btnOk.Location = new System.Drawing.Point(243, 84);
			this.btnOk.MouseDownColor = System.Drawing.Color.LightSteelBlue;
			this.btnOk.Name = "btnOk";
			this.btnOk.PreserveClickedStatus = false;
			this.btnOk.RolloverColor = System.Drawing.Color.LightSteelBlue;
			this.btnOk.Size = new System.Drawing.Size(75, 24);
			this.btnOk.TabIndex = 12;
			this.btnOk.Tag = "8";
			this.btnOk.Text = "Ok";
			this.btnOk.TextAlign = vCommonTools.vButton.TEXT_ALIGN.ALIGN_CENTER;
			this.btnOk.Tooltip = null;
			this.btnOk.TooltipBackColor = System.Drawing.SystemColors.Info;
			this.btnOk.TooltipForeColor = System.Drawing.SystemColors.InfoText;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			this.lblTitle.AutoSize = true;
			this.lblTitle.BackColor = System.Drawing.Color.Transparent;
			this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTitle.Location = new System.Drawing.Point(12, 1);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Padding = new System.Windows.Forms.Padding(0, 12, 9, 0);
			this.lblTitle.Size = new System.Drawing.Size(103, 25);
			this.lblTitle.TabIndex = 13;
			this.lblTitle.Tag = "";
			this.lblTitle.Text = "Evlanor wizard";
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(202, 204, 208);
			this.BackgroundImage = (System.Drawing.Image)resources.GetObject("$this.BackgroundImage");
			this.ClientSize = new System.Drawing.Size(330, 120);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.lblAddress);
			this.Controls.Add(this.tbAddress);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			this.Name = "EvlanorWizard";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "New project";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EvlanorWizard_FormClosing);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
