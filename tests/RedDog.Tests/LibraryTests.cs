/*
 * Tests the ControlsExDevice controls on bare forms. The thread's four data slots are filled
 * before each control is made, because the constructors read their scale factors from there. The
 * sorts are checked for order, for stability and for failure, and sizes are checked in both
 * directions through the scale factors. Dates pass as ticks, and the last test takes the slots
 * that the running game fills.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ControlsExDevice;
using Dbasic.EnhancedControls;
using Xunit;
using MonthCalendar = ControlsExDevice.MonthCalendar;

public class LibraryTests {
	/// <summary>
	/// Fills the thread's data slots as a loading program does, and gives a parent for the controls.
	/// </summary>
	static Form Host(double scale, double fixX, double fixY) {
		// The slots belong to the calling thread, so a control made on another thread would not
		// see these values.
		Thread.SetData(Thread.GetNamedDataSlot("scaleX"), scale);
		Thread.SetData(Thread.GetNamedDataSlot("scaleY"), scale);
		Thread.SetData(Thread.GetNamedDataSlot("fixX"), fixX);
		Thread.SetData(Thread.GetNamedDataSlot("fixY"), fixY);
		return new Form();
	}

	static Listview List(params string[][] rows) {
		Listview list = new Listview(Host(1, 1, 1), 0, 0, 200, 100);
		list.AddColumnHeader("Name");
		list.AddColumnHeader("Size");
		foreach (string[] row in rows) { list.AddItemArray(row); }
		return list;
	}

	static string Column(Listview list, int column) {
		// A column of -1 selects the item text; 0 and above select sub-items.
		return string.Join(" ", Enumerable.Range(0, list.ItemCount).Select(i => column < 0 ? list.GetItem(i) : list.GetSubItem(i, column)));
	}

	[Fact]
	public void SortItems_AsTextAndAsNumbersBothWaysKeepingEqualItemsInOrder() {
		Listview list = List(new[] { "b", "3" }, new[] { "a", "10" }, new[] { "b", "1" }, new[] { "c", "2" });
		// Text order, ascending. The two "b" rows keep their order (3 then 1), which shows the
		// sort is stable.
		list.SortItems(true, true);
		Assert.Equal("a b b c|10 3 1 2", Column(list, -1) + "|" + Column(list, 0));
		// Descending also keeps equal items in their original order, rather than reversing them.
		list.SortItems(false, true);
		Assert.Equal("c b b a|2 3 1 10", Column(list, -1) + "|" + Column(list, 0));
		list = List(new[] { "10" }, new[] { "9" }, new[] { "100" });
		// As numbers the order is 9, 10, 100; as text it would be 10, 100, 9.
		list.SortItems(true, false);
		Assert.Equal("9 10 100", Column(list, -1));
		list.SortItems(false, false);
		Assert.Equal("100 10 9", Column(list, -1));
		// A text that is no number stops either sort, and the cursor is given back.
		Cursor cursor = Cursor.Current;
		list = List(new[] { "1", "2" }, new[] { "x", "y" });
		// "x" cannot be parsed as a number, so both sorts throw FormatException instead of
		// ordering it.
		Assert.Throws<FormatException>(() => list.SortItems(true, false));
		Assert.Throws<FormatException>(() => list.SortSubItems(0, true, false));
		// The sort changes the cursor while it works and puts it back even when it throws.
		Assert.Same(cursor, Cursor.Current);
	}

	[Fact]
	public void SortSubItems_AsTextAndAsNumbersBothWaysKeepingEqualItemsInOrder() {
		Listview list = List(new[] { "a", "3" }, new[] { "b", "10" }, new[] { "c", "3" }, new[] { "d", "2" });
		// Sorts by the Size column as text, so "10" comes before "2"; the two "3" rows keep the
		// order a, c.
		list.SortSubItems(0, true, true);
		Assert.Equal("b d a c", Column(list, -1));
		list.SortSubItems(0, true, false);
		Assert.Equal("d a c b", Column(list, -1));
		// Descending by number gives 10, 3, 3, 2, and the tied rows still keep the order a, c.
		list.SortSubItems(0, false, false);
		Assert.Equal("b a c d", Column(list, -1));
		list.SortSubItems(0, false, true);
		Assert.Equal("a c d b", Column(list, -1));
	}

	[Fact]
	public void AddItemArray_FillsOnlyTheColumnsThereAre() {
		Listview list = List(new[] { "a", "1", "extra" }, new[] { "b" });
		// GetSubItemCount counts only sub-items, and a row longer than the two columns is cut, so
		// "extra" is dropped.
		Assert.Equal(1, list.GetSubItemCount(0));
		Assert.Equal(0, list.GetSubItemCount(1));
	}

	[Fact]
	public void ColumnWidthsAndImageSizes_AreScaledByTheSlotsBothWays() {
		// Scale 2 with fixX 1.5 and fixY 3.
		Listview list = new Listview(Host(2, 1.5, 3), 0, 0, 200, 100);
		Assert.Equal(new Size(32, 32), list.LargeImageList.ImageSize);
		// Reported sizes are divided by the fix factors and truncated: 32 / 1.5 gives 21 and 32 /
		// 3 gives 10.
		Assert.Equal(new[] { 21, 10 }, list.GetLargeImageSize());
		list.SetSmallImageSize(10, 10);
		// A size that is set is multiplied by the fix factors: 10 x 1.5 = 15 and 10 x 3 = 30.
		Assert.Equal(new Size(15, 30), list.SmallImageList.ImageSize);
		Assert.Equal(new[] { 10, 10 }, list.GetSmallImageSize());
		list.AddColumnHeader("Name");
		list.SetColumnWidth(0, 80);
		// Column widths scale by fixX alone (80 x 1.5 = 120), and GetColumnWidth divides back to
		// 80.
		Assert.Equal(120, list.ControlRef.Columns[0].Width);
		Assert.Equal(80, list.GetColumnWidth(0));
		// An empty slot leaves that factor and those read after it at 1, and the list is still made.
		Form form = Host(2, 1.5, 3);
		// With fixX empty, fixX and fixY stay at 1, so GetSmallImageSize reports the list's
		// ImageSize undivided.
		Thread.SetData(Thread.GetNamedDataSlot("fixX"), null);
		list = new Listview(form, 0, 0, 200, 100);
		Assert.Same(form, list.ControlRef.Parent);
		Assert.Equal(new[] { 32, 32 }, list.GetSmallImageSize());
	}

	[Fact]
	public void MonthCalendar_TakesAndGivesDatesAsTicks() {
		MonthCalendar calendar = new MonthCalendar(Host(1, 1, 1), 0, 0);
		DateTime first = new DateTime(2026, 12, 3), second = new DateTime(2026, 12, 24);
		calendar.BoldedDates = new double[] { first.Ticks, second.Ticks };
		// Each double is read as ticks and turned into a DateTime.
		Assert.Equal(new[] { first, second }, calendar.ControlRef.BoldedDates);
		calendar.SelectionStart = second.Ticks;
		Assert.Equal(second, calendar.ControlRef.SelectionStart);
		// SelectionStart gives ticks back, so setting and reading it returns the same number.
		Assert.Equal(second.Ticks, calendar.SelectionStart);
	}

	[Fact]
	public void NativeImage_MapsModesAndTellsWhetherItIsAutoScaled() {
		NativeImage image = new NativeImage(Host(1, 1, 1), 0, 0, 10, 10);
		Assert.False(image.AutoScaled);
		image.Mode = "CStretchImage";
		Assert.Equal(PictureBoxSizeMode.StretchImage, image.ControlRef.SizeMode);
		// Mode returns the string as it was given, while the mapping ignores case.
		Assert.Equal("CStretchImage", image.Mode);
		image.Mode = "cCenterImage";
		Assert.Equal(PictureBoxSizeMode.CenterImage, image.ControlRef.SizeMode);
		image.Mode = "other";
		Assert.Equal(PictureBoxSizeMode.Normal, image.ControlRef.SizeMode);
		// True with scale 1.5 and fixY 1; false with scale 1 even when both fix slots are 1.5.
		Assert.True(new NativeImage(Host(1.5, 1.5, 1), 0, 0, 10, 10).AutoScaled);
		Assert.False(new NativeImage(Host(1, 1.5, 1.5), 0, 0, 10, 10).AutoScaled);
	}

	[Fact]
	public void TheGame_FillsTheSlotsAndItsFormTakesNewLayers() {
		Game.Run(game => {
			CEnhancedForm form = game.mainForm;
			Listview list = new Listview(form, 0, 0, 100, 50);
			// With the scale slots that the game fills, the small image size comes back as 16 x
			// 16.
			Assert.Equal(new[] { 16, 16 }, list.GetSmallImageSize());
			NativeFormImage layers = new NativeFormImage();
			// The new back layer replaces form.bitmap and form.graphics, so later drawing through
			// form.graphics lands in this bitmap.
			Bitmap back = layers.SetNativeBackLayer(form);
			Assert.Same(back, form.bitmap);
			Assert.Equal(form.ClientSize, back.Size);
			Assert.Equal(form.BackColor.ToArgb(), back.GetPixel(319, 239).ToArgb());
			form.graphics.FillRectangle(Brushes.Red, 0, 0, 1, 1);
			Assert.Equal(Color.Red.ToArgb(), back.GetPixel(0, 0).ToArgb());
			Bitmap fore = layers.SetNativeForeLayer(form);
			Assert.Same(fore, form.foreBitmap);
			// The fore layer starts filled with transColor, so OnPaint leaves all of it out until
			// something is drawn on it.
			Assert.Equal(game.transColor.ToArgb(), fore.GetPixel(319, 239).ToArgb());
			form.foreGraphics.FillRectangle(Brushes.Red, 0, 0, 1, 1);
			Assert.Equal(Color.Red.ToArgb(), fore.GetPixel(0, 0).ToArgb());
		});
	}
}
