/*
 * Tests the vCommonTools library with xUnit. vDictionary loads KEY=value lines from a temporary
 * file. vToolbox hit-testing maps a point back to category and item IDs, which then look up the
 * item's stored Data.
 */
using System.Drawing;
using System.IO;
using vCommonTools;
using vCommonTools.DataTypes;
using Xunit;

namespace WhiteHorn.Tests
{
	public class VCommonToolsTests
	{
		[Fact]
		public void DictionaryLoadsTranslationFile()
		{
			string file = Path.GetTempFileName();
			// Only the first '=' splits a line, so TITLE keeps "a=b". The line with no '=' does
			// not make the load fail.
			File.WriteAllLines(file, new[] { "BTN_SAVE=Salva", "TITLE=a=b", "no separator" });
			vDictionary dict = new vDictionary();
			Assert.True(dict.LoadFromFile(file));
			Assert.Equal("Salva", dict["BTN_SAVE"]);
			Assert.Equal("a=b", dict["TITLE"]);
			Assert.Null(dict["MISSING"]);
			// A missing file makes LoadFromFile return false instead of throwing.
			Assert.False(new vDictionary().LoadFromFile(file + ".none"));
			File.Delete(file);
		}

		[Fact]
		public void ToolboxFindsItemUnderPointWithItsData()
		{
			using (vToolbox box = new vToolbox())
			{
				box.Size = new Size(200, 400);
				vToolboxCategory cat = new vToolboxCategory("components", "Components");
				vToolboxItem first = new vToolboxItem("1", "Switch", new Bitmap(16, 16));
				vToolboxItem second = new vToolboxItem("2", "Dimmer", new Bitmap(16, 16));
				first.Data = "switch data";
				second.Data = 42;
				cat.AddItem(first);
				cat.AddItem(second);
				Assert.True(box.AddCategory(cat));
				cat.Expanded = true;

				// The probe point is the centre of item 2's Bounds, so it lands inside that item.
				Rectangle r = cat.GetItemByID("2").Bounds;
				vToolbox.HIT_DATA hit = box.HitTest(new Point(r.X + r.Width / 2, r.Y + r.Height / 2));
				Assert.Equal("components", hit.catID);
				Assert.Equal("2", hit.itID);
				Assert.Equal(42, box.GetCategory(hit.catID).GetItemByID(hit.itID).Data);

				// A point just inside the category header matches the category but no item, so
				// itID is null.
				hit = box.HitTest(new Point(5, cat.Bounds.Y + 2));
				Assert.Equal("components", hit.catID);
				Assert.Null(hit.itID);
			}
		}
	}
}
