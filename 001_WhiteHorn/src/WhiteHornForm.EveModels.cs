/*
 * Checks a project's address usage against the limits of the selected EVE model string.
 * TestEveModel is the entry point: it rejects a null or blank name, sends any name containing
 * RES.ECU_MS to TestMultiStandardModel, and sends every other name to TestStandardModel. Both
 * checkers compare the trimmed name with RES constants and sum the per-group counts held in the
 * Hashtable, whose keys are group names and whose values are counts. They then test those sums and
 * the KNX address count against fixed per-model ceilings. Each returns true when usage fits; on
 * refusal it writes a translated or fallback text into globalErrorMessage and returns false, and a
 * true result leaves that field untouched.
 */
#region Using directives
using System;
using System.Resources;
using System.Collections;

using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;



#endregion
namespace WhiteHorn
{
	public partial class WhiteHornForm : System.Windows.Forms.Form
	{
         /// <summary>
        /// Method that does custom checking of imported multistandard EVE model strings
        /// </summary>
        /// <param name="eveModel">eveModel name</param>
        /// <param name="knxAddrsNum">number of KNX addresses</param>
        /// <param name="grpAddrsNum">number of group addresses</param>
        private bool TestMultiStandardModel(string eveModel, int knxAddrsNum, Hashtable grpAddrsNum)
        {
            // The total starts from the KNX count, so in multistandard models KNX and group
            // addresses share one ceiling. Unlike TestStandardModel, no key is excluded here:
            // "ghost", "datagram", "video" and "vivaldi" counts are all added to the total.
            int numAddrs = knxAddrsNum;
            foreach (int num in grpAddrsNum.Values)
            {
                try
                {
                    numAddrs = numAddrs + Convert.ToInt32(num);
                }
                catch { }
            }

            // Each branch compares the trimmed name exactly, and the ceiling appears both in the
            // test and as the %s2 text. Example: 40 KNX addresses plus group values 30 and 5 give
            // 75, which exceeds 50 for RES.ECU_MSQ50, so the message reports 75 used and 50
            // allowed.
            if (eveModel.Trim() == RES.ECU_MSQ50)
            {
                // The ceiling is inclusive: a total of exactly 50 passes and 51 fails.
                if (numAddrs > 50)
                {
                    // The translation is looked up again when the first lookup is not null. A null
                    // lookup falls back to the built-in English template, whose %s1, %s2 and %s3
                    // placeholders are filled below.
                    this.globalErrorMessage = LANGUAGES.GetTranslation("1237") != null ? LANGUAGES.GetTranslation("1237") : "You are using %s1 group addresses!\r\nYour EVE model permit you to use up to %s2 group addresses!\r\nRemove exceeding %s3 components from user interface.";
                    // Concatenating with an empty string turns the int total into its decimal text
                    // for %s1.
                    this.globalErrorMessage = this.globalErrorMessage.Replace("%s1", numAddrs + "");
                    this.globalErrorMessage = this.globalErrorMessage.Replace("%s2", "50");
                    // Multistandard models count all components together, so the component
                    // placeholder is blanked instead of naming one family.
                    this.globalErrorMessage = this.globalErrorMessage.Replace("%s3", "");
                    return false;
                }
                else return true;
            }

            else if (eveModel.Trim() == RES.ECU_MS150)
            {
                if (numAddrs > 150)
                {
                    this.globalErrorMessage = LANGUAGES.GetTranslation("1237") != null ? LANGUAGES.GetTranslation("1237") : "You are using %s1 group addresses!\r\nYour EVE model permit you to use up to %s2 group addresses!\r\nRemove exceeding %s3 components from user interface.";
                    this.globalErrorMessage = this.globalErrorMessage.Replace("%s1", numAddrs + "");
                    this.globalErrorMessage = this.globalErrorMessage.Replace("%s2", "150");
                    this.globalErrorMessage = this.globalErrorMessage.Replace("%s3", "");
                    return false;
                }
                else return true;
            }
            else if (eveModel.Trim() == RES.ECU_MS250)
            {
                if (numAddrs > 250)
                {
                    this.globalErrorMessage = LANGUAGES.GetTranslation("1237") != null ? LANGUAGES.GetTranslation("1237") : "You are using %s1 group addresses!\r\nYour EVE model permit you to use up to %s2 group addresses!\r\nRemove exceeding %s3 components from user interface.";
                    this.globalErrorMessage = this.globalErrorMessage.Replace("%s1",numAddrs + "");
                    this.globalErrorMessage = this.globalErrorMessage.Replace("%s2", "250");
                    this.globalErrorMessage = this.globalErrorMessage.Replace("%s3", "");
                    return false;
                }
                else return true;
            }
            else if (eveModel.Trim() == RES.ECU_MS500)
            {
                if (numAddrs > 500)
                {
                    this.globalErrorMessage = LANGUAGES.GetTranslation("1237") != null ? LANGUAGES.GetTranslation("1237") : "You are using %s1 group addresses!\r\nYour EVE model permit you to use up to %s2 group addresses!\r\nRemove exceeding %s3 components from user interface.";
                    this.globalErrorMessage = this.globalErrorMessage.Replace("%s1", numAddrs + "");
                    this.globalErrorMessage = this.globalErrorMessage.Replace("%s2", "500");
                    this.globalErrorMessage = this.globalErrorMessage.Replace("%s3", "");
                    return false;
                }
                else return true;
            }
            else if (eveModel.Trim() == RES.ECU_MS1000)
            {
                if (numAddrs > 1000)
                {
                    this.globalErrorMessage = LANGUAGES.GetTranslation("1237") != null ? LANGUAGES.GetTranslation("1237") : "You are using %s1 group addresses!\r\nYour EVE model permit you to use up to %s2 group addresses!\r\nRemove exceeding %s3 components from user interface.";
                    this.globalErrorMessage = this.globalErrorMessage.Replace("%s1", numAddrs + "");
                    this.globalErrorMessage = this.globalErrorMessage.Replace("%s2", "1000");
                    this.globalErrorMessage = this.globalErrorMessage.Replace("%s3", "");
                    return false;
                }
                else return true;
            }
            else if (eveModel.Trim() == RES.ECU_MS2000 || eveModel.Trim() == RES.ECU_MS)
            {
                // The bare RES.ECU_MS name shares the 2000 ceiling with RES.ECU_MS2000, so both
                // names accept totals up to and including 2000.
                if (numAddrs > 2000)
                {
                    this.globalErrorMessage = LANGUAGES.GetTranslation("1237") != null ? LANGUAGES.GetTranslation("1237") : "You are using %s1 group addresses!\r\nYour EVE model permit you to use up to %s2 group addresses!\r\nRemove exceeding %s3 components from user interface.";
                    this.globalErrorMessage = this.globalErrorMessage.Replace("%s1", numAddrs + "");
                    this.globalErrorMessage = this.globalErrorMessage.Replace("%s2", "2000");
                    this.globalErrorMessage = this.globalErrorMessage.Replace("%s3", "");
                    return false;
                }
                else return true;
            }
            else if (eveModel.Trim() == RES.ECU_MS3000)
            {
                // This is the highest multistandard tier, with 3000 addresses; as in the other
                // tiers, KNX and every group count are summed.
                if (numAddrs > 3000)
                {
                    this.globalErrorMessage = LANGUAGES.GetTranslation("1237") != null ? LANGUAGES.GetTranslation("1237") : "You are using %s1 group addresses!\r\nYour EVE model permit you to use up to %s2 group addresses!\r\nRemove exceeding %s3 components from user interface.";
                    this.globalErrorMessage = this.globalErrorMessage.Replace("%s1", numAddrs + "");
                    this.globalErrorMessage = this.globalErrorMessage.Replace("%s2", "3000");
                    this.globalErrorMessage = this.globalErrorMessage.Replace("%s3", "");
                    return false;
                }
                else return true;
            }
            else
            {
                // This branch handles a name that passed the RES.ECU_MS substring test in
                // TestEveModel but equals none of the exact names above. It is reported as unknown
                // and never falls back to TestStandardModel.
                this.globalErrorMessage = LANGUAGES.GetTranslation("1236") != null ? LANGUAGES.GetTranslation("1236") : "Unknown EVE model!";
                return false;
            }
        }
        /// <summary>
        /// Handles single-standard models. A suffix in the model name selects the family: KNX, then
        /// the ECU_MELVETO_SUFFIX family, then the ECU_OPEN_WEB_NET_SUFFIX family. After that come
        /// exact-name models. Because the suffixes are tested in this order, a name that contains
        /// more than one suffix takes the first branch that matches.
        /// </summary>
        private bool TestStandardModel(string eveModel, int knxAddrsNum, Hashtable grpAddrsNum)
        {
            // This count of non-KNX group addresses is used by the KNX branch, the RES.ECU_MB
            // branch and the RES.ECU_CM_AU branch. Keys are lowered before comparison, so "Ghost"
            // and "ghost" are both excluded. Example: {"Ghost":4, "other":3} gives 3.
            int numGrpAddrs = 0;
            foreach (string key in grpAddrsNum.Keys)
            {
                try
                {
                    if (key.ToLower() != "ghost" && key.ToLower() != "datagram" && key.ToLower() != "video" && key.ToLower() != "vivaldi")
                    {
                        // If Convert.ToInt32 throws for a value, the empty catch swallows it and
                        // the entry adds nothing, so such an entry counts as 0.
                        numGrpAddrs = numGrpAddrs + Convert.ToInt32(grpAddrsNum[key]);
                    }
                }
                catch
                {
                }
            }

            // This is a substring test, so any trimmed name containing the KNX suffix enters this
            // branch. That happens even when the name also contains another family's suffix.
            if (eveModel.Trim().IndexOf(RES.ECU_KNX_SUFFIX) != -1) //KNX standard modules
            {
                // KNX models allow no counted group addresses at all. A single non-excluded entry
                // with count 1 is enough to fail, and this check runs before any KNX ceiling is
                // examined.
                if (numGrpAddrs > 0)
                {
                    this.globalErrorMessage = LANGUAGES.GetTranslation("1265") != null ? LANGUAGES.GetTranslation("1265") : "Your EVE model cannot permit you to use non Konnex components!\r\nRemove this non Konnex components from user interface.";
                    return false;
                }
                // The KNX ceilings are chosen by exact name: RES.ECU_K1 allows 150, RES.ECU_K2
                // 500, and RES.ECU_K3 or the bare suffix 1000. Example: K2 with 501 KNX addresses
                // fails with 501 and 500 in the message.
                if (eveModel.Trim() == RES.ECU_K1)
                {
                    if (knxAddrsNum > 150)
                    {
                        this.globalErrorMessage = LANGUAGES.GetTranslation("1120") != null ? LANGUAGES.GetTranslation("1120") : "You are using %s1 Konnex addresses!\r\nYour EVE model permit you to use up to %s2 Konnex addresses!\r\nRemove exceeding Konnex components from user interface.";
                        // %s1 receives the KNX count and %s2 the ceiling as text. The KNX template
                        // has no %s3, so nothing else is replaced.
                        this.globalErrorMessage = this.globalErrorMessage.Replace("%s1", knxAddrsNum + "");
                        this.globalErrorMessage = this.globalErrorMessage.Replace("%s2", "150");
                        return false;
                    }
                    else return true;
                }
                else if (eveModel.Trim() == RES.ECU_K2)
                {
                    if (knxAddrsNum > 500)
                    {
                        this.globalErrorMessage = LANGUAGES.GetTranslation("1120") != null ? LANGUAGES.GetTranslation("1120") : "You are using %s1 Konnex addresses!\r\nYour EVE model permit you to use up to %s2 Konnex addresses!\r\nRemove exceeding Konnex components from user interface.";
                        this.globalErrorMessage = this.globalErrorMessage.Replace("%s1", knxAddrsNum + "");
                        this.globalErrorMessage = this.globalErrorMessage.Replace("%s2", "500");
                        return false;
                    }
                    else return true;
                }
                else if (eveModel.Trim() == RES.ECU_K3 || eveModel.Trim() == RES.ECU_KNX_SUFFIX)
                {
                    if (knxAddrsNum > 1000)
                    {
                        this.globalErrorMessage = LANGUAGES.GetTranslation("1120") != null ? LANGUAGES.GetTranslation("1120") : "You are using %s1 Konnex addresses!\r\nYour EVE model permit you to use up to %s2 Konnex addresses!\r\nRemove exceeding Konnex components from user interface.";
                        this.globalErrorMessage = this.globalErrorMessage.Replace("%s1", knxAddrsNum + "");
                        this.globalErrorMessage = this.globalErrorMessage.Replace("%s2", "1000");
                        return false;
                    }
                    else return true;
                }
                else
                {
                    // This branch handles a name that contains the KNX suffix but matches no
                    // listed KNX model name.
                    this.globalErrorMessage = LANGUAGES.GetTranslation("1236") != null ? LANGUAGES.GetTranslation("1236") : "Unknown EVE model!";
                    return false;
                }
            }
            else if (eveModel.Trim().IndexOf(RES.ECU_MELVETO_SUFFIX) != -1) //MELVETO standard modules
            {
                // This recount excludes the family's own "melveto" key. Any other non-excluded entry
                // makes the model fail.
                int numGrpAddrsMelveto = 0;
                foreach (string key in grpAddrsNum.Keys)
                {
                    try
                    {
                        if (key.ToLower() != "melveto" && key.ToLower() != "ghost" && key.ToLower() != "datagram" && key.ToLower() != "video" && key.ToLower() != "vivaldi")
                        {
                            numGrpAddrsMelveto = numGrpAddrsMelveto + Convert.ToInt32(grpAddrsNum[key]);
                        }
                    }
                    catch
                    {
                    }
                }
                // Example: {"melveto":200, "video":9} gives 0 here and passes. Adding {"other":1}
                // gives 1, and the model fails with the family-only message.
                if (numGrpAddrsMelveto > 0)
                {
                    this.globalErrorMessage = LANGUAGES.GetTranslation("1266") != null ? LANGUAGES.GetTranslation("1266") : "Your EVE model permit you to use only Melveto components!\r\nRemove non Melveto components from user interface.";
                    return false;
                }

                // Plain V1, V2 and V3 reject any KNX address. Their K variants skip this check and
                // instead allow up to 50 KNX addresses further down.
                if (eveModel.Trim() == RES.ECU_V1 || eveModel.Trim() == RES.ECU_V2 || eveModel.Trim() == RES.ECU_V3)
                {
                    if (knxAddrsNum > 0)
                    {
                        this.globalErrorMessage = LANGUAGES.GetTranslation("1119") != null ? LANGUAGES.GetTranslation("1119") : "Your EVE model cannot permit you to use Konnex components!\r\nRemove Konnex components from user interface.";
                        return false;
                    }
                }
                // Each tier checks the "melveto" count first and the K variant's KNX limit second.
                // When both are exceeded, only the group-address message is reported.
                if (eveModel.Trim() == RES.ECU_V1 || eveModel.Trim() == RES.ECU_V1K)
                {
                    // A missing "melveto" key makes the Hashtable indexer return null.
                    // Convert.ToInt32 turns null into 0, so a project with none of these
                    // components passes the limit.
                    if (Convert.ToInt32(grpAddrsNum["melveto"]) > 150)
                    {
                        this.globalErrorMessage = LANGUAGES.GetTranslation("1237") != null ? LANGUAGES.GetTranslation("1237") : "You are using %s1 group addresses!\r\nYour EVE model permit you to use up to %s2 group addresses!\r\nRemove exceeding %s3 components from user interface.";
                        // %s1 converts the same "melveto" value used in the test again, so the
                        // reported number matches what was compared. %s3 is filled with a family
                        // label instead of being blanked.
                        this.globalErrorMessage = this.globalErrorMessage.Replace("%s1", Convert.ToInt32(grpAddrsNum["melveto"]) + "");
                        this.globalErrorMessage = this.globalErrorMessage.Replace("%s2", "150");
                        this.globalErrorMessage = this.globalErrorMessage.Replace("%s3", "Melveto");
                        return false;
                    }
                    // The KNX ceiling of 50 applies only to RES.ECU_V1K, because plain RES.ECU_V1
                    // has already returned false above if any KNX address was present.
                    if (eveModel.Trim() == RES.ECU_V1K && knxAddrsNum > 50)
                    {
                        this.globalErrorMessage = LANGUAGES.GetTranslation("1120") != null ? LANGUAGES.GetTranslation("1120") : "You are using %s1 Konnex addresses!\r\nYour EVE model permit you to use up to %s2 Konnex addresses!\r\nRemove exceeding Konnex components from user interface.";
                        this.globalErrorMessage = this.globalErrorMessage.Replace("%s1", knxAddrsNum + "");
                        this.globalErrorMessage = this.globalErrorMessage.Replace("%s2", "50");
                        return false;
                    }
                    return true;
                }
                else if (eveModel.Trim() == RES.ECU_V2 || eveModel.Trim() == RES.ECU_V2K)
                {
                    // This tier uses the same two-step check with a 500 ceiling. Example: V2K with
                    // 400 "melveto" and 60 KNX addresses passes the first step and then fails the
                    // KNX step, reporting 60 and 50.
                    if (Convert.ToInt32(grpAddrsNum["melveto"]) > 500)
                    {
                        this.globalErrorMessage = LANGUAGES.GetTranslation("1237") != null ? LANGUAGES.GetTranslation("1237") : "You are using %s1 group addresses!\r\nYour EVE model permit you to use up to %s2 group addresses!\r\nRemove exceeding %s3 components from user interface.";
                        this.globalErrorMessage = this.globalErrorMessage.Replace("%s1", Convert.ToInt32(grpAddrsNum["melveto"]) + "");
                        this.globalErrorMessage = this.globalErrorMessage.Replace("%s2", "500");
                        this.globalErrorMessage = this.globalErrorMessage.Replace("%s3", "Melveto");
                        return false;
                    }
                    if (eveModel.Trim() == RES.ECU_V2K && knxAddrsNum > 50)
                    {
                        this.globalErrorMessage = LANGUAGES.GetTranslation("1120") != null ? LANGUAGES.GetTranslation("1120") : "You are using %s1 Konnex addresses!\r\nYour EVE model permit you to use up to %s2 Konnex addresses!\r\nRemove exceeding Konnex components from user interface.";
                        this.globalErrorMessage = this.globalErrorMessage.Replace("%s1", knxAddrsNum + "");
                        this.globalErrorMessage = this.globalErrorMessage.Replace("%s2", "50");
                        return false;
                    }
                    return true;
                }
                else if (eveModel.Trim() == RES.ECU_V3 || eveModel.Trim() == RES.ECU_V3K)
                {
                    // This is the top V tier, allowing 1000 "melveto" addresses, with the same 50
                    // KNX limit for the K variant.
                    if (Convert.ToInt32(grpAddrsNum["melveto"]) > 1000)
                    {
                        this.globalErrorMessage = LANGUAGES.GetTranslation("1237") != null ? LANGUAGES.GetTranslation("1237") : "You are using %s1 group addresses!\r\nYour EVE model permit you to use up to %s2 group addresses!\r\nRemove exceeding %s3 components from user interface.";
                        this.globalErrorMessage = this.globalErrorMessage.Replace("%s1", Convert.ToInt32(grpAddrsNum["melveto"]) + "");
                        this.globalErrorMessage = this.globalErrorMessage.Replace("%s2", "1000");
                        this.globalErrorMessage = this.globalErrorMessage.Replace("%s3", "Melveto");
                        return false;
                    }
                    if (eveModel.Trim() == RES.ECU_V3K && knxAddrsNum > 50)
                    {
                        this.globalErrorMessage = LANGUAGES.GetTranslation("1120") != null ? LANGUAGES.GetTranslation("1120") : "You are using %s1 Konnex addresses!\r\nYour EVE model permit you to use up to %s2 Konnex addresses!\r\nRemove exceeding Konnex components from user interface.";
                        this.globalErrorMessage = this.globalErrorMessage.Replace("%s1", knxAddrsNum + "");
                        this.globalErrorMessage = this.globalErrorMessage.Replace("%s2", "50");
                        return false;
                    }
                    return true;
                }
                else if (eveModel.Trim() == RES.ECU_MELVETO_SUFFIX)
                {
                    // The bare suffix name allows 1000 "melveto" addresses and applies no KNX
                    // check at all in this branch.
                    if (Convert.ToInt32(grpAddrsNum["melveto"]) > 1000)
                    {
                        this.globalErrorMessage = LANGUAGES.GetTranslation("1237") != null ? LANGUAGES.GetTranslation("1237") : "You are using %s1 group addresses!\r\nYour EVE model permit you to use up to %s2 group addresses!\r\nRemove exceeding %s3 components from user interface.";
                        this.globalErrorMessage = this.globalErrorMessage.Replace("%s1", Convert.ToInt32(grpAddrsNum["melveto"]) + "");
                        this.globalErrorMessage = this.globalErrorMessage.Replace("%s2", "1000");
                        this.globalErrorMessage = this.globalErrorMessage.Replace("%s3", "Melveto");
                        return false;
                    }
                    return true;
                }
                else if (eveModel.Trim() == RES.EVE_MELVETO_50_KONNEX)
                {
                    // RES.EVE_MELVETO_50_KONNEX is reached only when its trimmed text contains the
                    // melveto suffix. It pairs the 1000 group ceiling with a 50 KNX ceiling and
                    // checks them in that order.
                    if (Convert.ToInt32(grpAddrsNum["melveto"]) > 1000)
                    {
                        this.globalErrorMessage = LANGUAGES.GetTranslation("1237") != null ? LANGUAGES.GetTranslation("1237") : "You are using %s1 group addresses!\r\nYour EVE model permit you to use up to %s2 group addresses!\r\nRemove exceeding %s3 components from user interface.";
                        this.globalErrorMessage = this.globalErrorMessage.Replace("%s1", Convert.ToInt32(grpAddrsNum["melveto"]) + "");
                        this.globalErrorMessage = this.globalErrorMessage.Replace("%s2", "1000");
                        this.globalErrorMessage = this.globalErrorMessage.Replace("%s3", "Melveto");
                        return false;
                    }
                    if (knxAddrsNum > 50)
                    {
                        this.globalErrorMessage = LANGUAGES.GetTranslation("1120") != null ? LANGUAGES.GetTranslation("1120") : "You are using %s1 Konnex addresses!\r\nYour EVE model permit you to use up to %s2 Konnex addresses!\r\nRemove exceeding Konnex components from user interface.";
                        this.globalErrorMessage = this.globalErrorMessage.Replace("%s1", knxAddrsNum + "");
                        this.globalErrorMessage = this.globalErrorMessage.Replace("%s2", "50");
                        return false;
                    }
                    return true;
                }
                else
                {
                    // This branch handles a name that contains the melveto suffix but matches none
                    // of the V names, the bare suffix or the 50-KNX name.
                    this.globalErrorMessage = LANGUAGES.GetTranslation("1236") != null ? LANGUAGES.GetTranslation("1236") : "Unknown EVE model!";
                    return false;
                }
            }
            else if (eveModel.Trim().IndexOf(RES.ECU_OPEN_WEB_NET_SUFFIX) != -1) //bticino standard modules
            {
                // This is the same recount as the melveto family, for the "openwebnet" key. That
                // key is skipped along with the shared exclusions, and any remaining count above
                // zero rejects the model.
                int numGrpAddrsBt = 0;
                foreach (string key in grpAddrsNum.Keys)
                {
                    try
                    {
                        if (key.ToLower() != "openwebnet" && key.ToLower() != "ghost" && key.ToLower() != "datagram" && key.ToLower() != "video" && key.ToLower() != "vivaldi")
                        {
                            numGrpAddrsBt = numGrpAddrsBt + Convert.ToInt32(grpAddrsNum[key]);
                        }
                    }
                    catch
                    {
                    }
                }

                if (numGrpAddrsBt > 0)
                {
                    this.globalErrorMessage = LANGUAGES.GetTranslation("1267") != null ? LANGUAGES.GetTranslation("1267") : "Your EVE model permit you to use only OpenWebNet components!\r\nRemove non Melveto components from user interface.";
                    return false;
                }

                // Plain B1, B2 and B3 reject any KNX address. The K variants allow up to 50, and
                // that limit is checked only after the "openwebnet" count.
                if (eveModel.Trim() == RES.ECU_B1 || eveModel.Trim() == RES.ECU_B2 || eveModel.Trim() == RES.ECU_B3)
                {
                    if (knxAddrsNum > 0)
                    {
                        this.globalErrorMessage = LANGUAGES.GetTranslation("1119") != null ? LANGUAGES.GetTranslation("1119") : "Your EVE model cannot permit you to use Konnex components!\r\nRemove Konnex components from user interface.";
                        return false;
                    }
                }
                if (eveModel.Trim() == RES.ECU_B1 || eveModel.Trim() == RES.ECU_B1K)
                {
                    // A missing "openwebnet" key converts to 0, just as "melveto" does, and
                    // passes. %s3 is filled with a fixed family label.
                    if (Convert.ToInt32(grpAddrsNum["openwebnet"]) > 150)
                    {
                        this.globalErrorMessage = LANGUAGES.GetTranslation("1237") != null ? LANGUAGES.GetTranslation("1237") : "You are using %s1 group addresses!\r\nYour EVE model permit you to use up to %s2 group addresses!\r\nRemove exceeding %s3 components from user interface.";
                        this.globalErrorMessage = this.globalErrorMessage.Replace("%s1", Convert.ToInt32(grpAddrsNum["openwebnet"]) + "");
                        this.globalErrorMessage = this.globalErrorMessage.Replace("%s2", "150");
                        this.globalErrorMessage = this.globalErrorMessage.Replace("%s3", "bticino");
                        return false;
                    }
                    if (eveModel.Trim() == RES.ECU_B1K && knxAddrsNum > 50)
                    {
                        this.globalErrorMessage = LANGUAGES.GetTranslation("1120") != null ? LANGUAGES.GetTranslation("1120") : "You are using %s1 Konnex addresses!\r\nYour EVE model permit you to use up to %s2 Konnex addresses!\r\nRemove exceeding Konnex components from user interface.";
                        this.globalErrorMessage = this.globalErrorMessage.Replace("%s1", knxAddrsNum + "");
                        this.globalErrorMessage = this.globalErrorMessage.Replace("%s2", "50");
                        return false;
                    }
                    return true;
                }
                else if (eveModel.Trim() == RES.ECU_B2 || eveModel.Trim() == RES.ECU_B2K)
                {
                    // This is the 500 tier. Example: B2K with 501 "openwebnet" addresses fails on
                    // the group step before its KNX count is examined.
                    if (Convert.ToInt32(grpAddrsNum["openwebnet"]) > 500)
                    {
                        this.globalErrorMessage = LANGUAGES.GetTranslation("1237") != null ? LANGUAGES.GetTranslation("1237") : "You are using %s1 group addresses!\r\nYour EVE model permit you to use up to %s2 group addresses!\r\nRemove exceeding %s3 components from user interface.";
                        this.globalErrorMessage = this.globalErrorMessage.Replace("%s1", Convert.ToInt32(grpAddrsNum["openwebnet"]) + "");
                        this.globalErrorMessage = this.globalErrorMessage.Replace("%s2", "500");
                        this.globalErrorMessage = this.globalErrorMessage.Replace("%s3", "bticino");
                        return false;
                    }
                    if (eveModel.Trim() == RES.ECU_B2K && knxAddrsNum > 50)
                    {
                        this.globalErrorMessage = LANGUAGES.GetTranslation("1120") != null ? LANGUAGES.GetTranslation("1120") : "You are using %s1 Konnex addresses!\r\nYour EVE model permit you to use up to %s2 Konnex addresses!\r\nRemove exceeding Konnex components from user interface.";
                        this.globalErrorMessage = this.globalErrorMessage.Replace("%s1", knxAddrsNum + "");
                        this.globalErrorMessage = this.globalErrorMessage.Replace("%s2", "50");
                        return false;
                    }
                    return true;
                }
                else if (eveModel.Trim() == RES.ECU_B3 || eveModel.Trim() == RES.ECU_B3K)
                {
                    // This is the 1000 tier for B3 and B3K. The KNX limit of 50 again applies only
                    // to the K variant.
                    if (Convert.ToInt32(grpAddrsNum["openwebnet"]) > 1000)
                    {
                        this.globalErrorMessage = LANGUAGES.GetTranslation("1237") != null ? LANGUAGES.GetTranslation("1237") : "You are using %s1 group addresses!\r\nYour EVE model permit you to use up to %s2 group addresses!\r\nRemove exceeding %s3 components from user interface.";
                        this.globalErrorMessage = this.globalErrorMessage.Replace("%s1", Convert.ToInt32(grpAddrsNum["openwebnet"]) + "");
                        this.globalErrorMessage = this.globalErrorMessage.Replace("%s2", "1000");
                        this.globalErrorMessage = this.globalErrorMessage.Replace("%s3", "bticino");
                        return false;
                    }
                    if (eveModel.Trim() == RES.ECU_B3K && knxAddrsNum > 50)
                    {
                        this.globalErrorMessage = LANGUAGES.GetTranslation("1120") != null ? LANGUAGES.GetTranslation("1120") : "You are using %s1 Konnex addresses!\r\nYour EVE model permit you to use up to %s2 Konnex addresses!\r\nRemove exceeding Konnex components from user interface.";
                        this.globalErrorMessage = this.globalErrorMessage.Replace("%s1", knxAddrsNum + "");
                        this.globalErrorMessage = this.globalErrorMessage.Replace("%s2", "50");
                        return false;
                    }
                    return true;
                }
                else
                {
                    // This branch handles a name that contains the OpenWebNet suffix but matches
                    // none of the B names.
                    this.globalErrorMessage = LANGUAGES.GetTranslation("1236") != null ? LANGUAGES.GetTranslation("1236") : "Unknown EVE model!";
                    return false;
                }
            }
            else if (eveModel.Trim() == RES.ECU_MB)
            {
                // RES.ECU_MB shares one ceiling between KNX and the filtered group count. Example:
                // 2500 KNX plus 600 counted group addresses give 3100, which exceeds 3000, so the
                // message reports 3100.
                if ((knxAddrsNum  + numGrpAddrs) > 3000)
                {
                    this.globalErrorMessage = LANGUAGES.GetTranslation("1237") != null ? LANGUAGES.GetTranslation("1237") : "You are using %s1 group addresses!\r\nYour EVE model permit you to use up to %s2 group addresses!\r\nRemove exceeding %s3 components from user interface.";
                    this.globalErrorMessage = this.globalErrorMessage.Replace("%s1", (knxAddrsNum + numGrpAddrs) + "");
                    this.globalErrorMessage = this.globalErrorMessage.Replace("%s2", "3000");
                    this.globalErrorMessage = this.globalErrorMessage.Replace("%s3", "");
                    return false;
                }
                else return true;
            }
            else if (eveModel.Trim() == RES.ECU_MC)
            {
                // RES.ECU_MC returns true with no checks, as do RES.ECU_CM_VIVALDI and
                // RES.ECU_CM_ODIC below.
                return true;
            }
            else if (eveModel.Trim() == RES.ECU_CM_VIVALDI)
            {
                return true;
            }
            else if (eveModel.Trim() == RES.ECU_CM_ODIC)
            {
                return true;
            }
            else if (eveModel.Trim() == RES.ECU_CM_EVLANOR)
            {
                // This recount skips "evlanor" and three of the shared exclusions. "vivaldi" is
                // not in this list, so a nonzero "vivaldi" count rejects this model.
                int numGrpAddrsAr = 0;
                foreach (string key in grpAddrsNum.Keys)
                {
                    try
                    {
                        if (key.ToLower() != "evlanor" && key.ToLower() != "ghost" && key.ToLower() != "datagram" && key.ToLower() != "video")
                        {
                            numGrpAddrsAr = numGrpAddrsAr + Convert.ToInt32(grpAddrsNum[key]);
                        }
                    }
                    catch
                    {
                    }
                }
                if (numGrpAddrsAr > 0)
                {
                    this.globalErrorMessage = LANGUAGES.GetTranslation("1270") != null ? LANGUAGES.GetTranslation("1270") : "Your EVE model permit you to use only Evlanor components!\r\nRemove non Evlanor components from user interface.";
                    return false;
                }
                // The limit is 500 "evlanor" addresses. A missing key converts to 0. KNX addresses
                // are not checked for this model.
                if (Convert.ToInt32(grpAddrsNum["evlanor"]) > 500)
                {
                    // %s1 and the test both use the "evlanor" count. %s3 is filled with a family
                    // label, unlike the multistandard message.
                    this.globalErrorMessage = LANGUAGES.GetTranslation("1237") != null ? LANGUAGES.GetTranslation("1237") : "You are using %s1 group addresses!\r\nYour EVE model permit you to use up to %s2 group addresses!\r\nRemove exceeding %s3 components from user interface.";
                    this.globalErrorMessage = this.globalErrorMessage.Replace("%s1", Convert.ToInt32(grpAddrsNum["evlanor"]) + "");
                    this.globalErrorMessage = this.globalErrorMessage.Replace("%s2", "500");
                    this.globalErrorMessage = this.globalErrorMessage.Replace("%s3", "Evlanor");
                    return false;
                }

                return true;
            }
            else if (eveModel.Trim() == RES.ECU_CM_AU)
            {
                // RES.ECU_CM_AU follows the KNX-family pattern: it allows no counted group
                // addresses and then at most 120 KNX addresses.
                if (numGrpAddrs > 0)
                {
                    this.globalErrorMessage = LANGUAGES.GetTranslation("1265") != null ? LANGUAGES.GetTranslation("1265") : "Your EVE model cannot permit you to use non Konnex components!\r\nRemove this non Konnex components from user interface.";
                    return false;
                }
                if (knxAddrsNum > 120)
                {
                    this.globalErrorMessage = LANGUAGES.GetTranslation("1120") != null ? LANGUAGES.GetTranslation("1120") : "You are using %s1 Konnex addresses!\r\nYour EVE model permit you to use up to %s2 Konnex addresses!\r\nRemove exceeding Konnex components from user interface.";
                    this.globalErrorMessage = this.globalErrorMessage.Replace("%s1", knxAddrsNum + "");
                    this.globalErrorMessage = this.globalErrorMessage.Replace("%s2", "120");
                    return false;
                }
                else return true;
            }
            else if (eveModel.Trim() == RES.EVE_SAMPLE)
            {
                // RES.EVE_SAMPLE is accepted without any count checks.
                return true;
            }
            else
            {
                // This branch handles a name that matched no family suffix and none of the exact
                // names above.
                this.globalErrorMessage = LANGUAGES.GetTranslation("1236") != null ? LANGUAGES.GetTranslation("1236") : "Unknown EVE model!";
                return false;
            }
        }

