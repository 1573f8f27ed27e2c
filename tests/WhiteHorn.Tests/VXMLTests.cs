/*
 * Round-trips a VXMLObjectDescriptor through ToString and LoadDataFromString, checking the
 * attribute, the tag values and the tag order.
 */
using vXML;
using Xunit;

namespace WhiteHorn.Tests
{
	public class VXMLObjectDescriptorTests
	{
		[Fact]
		public void BuildReadAndLoadFromString()
		{
			VXMLObjectDescriptor d = new VXMLObjectDescriptor("COMPONENT", "BUS", "KNX");
			Assert.True(d.AddTag("PARAM", "1/2/3"));
			// This value holds markup characters and must come back unchanged after serialising.
			Assert.True(d.AddTag("BLOB", "<a>&</a>", true));
			Assert.Equal("1/2/3", d.GetTagValue("PARAM"));

			VXMLObjectDescriptor back = new VXMLObjectDescriptor();
			Assert.True(back.LoadDataFromString(d.ToString()), back.GetErrorDescription());
			Assert.Equal("KNX", back.GetXmlData().GetAttribute("BUS"));
			Assert.Equal("<a>&</a>", back.GetTagValue("BLOB"));
			Assert.Equal(new[] { "PARAM", "BLOB" }, back.GetTagsList());
		}
	}
}
