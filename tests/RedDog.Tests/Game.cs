using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;
using Dbasic;
using Dbasic.EnhancedControls;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the real program and works its controls once the form is shown.
/// </summary>
static class Game {
	public static readonly string Dir = Path.GetDirectoryName(new Uri(typeof(b4p).Assembly.CodeBase).LocalPath);
	public static readonly string Ini = Path.Combine(Dir, "Red Dog.ini");

	/// <summary>
	/// Writes the settings file, or deletes it where ini is null.
	/// </summary>
	public static void Settings(string ini) {
		if (ini == null) { File.Delete(Ini); } else { File.WriteAllText(Ini, ini); }
	}

	/// <summary>
	/// Starts the program, runs work on the shown form, then closes it as a player would. Each
	/// message box is closed as it appears, and their captions must be the boxes expected.
	/// </summary>
	public static void Run(Action<b4p> work, params string[] boxes) {
		Exception error = null;
		List<string> shown = new List<string>();
		Timer closer = new Timer();
		closer.Interval = 100;
		closer.Tick += delegate {
			foreach (Form box in Application.OpenForms) {
				if (!(box is CEnhancedForm)) { shown.Add(box.Text); box.Close(); break; }
			}
		};
		closer.Start();
		EventHandler idle = null;
		idle = delegate {
			Application.Idle -= idle;
			b4p game = (b4p)Thread.GetData(Thread.GetNamedDataSlot("b4p"));
			try { work(game); } catch (Exception e) { error = e; }
			game.mainForm.Close();
		};
		Application.Idle += idle;
		new b4p(new string[0]);
		closer.Dispose();
		if (error != null) { ExceptionDispatchInfo.Capture(error).Throw(); }
		Assert.Equal(boxes, shown);
	}

	public static Control Get(b4p game, string name) {
		return (Control)game.htControls[name];
	}

	public static void Click(b4p game, string name) {
		typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Get(game, name), new object[] { EventArgs.Empty });
	}

	public static int Chips(b4p game) {
		return int.Parse(Get(game, "__main_chips").Text);
	}

	public static object Field(b4p game, string name) {
		return typeof(b4p).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(game);
	}

	public static object Call(b4p game, string name, params object[] args) {
		return typeof(b4p).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(game, args);
	}

	/// <summary>
	/// Clicks New, then swaps these card ids to the top of the deck: the outer cards first, then
	/// the middle one. A card id i has the rank i % 13 + 1, and an ace (1) counts as 14.
	/// </summary>
	public static void NewHand(b4p game, params int[] ids) {
		Click(game, "__main_newbutton");
		int[] deck = (int[])Field(game, "var__main_deck");
		for (int i = 0; i < ids.Length; i++) {
			int j = Array.IndexOf(deck, ids[i]);
			deck[j] = deck[i];
			deck[i] = ids[i];
		}
	}
}
