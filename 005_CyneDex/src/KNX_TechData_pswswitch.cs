using System;
using vXML;

namespace CyneDex {
	public class KNX_TechData_pswswitch : KNX_TechData {
		/// <summary>
		/// Same conversion as KNX_TechData_power: "w" is written as wrt and "r" as fbk on one val
		/// tag, with the first DPT from GetDPT().
		/// </summary>
		public KNX_TechData_pswswitch(VXMLObjectDescriptor data) : base(data) {
			EveType = "switch";

			if (data.GetTagValue("eib") != null) {
				// r
				VXMLObjectDescriptor knxdesc = new VXMLObjectDescriptor("knx");
				knxdesc.SetTagAttribute("knx", "mid", "0");
				VXMLObjectDescriptor desc = new VXMLObjectDescriptor("grp");
				// obligatorio che se lo inserisca per non avere errore 60 nel controllo ed altri problemi
				desc.AddTag("val", "");
				String gadr = data.GetTagValue("r");
				String gadr2 = data.GetTagValue("w");
				// obligatorio che metta giù dpt
				desc.SetTagAttribute("val", "dpt", CyneDex.EibDataPoint.GetDPT()[0].DPT);
				desc.SetTagAttribute("val", "wrt", gadr2);
				desc.SetTagAttribute("val", "fbk", gadr);

				knxdesc.AddNode(desc.GetXmlData());

				// ci salvo il rev
				VXMLObjectDescriptor techdesc = new VXMLObjectDescriptor("wh");
				techdesc.AddTag("rev", data.GetTagValue("rev"));

				// param holds the knx block immediately followed by the wh block that keeps rev.
				param = knxdesc + techdesc.ToString();

				desc = null;
				knxdesc = null;
				techdesc = null;
				gadr = null;
				gadr2 = null;
			}
		}
		/// <summary>
		/// Di solito chiamato dal ILE con iD e sID validi.
		/// </summary>
		/// <param name="tn">Technology Name</param>
		/// <param name="t">Technology</param>
		/// <param name="tID">Technology ID</param>
		/// <param name="sID">System ID</param>
		public KNX_TechData_pswswitch(string tn, string t, int tID, int sID) : base(tn, t, tID, sID) {
			EveType = "switch";
		}
	}
}
