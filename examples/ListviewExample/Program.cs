using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using ControlsExDevice;
using MonthCalendar = ControlsExDevice.MonthCalendar;

// A form with the library's Listview, MonthCalendar and NativeImage. A click on a column header
// sorts the list by that column and prints the first column.
class Program {
	static Listview list;

	static void Main() {
		// The library's constructors read the scale factors from these slots, as the game fills them.
		foreach (string slot in new[] { "scaleX", "scaleY", "fixX", "fixY" }) { Thread.SetData(Thread.GetNamedDataSlot(slot), 1.0); }
		Form form = new Form();
		form.Text = "ControlsExDevice";
		form.ClientSize = new System.Drawing.Size(440, 240);
		list = new Listview(form, 5, 5, 220, 160);
		list.View = (int)View.Details;
		list.AddColumnHeader("Card");
		list.AddColumnHeader("Rank");
		list.AddColumnHeader("Suit");
		list.AddItemArray(new[] { "Queen", "12", "Hearts" });
		list.AddItemArray(new[] { "Ace", "14", "Spades" });
		list.AddItemArray(new[] { "Nine", "9", "Clubs" });
		list.ColumnClick += Sort;
		MonthCalendar calendar = new MonthCalendar(form, 230, 5);
		calendar.BoldedDates = new double[] { new DateTime(2026, 12, 24).Ticks, new DateTime(2026, 12, 31).Ticks };
		NativeImage image = new NativeImage(form, 5, 170, 64, 64);
		image.Mode = "cCenterImage";
		image.LoadPicture(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "picture.png"));
		Console.WriteLine("DLLversion " + list.DLLversion);
		form.Shown += delegate { list.SortItems(true, true); Print(); };
		Application.Run(form);
	}

	/// <summary>
	/// The sender is {the Listview, "ColumnClick"}; column 1 holds numbers.
	/// </summary>
	static void Sort(object sender, EventArgs e) {
		int column = list.ColumnClicked;
		if (column == 0) { list.SortItems(true, true); } else { list.SortSubItems(column - 1, true, column != 1); }
		Print();
	}

	/// <summary>
	/// Mono's ListViewItem.Clone, which the sorts use, leaves the copies' sub-items tied to the
	/// original items, and Mono then fails to draw them: each row is added again as a new item.
	/// </summary>
	static void Print() {
		for (int i = 0; i < list.ItemCount; i++) {
			list.AddItemArray(new[] { list.GetItem(0), list.GetSubItem(0, 0), list.GetSubItem(0, 1) });
			list.RemoveItem(0);
		}
		string[] items = new string[list.ItemCount];
		for (int i = 0; i < items.Length; i++) { items[i] = list.GetItem(i); }
		Console.WriteLine("sorted: " + string.Join(" ", items));
	}
}
