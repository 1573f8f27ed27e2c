/*
 * Subclass of ODIC_TechData that adds no members of its own; both constructors simply hand their
 * arguments to the matching base constructors.
 */
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using Microsoft.Win32;
using vXML;
using vCommonTools;

namespace CyneDex
{
	public class ODIC_TechData_tuner : ODIC_TechData
	{
		/// <summary>
		/// All setup from the descriptor happens in the base constructor.
		/// </summary>
		public ODIC_TechData_tuner(VXMLObjectDescriptor data) : base(data)
		{
		}
		
		/// <summary>
		/// The four arguments pass to the base constructor unchanged and in the same order.
		/// </summary>
		public ODIC_TechData_tuner(string tn,string t,int tID,int sID) : base(tn,t,tID,sID)
		{
		}
	}
}
