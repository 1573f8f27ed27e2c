/*
 * Two tests on KNX data points: the switch point's DPT and bit size, and the table from GetDPT
 * with every enum member in its slot. A third check covers an old-format KNX scene, which the
 * hdscene class converts to a val element using the scene-number DPT.
 */
using System;
using CyneDex;
using vXML;
using Xunit;

namespace WhiteHorn.Tests
{
	public class DataPointTableTests
	{
		[Fact]
		public void SwitchIsOneBitAndTableHoldsEveryMemberInItsSlot()
		{
			EIB_DATA sw = new EibDataPoint(EEibDataPoint.DPT_Switch).GetData;
			Assert.Equal("1.001", sw.DPT);
			Assert.Equal(1, sw.Bits);

			EIB_DATA[] table = EibDataPoint.GetDPT();
			Assert.Equal(Enum.GetValues(typeof(EEibDataPoint)).Length, table.Length);
			for (int i = 0; i < table.Length; i++)
			{
				// Slot i holds code i+1: table[0] is the member with value 1, so the codes must
				// start at 1 with no gaps.
				Assert.Equal((EEibDataPoint)(i + 1), table[i].Code);
				Assert.Equal(table[i].Code.ToString(), table[i].Name);
			}
		}

		[Fact]
		public void OldKnxSceneIsConvertedWithTheSceneNumberDatapoint()
		{
			VXMLObjectDescriptor tech = new VXMLObjectDescriptor();
			Assert.True(tech.LoadDataFromString("<tech><bus>KNX</bus><type>hdscene</type><id>30</id><name>Evening</name><sid>4</sid>"
				+ "<param><eib><scene>3</scene><w>1/1/7</w></eib></param></tech>"));
			KNX_TechData_hdscene scene = new KNX_TechData_hdscene(tech);

			VXMLObjectDescriptor param = new VXMLObjectDescriptor();
			Assert.True(param.LoadDataFromString("root", scene.Param));
			// The old scene text becomes val's text, the old w address becomes its wrt attribute,
			// and dpt is the scene-number point.
			Assert.Equal("3", param.GetTagValue("val"));
			Assert.Equal("1/1/7", param.GetNodeAttributes("val")["wrt"].Value);
			Assert.Equal(new EibDataPoint(EEibDataPoint.DPT_SceneNumber).GetData.DPT, param.GetNodeAttributes("val")["dpt"].Value);
		}
	}
}