        /// <summary>
        /// Method that does custom checking of imported EVE model strings
        /// </summary>
        /// <param name="eveModel">eveModel name</param>
        /// <param name="knxAddrsNum">number of KNX addresses</param>
        /// <param name="grpAddrsNum">hashtable with groupaddresses count for every group (keys are group names)</param>
        private bool TestEveModel(string eveModel, int knxAddrsNum, Hashtable grpAddrsNum)
        {
            // A null or blank name fails here first. This protects the Trim calls in both
            // checkers, which receive the untrimmed string and trim it themselves.
            if (eveModel == null || eveModel.Trim() == "")
            {
                this.globalErrorMessage = LANGUAGES.GetTranslation("1236") != null ? LANGUAGES.GetTranslation("1236") : "Unknown EVE model!";
                return false;
            }

            // The multistandard test is a substring match on the trimmed name and runs first. So a
            // name containing RES.ECU_MS never reaches the family suffix tests in
            // TestStandardModel.
            if (eveModel.Trim().IndexOf(RES.ECU_MS) != -1) // MultiStandard module
            {
                return this.TestMultiStandardModel(eveModel, knxAddrsNum, grpAddrsNum);
            }
            else
            {
                return this.TestStandardModel(eveModel, knxAddrsNum, grpAddrsNum);
            }
        }
    }
}
