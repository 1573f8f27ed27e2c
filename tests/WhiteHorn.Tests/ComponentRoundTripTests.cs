/*
 * A theory checks, for one data class of each bus, that a component survives serialisation. It
 * builds the component by reflection from the class name and writes it out with GetSerializedInfo.
 * It then reads that back through VXMLObjectDescriptor into a new Component. Class, bus, type,
 * Param, name and icon scale must all come back unchanged. A sub-component with an unknown type is
 * then spliced into the stored XML, and the component must still load, take a name and serialise.
 */
using System;
using System.Drawing;
using CyneDex;
using vXML;
using Xunit;

namespace WhiteHorn.Tests
{
	public class ComponentRoundTripTests
	{
		// One data class of each bus, as named in ITEMS.JALROVEX_DEFAULT_DATA_CLASS, with a Param in that bus's form.
		[Theory]
		[InlineData("KNX", "KNX_TechData_switch", "switch", "<knx mid=\"0\"><grp><val dpt=\"1.001\" wrt=\"1/2/3\" fbk=\"1/2/4\" /></grp></knx><wh><rev>0</rev></wh>")]
		[InlineData("OpenWebNet", "OpenWebNet_TechData_switch", "switch", "<openwn who=\"1\"><val bus=\"\" fid=\"0\" where=\"23\" /></openwn>")]
		[InlineData("Melveto", "Melveto_TechData_switch", "switch", "<knx mid=\"1\" pid=\"\"><obj adr=\"1A0F\" fid=\"-1\" /><grp><val wrt=\"0B01\" /></grp></knx>")]
		[InlineData("Vivaldi", "Vivaldi_TechData_pswswitch", "pswswitch", "<vivaldi cid=\"1\" pid=\"\" fid=\"-1\" id=\"3\" gid=\"2\" />")]
		[InlineData("ODIC", "ODIC_TechData_switch", "switch", "<odic var=\"2\" type=\"0\" rmin=\"0\" rmax=\"100\" />")]
		[InlineData("Ghost", "Ghost_TechData_switch", "switch", "<ghost><rev>1</rev></ghost>")]
		[InlineData("AVE", "AVE_TechData_switch", "switch", "<ave pid=\"\" adr=\"1F\" /><wh><rev>0</rev></wh>")]
		[InlineData("Evlanor", "Evlanor_TechData_pswswitch", "pswswitch", "<evlanor pid=\"0\"><obj adr=\"12\" fid=\"3\" /></evlanor><wh><rev>0</rev></wh>")]
		[InlineData("Video", "Video_TechData_camera", "camera", "<video><local><url>http://127.0.0.1/cam</url><format>MJPEG</format></local><remote><url /><format /></remote></video>")]
		[InlineData("Datagram", "Datagram_TechData_hdscene", "hdscene", "<datagram type=\"udp\" ip=\"127.0.0.1\" port=\"5000\" hex=\"\" broadcast=\"0\">ON</datagram>")]
		public void LibraryComponentSurvivesSerialisation(string bus, string className, string type, string param)
		{
			// As CreateComponents.LoadComponentsLibraryFromDB builds a library item.
			Type t = System.Reflection.Assembly.GetAssembly(typeof(Component)).GetType("CyneDex." + className, false, true);
			// With throwOnError false and ignoreCase true, GetType returns null when no class of
			// that name exists, so a wrong name fails here.
			Assert.NotNull(t);
			// Activator.CreateInstance needs a public constructor taking a string, a string and
			// two ints, or it throws MissingMethodException.
			IComponentTechData techData = (IComponentTechData)Activator.CreateInstance(t, new object[] { "Hall " + type, type, 10, -1 });
			Component comp = new Component("Hall " + type, new Component.ICON(1, 0, 50, Color.White.ToArgb()), techData);
			comp.TechData.BusType = bus;
			comp.TechData.Param = param;

			VXMLObjectDescriptor xml = new VXMLObjectDescriptor();
			// A false result means the serialised text did not parse, and the error description is
			// used as the failure message.
			Assert.True(xml.LoadDataFromString(comp.GetSerializedInfo().ToString()), xml.GetErrorDescription());
			Component back = new Component(xml);

			Assert.NotNull(back.TechData);
			Assert.IsType(t, back.TechData);
			Assert.Equal(bus, back.TechData.BusType);
			Assert.Equal(type, back.TechData.Type);
			// Param is compared as an exact string, so any reformatting by the data class fails
			// the test.
			Assert.Equal(param, back.TechData.Param);
			Assert.Equal("Hall " + type, back.UIName);
			Assert.Equal(50, back.Icon.scale);

			// A stored sub-component of a type that no class has is left out: the component still takes a name and serialises.
			string stored = comp.GetSerializedInfo().ToString();
			// The sub element is inserted just before the last closing tech tag, inside the
			// top-level tech element.
			int end = stored.LastIndexOf("</tech>");
			stored = stored.Substring(0, end) + "<sub><tech><bus>" + bus + "</bus><type>nosuch</type><id>1000</id><sid>11</sid><name>x</name></tech></sub>" + stored.Substring(end);
			Assert.True(xml.LoadDataFromString(stored), xml.GetErrorDescription());
			back = new Component(xml);
			// The name is set after loading, and the output must contain it even though the
			// unknown sub-component was skipped.
			back.TechData.TechName = "Hall";
			Assert.Contains("Hall", back.GetSerializedInfo().ToString());
		}
	}
}
