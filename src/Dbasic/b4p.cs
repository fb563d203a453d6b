/*
 * Runs a Red Dog card game on a Windows Forms table and keeps the player's chip count and bet size
 * in a small INI file in the program folder. The constructor builds every control in initialize,
 * sets constants and file names in _globals, and then calls __main_app_start, which loads the card
 * images, restores the saved values and shows the form. A hand goes from New (shuffle) to Ante
 * (bet and deal the two outer cards), then an optional Raise, then the middle card. All of these
 * steps share the deck, cards, nextcard and odds fields, and the chips label holds the running
 * balance. The INI helpers read through one reader stream and write through one temp-file stream,
 * and both are kept in htStreams under fixed keys, so only one INI call can be open at a time.
 */
using Microsoft.VisualBasic;
using System;
using Dbasic.EnhancedControls;
using Dbasic;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Reflection;
using System.IO;
using Timer = System.Windows.Forms.Timer;

namespace Dbasic {
	public class b4p {

		/// <summary>
		/// Entry point. All the work, including the message loop, runs inside the b4p constructor.
		/// </summary>
		[MTAThread] static void Main(string[] args) { new b4p(args); }

		public CEnhancedForm mainForm;
		public CEnhancedForm shownForm;
		public CEnhancedObject CEnhancedObject;
		/// <summary>
		/// Fixed en-US culture used for every number-to-string conversion and parse in this class,
		/// so chip counts such as "4950" read and write the same way whatever the device locale is.
		/// </summary>
		public static System.Globalization.CultureInfo cul = new System.Globalization.CultureInfo("en-US", false);

		public Color transColor = Color.Violet;

		public static double scaleX = 1;
		public static double scaleY = 1;
		public static double fixX = 1;
		public static double fixY = 1;
		public static bool autoScale = false;

		public SolidBrush foreBrush = new SolidBrush(Color.Violet);

		/// <summary>
		/// Maps each sub's name to a del0 or del1 delegate. It is filled in initialize so that a
		/// sub can be reached by its string name.
		/// </summary>
		public Hashtable htSubs = new Hashtable();
		/// <summary>
		/// Holds every control, image list and library object, keyed by name. cleartable, dealcard
		/// and antebutton_click build names at run time and cast what they find here. ShowError and
		/// CloseProgram walk it to pause timers and to dispose objects.
		/// </summary>
		public CHtControls htControls = new CHtControls();

		public CaseInsensitiveComparer caseNotCompare;
		public Comparer caseCompare;
		public CCompareNumbers numbersCompare;

		public System.Text.ASCIIEncoding ae = new System.Text.ASCIIEncoding();

		public bool quitFlag = false;

		public string sender = "";

		/// <summary>
		/// Open file streams keyed by name. Hashtable.Add throws on a duplicate key, so each stream
		/// must be closed and removed before its key is used again. CloseProgram closes whatever is
		/// still here.
		/// </summary>
		public Hashtable htStreams = new Hashtable();

		Other Other;

		object[] localVars = null;

		public string dateFormat;
		public string timeFormat;

		public string b4pdir;

		public static string cPPC;

		public Thread tdRunning;
		public Exception lastError;

		public delegate string del0();
		public delegate string del1(string a);
		public delegate string del2(string a, string b);
		public delegate string del3(string a, string b, string c);

		Random rnd = new Random();

		string[] var__main_args;
		string var__inifiles_hrfile = "";
		string var__inifiles_hwfile = "";
		/// <summary>
		/// Line kinds returned by __inifiles_getline. _globals sets them to 0 through 5 (eof,
		/// empty, header, definition, comment, error), and the INI loops compare the line kind
		/// against their string forms.
		/// </summary>
		int var__inifiles_ceof;
		int var__inifiles_cempty;
		int var__inifiles_cheader;
		int var__inifiles_cdefinition;
		int var__inifiles_ccomment;
		int var__inifiles_cerror;
		CEnhancedForm __main_reddogform;
		CEnhancedPanel __main_panel1;
		CEnhancedImageButton __main_raisebutton;
		CEnhancedImageButton __main_antebutton;
		CEnhancedImageButton __main_helpbutton;
		CEnhancedPanel __main_panel2;
		CEnhancedButton __main_newbutton;
		CEnhancedLabel __main_chips;
		CEnhancedLabel __main_label15;
		CEnhancedImageButton __main_raisewin;
		CEnhancedImageButton __main_antewin;
		/// <summary>
		/// The 52 card numbers 0..51. loaddeck fills them in order and newbutton_click shuffles
		/// them. Each number picks the card image (an index into imagelist1) and, through modulo
		/// 13, the card's rank.
		/// </summary>
		int[] var__main_deck;
		/// <summary>
		/// Ranks of the three dealt cards: slot 0 is left, 1 is middle, 2 is right. Each rank is
		/// 2..14, with an ace stored as 14. antebutton_click swaps slots 0 and 2 so that slot 0
		/// holds the lower rank.
		/// </summary>
		int[] var__main_cards;
		CEnhancedImage __main_image3;
		CEnhancedImage __main_image1;
		/// <summary>
		/// Index of the next deck entry to deal. It is reset to 0 on each shuffle, and no more than
		/// three cards are dealt per hand.
		/// </summary>
		int var__main_nextcard;
		/// <summary>
		/// Number of ranks strictly between the two outer cards. It is 1 or more once a hand
		/// reaches the spread branch.
		/// </summary>
		int var__main_spread;
		CEnhancedLabel __main_label14;
		CEnhancedLabel __main_label13;
		CEnhancedLabel __main_label12;
		CEnhancedLabel __main_label11;
		CEnhancedLabel __main_label10;
		CEnhancedLabel __main_label9;
		CEnhancedLabel __main_label8;
		CEnhancedLabel __main_label7;
		CEnhancedLabel __main_label6;
		CEnhancedLabel __main_label5;
		CEnhancedLabel __main_label4;
		CEnhancedLabel __main_label3;
		CEnhancedLabel __main_label2;
		CEnhancedLabel __main_label1;
		/// <summary>
		/// imagelist1 holds the card faces read from the data file. imagelist2 holds two bitmaps
		/// from resources: index 0 is the chip, index 1 is the empty spot.
		/// </summary>
		System.Collections.ArrayList __main_imagelist1;
		System.Collections.ArrayList __main_imagelist2;
		CEnhancedNumUpDown __main_size;
		CEnhancedLabel __main_label16;
		CEnhancedImage __main_image2;
		/// <summary>
		/// Whether the help browser is showing. helpbutton_click flips it.
		/// </summary>
		bool var__main_help;
		/// <summary>
		/// Payout multiple for the current spread. antebutton_click sets it and playspread reads
		/// it.
		/// </summary>
		int var__main_odds;
		/// <summary>
		/// Highest image index to load. loaddeck's loop includes this bound, so it reads 61 images
		/// (0 through 60).
		/// </summary>
		int var__main_maximage;
		string var__main_ininame = "";
		string var__main_section = "";
		string var__main_chipskey = "";
		string var__main_sizekey = "";
		string var__main_numchips = "";
		string var__main_defsize = "";
		string var__main_imstr = "";
		CEnhancedLabel __main_oddsdisplay;
		BinaryFile.BinaryFile __main_bin;
		WebBrowser.WebBrowser __main_browser;
		ControlsExDevice.Display __main_disp;
		public b4p(string[] args) {
			try {
				// CEnhancedObject and Other both take this instance and must exist before
				// initialize, which calls Other to load resource bitmaps.
				CEnhancedObject = new CEnhancedObject(this);
				Other = new Other(this);
				dateFormat = "MM/dd/yyyy";
				timeFormat = "HH:mm";
				// Records the thread that builds the controls, which is also the thread that later
				// runs the message loop.
				tdRunning = Thread.CurrentThread;
				b4pdir = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase);
				cPPC = "true";
				// CodeBase is a URI, so the directory comes back prefixed with "file:\", or "file:/"
				// under Mono; "file:" and a backslash after it are stripped so Path.Combine gives a
				// plain path. On a desktop run cPPC becomes "false", and the help handler reads that flag.
				if (b4pdir.StartsWith("file:")) {
					b4pdir = b4pdir.Remove(0, b4pdir.StartsWith("file:\\") ? 6 : 5);
					if (System.Environment.OSVersion.Platform != System.PlatformID.WinCE) { cPPC = "false"; }
				}
				// The flags are stored in named data slots on the current thread, so code running
				// on this same thread can look them up by slot name.
				Thread.SetData(Thread.GetNamedDataSlot("cPPC"), bool.Parse(cPPC));
				Thread.SetData(Thread.GetNamedDataSlot("optimized"), true);
				Thread.SetData(Thread.GetNamedDataSlot("b4p"), this);
				Thread.SetData(Thread.GetNamedDataSlot("version"), 6.9);
				var__main_args = args; autoScale = true;
				// The order matters. initialize creates the controls that __main_app_start uses,
				// and _globals must set the INI line constants and file names before
				// __main_app_start reads the INI file.
				initialize(); _globals(); __main_app_start();
				// The message loop starts only if something set shownForm during startup.
				// Otherwise the constructor returns and the program ends.
				if (shownForm != null) {
					Application.Run(shownForm);
				}
			} catch (Exception e) {
				// Any exception that escapes startup ends here with a message box, and the program
				// exits when Main returns.
				MessageBox.Show("Error loading program.\n" + e.Message, "Basic4ppc", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
			}
		}
		/// <summary>
		/// Sets the INI line-kind constants, sizes the deck and card arrays, and sets the INI file,
		/// section, key and default strings. Like every sub here, it returns "".
		/// </summary>
		private string _globals() {
			var__inifiles_ceof = 0;
			var__inifiles_cempty = 1;
			var__inifiles_cheader = 2;
			var__inifiles_cdefinition = 3;
			var__inifiles_ccomment = 4;
			var__inifiles_cerror = 5;
			var__main_deck = new int[52];
			var__main_cards = new int[3];
			var__main_maximage = 60;
			// The INI file name is relative. Every INI helper combines it with b4pdir.
			var__main_ininame = "Red Dog.ini";
			var__main_section = "Status";
			var__main_chipskey = "Chips";
			var__main_sizekey = "Size";
			var__main_defsize = "100";
			var__main_numchips = "5000";
			var__main_imstr = "Image";
			return "";
		}
		/// <summary>
		/// Hooks a named sub to an event of the object stored under name. Enhanced controls
		/// register the handler themselves; any other object goes through CEnhancedObject.
		/// </summary>
		private void AddRuntimeEvent(string name, string eventName, string subName) {
			if (htControls[name] is IEnhancedControl) {
				((IEnhancedControl)htControls[name]).AddRunTimeEvent(eventName, subName);
			} else {
				CEnhancedObject.AddRunTimeEvent(htControls[name], name, eventName, subName);
			}
		}
		/// <summary>
		/// String equality that also treats "" and "0" as equal in either order, so an empty value
		/// matches zero. For example, ("", "0") and ("0", "") are true, while ("0", "00") is false.
		/// </summary>
		public bool CompareEqual(string lSide, string rSide) {
			if ((lSide == "" && rSide == "0") || (lSide == "0" && rSide == "")) { return true; }
			return (lSide == rSide);
		}
		/// <summary>
		/// One-sided version: only an empty left side equals "0" on the right. Most tests in this
		/// file pass a fixed right side, as in LCompareEqual(text, "Ante").
		/// </summary>
		public bool LCompareEqual(string lSide, string rSide) {
			if ((lSide == "" && rSide == "0")) { return true; }
			return (lSide == rSide);
		}
		/// <summary>
		/// Mirror of LCompareEqual: only "0" on the left equals "" on the right. The INI helpers
		/// call it with the built "[section]" text on the left, which starts with '[' and so is
		/// never "0".
		/// </summary>
		public bool RCompareEqual(string lSide, string rSide) {
			if ((lSide == "0" && rSide == "")) { return true; }
			return (lSide == rSide);
		}
		/// <summary>
		/// Reports an exception from a sub and asks whether to go on. Running timers are paused
		/// while the dialog is up and restarted only if the user continues. Answering No sets
		/// quitFlag, closes the main form and returns true. Once quitFlag is set, later errors
		/// return true at once with no dialog, so a shutdown does not pile up messages.
		/// </summary>
		public bool ShowError(Exception ex, string subName) {
			// Restores the normal cursor in case the failing sub left a wait cursor showing.
			Cursor.Current = Cursors.Default;
			if (quitFlag) { return true; } else {
				ArrayList timersDisabled = new ArrayList(); object o;
				// Only timers that were running are recorded, so the restart loop does not turn on
				// timers that were already stopped.
				foreach (DictionaryEntry de in htControls) { o = de.Value; if (o is Timer && ((Timer)o).Enabled) { ((Timer)o).Enabled = false; timersDisabled.Add(o); } }
				if (MessageBox.Show("An error occurred on sub " + subName + ".\r\n\r\n" + ex.Message + "\r\nContinue?", "Basic4ppc", MessageBoxButtons.YesNo, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1) == DialogResult.No) {
					quitFlag = true; if (mainForm != null) { mainForm.Close(); } return true;
				} else { foreach (Timer ti in timersDisabled) { ti.Enabled = true; } return false; }
			}
		}
		/// <summary>
		/// Tears everything down at exit. It marks the program as quitting, clears the object-name
		/// map, closes every open stream, closes the forms other than mainForm, stops timers and
		/// disposes anything disposable. Errors from Dispose are swallowed so one control cannot
		/// stop the rest from being released.
		/// </summary>
		public void CloseProgram() {
			// quitFlag is set first so that ShowError stays silent for any error raised during the
			// teardown.
			quitFlag = true; shownForm = null;
			if (CEnhancedObject.htShemotAzamim != null) { CEnhancedObject.htShemotAzamim.Clear(); }
			foreach (DictionaryEntry streamEntry in htStreams) { ((IStream)streamEntry.Value).Close(); } htStreams.Clear();
			object o; CEnhancedForm form;
			foreach (DictionaryEntry de in htControls) { 
				o = de.Value;
				if (o is CEnhancedForm && o != mainForm) { form = (CEnhancedForm)o; form.Close(); }
				else if (o is Timer) { ((Timer)o).Enabled = false; }
				try { if (o != null && o is IDisposable) { ((IDisposable)o).Dispose(); } } catch { }
			}
			htControls.Clear();
			GC.Collect();
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Sets up play once the controls exist. It creates the Display and browser objects, puts
		/// the chip bitmap on the win spots, restores chips and bet size from the INI file, loads
		/// the card images, clears the table and shows the form.
		/// </summary>
		private string __main_app_start() {
		  try {
		
		      // An object of the same name may already be in the name map. Its entry is dropped
		      // before the new Display replaces it, so htShemotAzamim keeps one name for each live
		      // object.
		      if (htControls["__main_disp"] != null) {
		         CEnhancedObject.htShemotAzamim.Remove(htControls["__main_disp"]);
		      }
		      __main_disp = new ControlsExDevice.Display();
		      htControls["__main_disp"] = __main_disp;
		      CEnhancedObject.htShemotAzamim[__main_disp] = "__main_disp";
		      // Orientation is set to 90 for play, and __main_reddogform_close sets it back to 0.
		      __main_disp.Orientation = 90;
		      if (htControls["__main_browser"] != null) {
		         CEnhancedObject.htShemotAzamim.Remove(htControls["__main_browser"]);
		      }
		      // The browser covers the form from 0,0 over 320 by 240, scaled by fixX and fixY. It
		      // starts hidden, and helpbutton_click shows it.
		      __main_browser = new WebBrowser.WebBrowser((Control)CEnhancedObject.GetControlStringOrRef("main", "RedDogForm"),(int)(0.0 * fixX), (int)(0.0 * fixY), (int)(320.0 * fixX), (int)(240.0 * fixY));
		      htControls["__main_browser"] = __main_browser;
		      CEnhancedObject.htShemotAzamim[__main_browser] = "__main_browser";
		      __main_browser.Visible = bool.Parse("false".ToLower(cul));
		      var__main_help = bool.Parse("false");
		      // The win spots get the chip bitmap now. They stay hidden until a hand is won.
		      __main_antewin.MyBitmap =  Other.GetBitmapFromString(__main_imagelist2[0]);
		      __main_raisewin.MyBitmap =  Other.GetBitmapFromString(__main_imagelist2[0]);
		      // Saved chips and bet size are read back. If there is no INI file, section or key,
		      // the defaults "5000" and "100" are used.
		      __main_chips.Text = __inifiles_getstring(ref var__main_ininame, ref var__main_section, ref var__main_chipskey, ref var__main_numchips);
		      __main_size.Text = __inifiles_getstring(ref var__main_ininame, ref var__main_section, ref var__main_sizekey, ref var__main_defsize);
		      // The up-down steps by 50, with a floor of 50 and the ceiling of 500 set in
		      // initialize.
		      __main_size.Increment = new Decimal(50);
		      __main_size.Minimum = new Decimal(50);
		      // loaddeck must run before any deal, because dealcard indexes imagelist1 by deck
		      // value.
		      __main_loaddeck();
		      __main_cleartable();
		      // The form is shown last, once all state is ready.
		      __main_reddogform.show();
		      return "";
		  } catch (Exception __ex) {
		      // Errors here and in every sub below go to ShowError, and the sub still returns "".
		      ShowError(__ex, "_main_app_start");
		      return "";
		  }
		}
		/// <summary>
		/// Saves state when the form closes. It sets the display orientation back to 0, then writes
		/// the chips label text and the bet size to the INI file. Each putstring call rewrites the
		/// whole file through its temp copy.
		/// </summary>
		private string __main_reddogform_close() {
		  try {
		
		      string __v1 = "";
		      __main_disp.Orientation=0;
		      __v1 = __main_chips.Text;
		      __inifiles_putstring(ref var__main_ininame, ref var__main_section, ref var__main_chipskey, ref __v1);
		      // Value is used rather than Text, so the saved size is the up-down's number
		      // formatted in en-US.
		      __v1 = __main_size.Value.ToString(cul);
		      __inifiles_putstring(ref var__main_ininame, ref var__main_section, ref var__main_sizekey, ref __v1);
		      return "";
		  } catch (Exception __ex) {
		      ShowError(__ex, "_main_reddogform_close");
		      return "";
		  }
		}
		/// <summary>
		/// Loads the card faces and resets the deck. It opens the card data file, reads images into
		/// imagelist1 one after another, closes the file, and sets the deck to 0..51 in order.
		/// </summary>
		private string __main_loaddeck() {
		  try {
		
		      string __v1 = "";
		      double __v2, __v3, __v4, __v5;
		      __main_imagelist1.Clear();
		      // The card data file in the program folder is opened read/write with OpenOrCreate,
		      // so a missing file becomes an empty one instead of failing to open.
		      htStreams.Add("_main_c1", new CStreamRandom(Path.Combine(b4pdir, "Deck58x82x61.dat"), FileMode.OpenOrCreate, FileAccess.ReadWrite));
		      if (htControls["__main_bin"] != null) {
		         CEnhancedObject.htShemotAzamim.Remove(htControls["__main_bin"]);
		      }
		      // BinaryFile reads from the stream registered just above under "_main_c1".
		      __main_bin =  new BinaryFile.BinaryFile((System.IO.Stream) htStreams["_main_c1"], bool.Parse("true".ToLower(cul)));
		      htControls["__main_bin"] = __main_bin;
		      CEnhancedObject.htShemotAzamim[__main_bin] = "__main_bin";
		      __v1 = "0";
		      __v2 = var__main_maximage;
		      // Counts from 0 to 60 inclusive. Each pass pulls the next image from the file, so
		      // the file must hold at least 61 images in order, and imagelist1[n] is the nth
		      // image. The counter is kept both as a double and as the string __v1.
		      for (__v3 = (__v1 == "" ? 0 : double.Parse(__v1, cul)); __v3 <= __v2; ) {
		         __main_imagelist1.Add(Other.GetBitmapFromString(__main_bin.RetrieveImage()));
		         __v1 = (__v3= (__v3 + 1)).ToString(cul);
		      }
		      // Closing and removing the stream frees the "_main_c1" key, so a later loaddeck call
		      // can add it again.
		      if (htStreams.Contains("_main_c1")) {
		         ((IStream) htStreams["_main_c1"]).Close(); htStreams.Remove("_main_c1"); GC.Collect();
		      }
		      __v1 = "0";
		      __v4 = var__main_deck.GetLength(0)-1;
		      // Fills deck[i] = i for i from 0 to 51, an unshuffled deck. newbutton_click shuffles
		      // it before each hand.
		      for (__v5 = (__v1 == "" ? 0 : double.Parse(__v1, cul)); __v5 <= __v4; ) {
		         var__main_deck[(int)(__v1 == "" ? 0 : double.Parse(__v1, cul))] = (int)(__v1 == "" ? 0 : double.Parse(__v1, cul));
		         __v1 = (__v5= (__v5 + 1)).ToString(cul);
		      }
		      return "";
		  } catch (Exception __ex) {
		      ShowError(__ex, "_main_loaddeck");
		      return "";
		  }
		}
		/// <summary>
		/// Resets the table between hands. It hides the three card images, clears every label
		/// highlight, hides the win spots, and puts the empty-spot bitmap and the captions back on
		/// the bet buttons.
		/// </summary>
		private string __main_cleartable() {
		  try {
		
		      string __v1 = "";
		      double __v2, __v3, __v4, __v5;
		      __v1 = "1";
		      __v2 = 3;
		      // Image1..Image3 are hidden. Their names are built from "Image" plus 1..3 and looked
		      // up in htControls.
		      for (__v3 = (__v1 == "" ? 0 : double.Parse(__v1, cul)); __v3 <= __v2; ) {
		         ((CEnhancedImage) htControls["_" + Other.FixRuntimeControlName(var__main_imstr + __v1,"main").ToLower(cul)]).Visible = bool.Parse("false".ToLower(cul));
		         __v1 = (__v3= (__v3 + 1)).ToString(cul);
		      }
		      __v1 = "1";
		      __v4 = 14;
		      // Labels 1..14 (the spread numbers and the C, P, T markers) go back to (0,128,0),
		      // which removes any highlight left from the last hand.
		      for (__v5 = (__v1 == "" ? 0 : double.Parse(__v1, cul)); __v5 <= __v4; ) {
		         ((CEnhancedLabel) htControls["_" + Other.FixRuntimeControlName("Label" +  __v1,"main").ToLower(cul)]).BackColor = Color.FromArgb(0, 128, 0);
		         __v1 = (__v5= (__v5 + 1)).ToString(cul);
		      }
		      __main_antewin.Visible = bool.Parse("false".ToLower(cul));
		      __main_raisewin.Visible = bool.Parse("false".ToLower(cul));
		      // The bet spots get the empty bitmap and their captions back. antebutton_click
		      // relies on this: the caption "Ante" means no bet has been placed yet.
		      __main_antebutton.MyBitmap =  Other.GetBitmapFromString(__main_imagelist2[1]);
		      __main_raisebutton.MyBitmap =  Other.GetBitmapFromString(__main_imagelist2[1]);
		      __main_antebutton.Text = "Ante";
		      __main_raisebutton.Text = "Raise";
		      __main_oddsdisplay.Text = "";
		      return "";
		  } catch (Exception __ex) {
		      ShowError(__ex, "_main_cleartable");
		      return "";
		  }
		}
		/// <summary>
		/// Starts a hand. It clears the table, plays the shuffle sound, shuffles the deck, resets
		/// nextcard, tops up a low balance and enables Ante. New stays disabled until the hand
		/// ends, so the deck cannot be reshuffled mid-hand.
		/// </summary>
		private string __main_newbutton_click() {
		  try {
		
		      string __v1 = "";
		      string __v2 = "";
		      int __v3 = 0;
		      double __v4, __v5;
		      __main_newbutton.Enabled = bool.Parse("false".ToLower(cul));
		      __main_cleartable();
		      Other.Sound(Path.Combine(b4pdir, "Shuffle.wav"));
		      // Sleep blocks the UI thread for 700 ms, so the shuffle sound plays before bets are
		      // called for.
		      Thread.Sleep((int)(700));
		      __v1 = "0";
		      __v4 = var__main_deck.GetLength(0)-1;
		      // For each position i from 0 to 51, swaps deck[i] with deck[r], where r comes from
		      // rnd.Next(0, 52), whose upper bound is exclusive. For example, i=0 and r=37 trade
		      // deck[0] and deck[37]. The deck stays a permutation of 0..51.
		      for (__v5 = (__v1 == "" ? 0 : double.Parse(__v1, cul)); __v5 <= __v4; ) {
		         __v2 = rnd.Next(0,  (int)(var__main_deck.GetLength(0))).ToString(cul);
		         __v3 = (int)(var__main_deck[(int)(__v2 == "" ? 0 : double.Parse(__v2, cul))]);
		         var__main_deck[(int)(__v2 == "" ? 0 : double.Parse(__v2, cul))] = (int)(var__main_deck[(int)(__v1 == "" ? 0 : double.Parse(__v1, cul))]);
		         var__main_deck[(int)(__v1 == "" ? 0 : double.Parse(__v1, cul))] = (int)(__v3);
		         __v1 = (__v5= (__v5 + 1)).ToString(cul);
		      }
		      // Deals from the top of the freshly shuffled deck.
		      var__main_nextcard = 0;
		      // A balance under 200 is reset to 5000 before betting. For example, 150 becomes
		      // 5000, while exactly 200 is left alone.
		      if ((double.Parse(__main_chips.Text, cul)) < 200) {
		         __main_chips.Text = "5000";
		         ((int)MessageBox.Show("You were short of funds so you have been given a top up", "Red Dog", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)).ToString(cul);
		      }
		      Other.Sound(Path.Combine(b4pdir, "BetsPlease.wav"));
		      __main_antebutton.Enabled = bool.Parse("true".ToLower(cul));
		      return "";
		  } catch (Exception __ex) {
		      ShowError(__ex, "_main_newbutton_click");
		      return "";
		  }
		}
		/// <summary>
		/// Handles both clicks of Ante. While the caption reads "Ante", it places the bet and deals
		/// the two outer cards. It settles a pair or consecutive ranks at once; otherwise it shows
		/// the spread odds and enables Raise. Once the caption holds the bet amount, a second click
		/// stands without raising and plays the middle card.
		/// </summary>
		private string __main_antebutton_click() {
		  try {
		
		      int __v1 = 0;
		      // Ante is disabled and the bet size locked at once, so the amount cannot change
		      // mid-hand. playspread later compares the raise caption against this same size
		      // value.
		      __main_antebutton.Enabled = bool.Parse("false".ToLower(cul));
		      __main_size.Enabled = bool.Parse("false".ToLower(cul));
		      if (LCompareEqual(__main_antebutton.Text, "Ante")) {
		         __main_antebutton.MyBitmap= Other.GetBitmapFromString(__main_imagelist2[0]);
		         // The caption now shows the ante amount, and the chips label is debited by it.
		         // For example, 5000 chips with size 100 leaves 4900.
		         __main_antebutton.Text = __main_size.Value.ToString(cul);
		         __main_chips.Text = ((double.Parse(__main_chips.Text, cul)) - (double.Parse(__main_antebutton.Text, cul))).ToString(cul);
		         // The cards go to positions 1 and 3 (array slots 0 and 2). The short sleeps and
		         // DoEvents let each card paint before the next step.
		         __main_dealcard("1");
		         Thread.Sleep((int)(250));
		         __main_dealcard("3");
		         Thread.Sleep((int)(250));
		         Application.DoEvents();
		         // Sorts the outer pair so that cards[0] holds the lower rank. The spread formula
		         // and playspread's between test both depend on this.
		         if ((double)(var__main_cards[0]) > (double)(var__main_cards[2])) {
		            __v1 = (int)(var__main_cards[0]);
		            var__main_cards[0] = (int)(var__main_cards[2]);
		            var__main_cards[2] = (int)(__v1);
		         }
		         // Pair: both outer ranks are equal. The odds show 11/1 and the middle card is
		         // dealt at once, with no raise offered.
		         if (CompareEqual(var__main_cards[0].ToString(cul),  var__main_cards[2].ToString(cul))) {
		            __main_label13.BackColor = Color.FromArgb(-65536);
		            __main_oddsdisplay.Text = " 11/1";
		            Application.DoEvents();
		            Other.Sound(Path.Combine(b4pdir, "Pair.wav"));
		            Thread.Sleep((int)(1500));
		            __main_dealcard("2");
		            Thread.Sleep((int)(250));
		            Application.DoEvents();
		            // Three of a kind pays 11 times the ante plus the ante back. For example, with
		            // ante 100: 4900 + 1100 + 100 = 6100.
		            if (CompareEqual(var__main_cards[0].ToString(cul),  var__main_cards[1].ToString(cul))) {
		               __main_label13.BackColor = Color.FromArgb(0, 128, 0);
		               __main_label14.BackColor = Color.FromArgb(-65536);
		               __main_antewin.Text = ((11) * (double.Parse(__main_antebutton.Text, cul))).ToString(cul);
		               __main_antewin.MyBitmap = Other.GetBitmapFromString(__main_imagelist2[0]);
		               __main_antewin.Visible = bool.Parse("true".ToLower(cul));
		               __main_chips.Text = ((((double.Parse(__main_chips.Text, cul)) + (double.Parse(__main_antewin.Text, cul))) + (double.Parse(__main_antebutton.Text, cul)))).ToString(cul);
		               Application.DoEvents();
		               Other.Sound(Path.Combine(b4pdir, "ThreeOfaKind.wav"));
		               Thread.Sleep((int)(1000));
		               Other.Sound(Path.Combine(b4pdir, "PlayerWins.wav"));
		               Thread.Sleep((int)(1000));
		            } else {
		               // A pair without a matching third card is a tie: tiedhand returns the ante.
		               __main_tiedhand("NoThreeofAKind.wav");
		            }
		            // The hand is over, so New and the bet size come back.
		            __main_newbutton.Enabled = bool.Parse("true".ToLower(cul));
		            __main_size.Enabled = bool.Parse("true".ToLower(cul));
		         } else if (CompareEqual(((var__main_cards[0]) + 1).ToString(cul),  var__main_cards[2].ToString(cul))) {
		            __main_label12.BackColor = Color.FromArgb(-65536);
		            __main_oddsdisplay.Text = "Push";
		            Application.DoEvents();
		            __main_tiedhand("consecutive.wav");
		            __main_newbutton.Enabled = bool.Parse("true".ToLower(cul));
		            __main_size.Enabled = bool.Parse("true".ToLower(cul));
		         } else {
		            // The spread is high - low - 1, the number of ranks strictly between the two.
		            // For example, 4 and 9 give 4 (5, 6, 7, 8), and 6 and 8 give 1.
		            var__main_spread = (int)(((double)(var__main_cards[2]) - (double)(var__main_cards[0])) - 1);
		            // Payout table: spread 1 pays 5, 2 pays 4, 3 pays 2, and anything wider pays
		            // 1. So 6 and 8 pay 5/1, while 2 and an ace (14) give spread 11 and pay 1/1.
		            switch (var__main_spread.ToString(cul)) {
		               case "1" : {
		                  var__main_odds = 5;
		                  break;
		                  }
		               case "2" : {
		                  var__main_odds = 4;
		                  break;
		                  }
		               case "3" : {
		                  var__main_odds = 2;
		                  break;
		                  }
		               default:  {
		                  var__main_odds = 1;
		                  break;
		               }
		            }
		            ((CEnhancedLabel) htControls["_" + Other.FixRuntimeControlName("Label" +  var__main_spread.ToString(cul),"main").ToLower(cul)]).BackColor = Color.FromArgb(-65536);
		            // The highlighted label is the one whose number equals the spread, so spread
		            // 11 lights Label11. The display then reads " 5/1", " 4/1", " 2/1" or " 1/1".
		            __main_oddsdisplay.Text = " " + (var__main_odds).ToString(cul) + "/1";
		            Application.DoEvents();
		            Other.Sound(Path.Combine(b4pdir, "SpreadIs.wav"));
		            Thread.Sleep((int)(1000));
		            // The sound file name is built from the spread, from spread1.wav up to
		            // spread11.wav.
		            Other.Sound(Path.Combine(b4pdir, "spread" + (var__main_spread).ToString(cul) + ".wav"));
		            Thread.Sleep((int)(250));
		            // Both buttons are re-enabled: Ante now means stand, and Raise adds a second
		            // stake equal to the ante.
		            __main_antebutton.Enabled = bool.Parse("true".ToLower(cul));
		            __main_raisebutton.Enabled = bool.Parse("true".ToLower(cul));
		         }
		      } else {
		         // The caption is no longer "Ante", so this is the stand click.
		         __main_playspread();
		      }
		      return "";
		  } catch (Exception __ex) {
		      ShowError(__ex, "_main_antebutton_click");
		      return "";
		  }
		}
		/// <summary>
		/// Places a raise equal to the current bet size and plays the hand at once. Ante is
		/// disabled as its own click does, so the settled hand cannot be played again.
		/// </summary>
		private string __main_raisebutton_click() {
		  // Because the raise is debited before playspread runs, a loss leaves both stakes taken
		  // from the balance.
		  try {
		
		      // Ante is disabled so the stand path cannot run after a raise.
		      __main_antebutton.Enabled = bool.Parse("false".ToLower(cul));
		      __main_raisebutton.MyBitmap= Other.GetBitmapFromString(__main_imagelist2[0]);
		      // The raise caption becomes the bet size. playspread detects a raise by this exact
		      // text matching the size value.
		      __main_raisebutton.Text = __main_size.Value.ToString(cul);
		      // The raise amount is debited. For example, 4900 - 100 = 4800.
		      __main_chips.Text = ((double.Parse(__main_chips.Text, cul)) - (double.Parse(__main_raisebutton.Text, cul))).ToString(cul);
		      __main_playspread();
		      return "";
		  } catch (Exception __ex) {
		      ShowError(__ex, "_main_raisebutton_click");
		      return "";
		  }
		}
		/// <summary>
		/// Deals the next deck card to position i ("1" to "3"). It puts the rank in cards[i-1],
		/// shows the face in Image i and advances nextcard. The rank is the deck value mod 13 plus
		/// 1, with 1 lifted to 14 so aces rank high. For example, 27 gives 27 % 13 = 1, so rank 2;
		/// 13 gives 0, then 1, then 14; 51 gives rank 13.
		/// </summary>
		private string __main_dealcard(string __passed__main_i) {
		  try {
		
		      string __v1 = "";
		// Position i is turned into a zero-based array slot, so "1" maps to cards[0] and "3" to
		// cards[2].
		__v1 = ((__passed__main_i == "" ? 0 : double.Parse(__passed__main_i, cul)) - 1).ToString(cul);
		      Other.Sound(Path.Combine(b4pdir, "Deal.wav"));
		      var__main_cards[(int)(__v1 == "" ? 0 : double.Parse(__v1, cul))] = (int)(((var__main_deck[(int)(var__main_nextcard)]) % 13) + 1);
		      if (LCompareEqual(var__main_cards[(int)(__v1 == "" ? 0 : double.Parse(__v1, cul))].ToString(cul), "1")) {
		         var__main_cards[(int)(__v1 == "" ? 0 : double.Parse(__v1, cul))] = 14;
		      }
		      ((CEnhancedImage) htControls["_" + Other.FixRuntimeControlName(var__main_imstr + __passed__main_i,"main").ToLower(cul)]).MyBitmap = Other.GetBitmapFromString(__main_imagelist1[(int)(var__main_deck[(int)(var__main_nextcard)])]);
		      ((CEnhancedImage) htControls["_" + Other.FixRuntimeControlName(var__main_imstr + __passed__main_i,"main").ToLower(cul)]).Visible = bool.Parse("true".ToLower(cul));
		      // Advances to the next deck entry. Only the deck order decides which card comes
		      // next.
		      var__main_nextcard = (int)((var__main_nextcard) + 1);
		      return "";
		  } catch (Exception __ex) {
		      ShowError(__ex, "_main_dealcard");
		      return "";
		  }
		}
		/// <summary>
		/// Deals the middle card and settles the hand. A win needs cards[0] &lt; middle &lt;
		/// cards[2] strictly, so a middle card equal to either end loses. The ante pays odds times
		/// the ante plus the ante back, and a raise is paid the same again. For example, with odds
		/// 5, ante 100, raise 100 and 4800 chips: 4800 + 500 + 100 = 5400, then + 500 + 100 = 6000.
		/// </summary>
		private string __main_playspread() {
		  try {
		
		      // Raise is turned off so it cannot be pressed a second time.
		      __main_raisebutton.Enabled = bool.Parse("false".ToLower(cul));
		      __main_dealcard("2");
		      Thread.Sleep((int)(250));
		      Application.DoEvents();
		      if ((((double)(var__main_cards[0]) < (double)(var__main_cards[1])) && ((double)(var__main_cards[1]) < (double)(var__main_cards[2])))) {
		         __main_antewin.Text = ((var__main_odds) * (double.Parse(__main_antebutton.Text, cul))).ToString(cul);
		         __main_antewin.Visible = bool.Parse("true".ToLower(cul));
		         __main_chips.Text = ((((double.Parse(__main_chips.Text, cul)) + (double.Parse(__main_antewin.Text, cul))) + (double.Parse(__main_antebutton.Text, cul)))).ToString(cul);
		         // A raise is present only if the raise caption equals the current size value.
		         // Without one, the caption is still "Raise" from cleartable.
		         if (LCompareEqual(__main_raisebutton.Text, __main_size.Value.ToString(cul))) {
		            __main_raisewin.Text = __main_antewin.Text;
		            __main_raisewin.Visible = bool.Parse("true".ToLower(cul));
		            __main_chips.Text = ((((double.Parse(__main_chips.Text, cul)) + (double.Parse(__main_raisewin.Text, cul))) + (double.Parse(__main_raisebutton.Text, cul)))).ToString(cul);
		         }
		         Other.Sound(Path.Combine(b4pdir, "PlayerWins.wav"));
		         Thread.Sleep((int)(1000));
		      } else {
		         // On a loss, the bet spots go back to the empty bitmap and their captions. The
		         // ante and any raise already left the balance when they were placed.
		         __main_antebutton.MyBitmap = Other.GetBitmapFromString(__main_imagelist2[1]);
		         __main_antebutton.Text = "Ante";
		         // Without a raise the caption is still "Raise", so this test is false and that
		         // button is left as it is.
		         if (LCompareEqual(__main_raisebutton.Text, __main_size.Value.ToString(cul))) {
		            __main_raisebutton.MyBitmap = Other.GetBitmapFromString(__main_imagelist2[1]);
		            __main_raisebutton.Text = "Raise";
		         }
		         Other.Sound(Path.Combine(b4pdir, "DealerWins.wav"));
		         Thread.Sleep((int)(1000));
		      }
		      // The hand is over, so New and the bet size come back.
		      __main_newbutton.Enabled = bool.Parse("true".ToLower(cul));
		      __main_size.Enabled = bool.Parse("true".ToLower(cul));
		      return "";
		  } catch (Exception __ex) {
		      ShowError(__ex, "_main_playspread");
		      return "";
		  }
		}
		/// <summary>
		/// Returns the ante to the balance on a tied hand (no raise is ever placed on these paths).
		/// It then plays the sound named by the argument from the program folder, followed by
		/// Tie.wav. For example, 4900 chips with ante 100 becomes 5000.
		/// </summary>
		private string __main_tiedhand(string __passed__main_nature) {
		  try {
		
		      __main_chips.Text = ((double.Parse(__main_chips.Text, cul)) + (double.Parse(__main_antebutton.Text, cul))).ToString(cul);
		      Other.Sound(Path.Combine(b4pdir, __passed__main_nature));
		      Thread.Sleep((int)(1500));
		      Other.Sound(Path.Combine(b4pdir, "Tie.wav"));
		      Thread.Sleep((int)(1000));
		      return "";
		  } catch (Exception __ex) {
		      ShowError(__ex, "_main_tiedhand");
		      return "";
		  }
		}
		/// <summary>
		/// Toggles the help page. When help is off, it points the browser at Red Dog.html in the
		/// program folder and shows it, then brings the help button above the browser so the same
		/// button can hide it again.
		/// </summary>
		private string __main_helpbutton_click() {
		  try {
		
		      string __v1 = "";
		      string __v2 = "";
		      __v1 = "";
		      if (LCompareEqual(var__main_help.ToString().ToLower(cul), bool.Parse("false").ToString().ToLower(cul))) {
		         __v2 = "file://";
		         if (LCompareEqual(cPPC.ToLower(cul), "false")) {
		            __v2 =  __v2 + "/";
		         }
		         __main_browser.Navigate(__v2 + b4pdir + "/Red Dog.html");
		         __main_browser.BringToFront();
		         __main_browser.Visible = bool.Parse("true".ToLower(cul));
		         __main_helpbutton.BringToFront();
		         var__main_help = bool.Parse("true");
		      } else {
		         __main_browser.Visible = bool.Parse("false".ToLower(cul));
		         var__main_help = bool.Parse("false");
		      }
		      return "";
		  } catch (Exception __ex) {
		      ShowError(__ex, "_main_helpbutton_click");
		      return "";
		  }
		}
		/// <summary>
		/// Writes key=value under [section] in the INI file in the program folder. With no file, it
		/// creates one holding only that section. Otherwise it copies the file line by line into a
		/// temp file, replacing or inserting the key, then copies the temp file over the original
		/// and deletes the temp. The section must match the header text exactly; the key matches
		/// any definition line that begins with it.
		/// </summary>
		string __inifiles_putstring(ref string var__inifiles_inifile, ref string var__inifiles_section, ref string var__inifiles_key, ref string var__inifiles_value) {
		  try {
		
		      string __v1 = "";
		      string __v5 = "";
		      int var__inifiles_ltype = 0;
		      int var__inifiles_aftereqpos = 0;
		      bool __v6 = false;
		      bool __v7;
		      // File.Exists is compared as the lower-case string "false", so a missing file takes
		      // the create branch and returns early.
		      if (File.Exists(Path.Combine(b4pdir, var__inifiles_inifile)).ToString(cul).ToLower(cul) == bool.Parse("false").ToString(cul).ToLower(cul)) {
		         htStreams.Add("_inifiles_hwfile", new CStreamWriter(Path.Combine(b4pdir, var__inifiles_inifile), false, System.Text.Encoding.ASCII));
		         ((StreamWriter) htStreams["_inifiles_hwfile"]).WriteLine("["+var__inifiles_section+"]");
		         ((StreamWriter) htStreams["_inifiles_hwfile"]).WriteLine(var__inifiles_key+'='+var__inifiles_value);
		         ((StreamWriter) htStreams["_inifiles_hwfile"]).WriteLine("");
		         if (htStreams.Contains("_inifiles_hwfile")) {
		            ((IStream) htStreams["_inifiles_hwfile"]).Close(); htStreams.Remove("_inifiles_hwfile"); GC.Collect();
		         }
		         return "";
		      }
		      __v6 = bool.Parse("false");
		      // The temp name drops the last three characters and appends "tmp", so "Red Dog.ini"
		      // becomes "Red Dog.tmp".
		      __v5 = Other.SubString(var__inifiles_inifile,0,(int)(var__inifiles_inifile.Length-3))+"tmp";
		      htStreams.Add("_inifiles_hrfile", new CStreamReader(Path.Combine(b4pdir, var__inifiles_inifile), System.Text.Encoding.ASCII));
		      htStreams.Add("_inifiles_hwfile", new CStreamWriter(Path.Combine(b4pdir, __v5), false, System.Text.Encoding.ASCII));
		      // The outer loop reads one line per pass and ends only by a jump to block5end. The
		      // inner loop is a one-pass dispatch on the line kind: every branch either jumps out
		      // or sets __v7, so the break at the bottom ends it.
		      do {
		         __v1 = __inifiles_getline(ref var__inifiles_ltype, ref var__inifiles_aftereqpos);
		         __v7 = false;
		         string __while1 = var__inifiles_ltype.ToString(cul);
		         while (true) {
		            // At end of file the key has not been written yet. A header is added first if
		            // the section was never seen, so the pair lands in a new section at the end.
		            if (LCompareEqual(__while1, var__inifiles_ceof.ToString(cul))) {
		               if (LCompareEqual(__v6.ToString().ToLower(cul), bool.Parse("false").ToString().ToLower(cul))) {
		                  ((StreamWriter) htStreams["_inifiles_hwfile"]).WriteLine("["+var__inifiles_section+"]");
		               }
		               ((StreamWriter) htStreams["_inifiles_hwfile"]).WriteLine(var__inifiles_key+'='+var__inifiles_value);
		               ((StreamWriter) htStreams["_inifiles_hwfile"]).WriteLine("");
		               goto block5end;
		            } else if (LCompareEqual(__while1, var__inifiles_cheader.ToString(cul))) {
		               // A new header after the target section means the key was missing from it.
		               // The pair, a blank line, this header and the rest of the file are written,
		               // and the copy is done.
		               if (LCompareEqual(__v6.ToString().ToLower(cul), bool.Parse("true").ToString().ToLower(cul))) {
		                  ((StreamWriter) htStreams["_inifiles_hwfile"]).WriteLine(var__inifiles_key+'='+var__inifiles_value);
		                  ((StreamWriter) htStreams["_inifiles_hwfile"]).WriteLine("");
		                  ((StreamWriter) htStreams["_inifiles_hwfile"]).WriteLine(__v1);
		                  ((StreamWriter) htStreams["_inifiles_hwfile"]).WriteLine(((StreamReader) htStreams["_inifiles_hrfile"]).ReadToEnd());
		                  goto block5end;
		               }
		               ((StreamWriter) htStreams["_inifiles_hwfile"]).WriteLine(__v1);
		               // The header is copied, and the flag is set once it equals "[section]"
		               // exactly.
		               if (RCompareEqual("["+var__inifiles_section+"]",__v1)) {
		                  __v6 = bool.Parse("true");
		               }
		               __v7 = true;
		            } else if (LCompareEqual(__while1, var__inifiles_cdefinition.ToString(cul))) {
		               // Inside the target section, the first definition that begins with key is
		               // replaced by key=value, and the rest of the file is copied unchanged.
		               if (LCompareEqual(__v6.ToString().ToLower(cul), bool.Parse("true").ToString().ToLower(cul))) {
		                  if (LCompareEqual(__v1.IndexOf(var__inifiles_key, 0).ToString(cul), "0")) {
		                     ((StreamWriter) htStreams["_inifiles_hwfile"]).WriteLine(var__inifiles_key+'='+var__inifiles_value);
		                     ((StreamWriter) htStreams["_inifiles_hwfile"]).WriteLine(((StreamReader) htStreams["_inifiles_hrfile"]).ReadToEnd());
		                     goto block5end;
		                  }
		               }
		               ((StreamWriter) htStreams["_inifiles_hwfile"]).WriteLine(__v1);
		               __v7 = true;
		            } else if (LCompareEqual(__while1, var__inifiles_cempty.ToString(cul))) {
		               // Blank lines are kept only outside the target section. Inside it they are
		               // dropped, and the pair write adds its own blank line.
		               if (LCompareEqual(__v6.ToString().ToLower(cul), bool.Parse("false").ToString(cul).ToLower(cul))) {
		                  ((StreamWriter) htStreams["_inifiles_hwfile"]).WriteLine("");
		               }
		               __v7 = true;
		            } else {
		               // Comment and error lines are copied unchanged.
		               if (LCompareEqual(__while1, "")) { __while1 = "0"; continue; }
		               ((StreamWriter) htStreams["_inifiles_hwfile"]).WriteLine(__v1);
		               __v7 = true;
		            }
		            if (__v7 || !LCompareEqual(__while1, "")) { break; }
		            __while1 = "0";
		         }
		      } while ("true".ToLower(cul) == "true");
		      // Both streams are closed and removed before the temp file replaces the original,
		      // which frees their keys for the next INI call.
		      block5end:
		      if (htStreams.Contains("_inifiles_hrfile")) {
		         ((IStream) htStreams["_inifiles_hrfile"]).Close(); htStreams.Remove("_inifiles_hrfile"); GC.Collect();
		      }
		      if (htStreams.Contains("_inifiles_hwfile")) {
		         ((IStream) htStreams["_inifiles_hwfile"]).Close(); htStreams.Remove("_inifiles_hwfile"); GC.Collect();
		      }
		      // The temp file overwrites the original and is then deleted.
		      File.Copy(Path.Combine(b4pdir, __v5), Path.Combine(b4pdir, var__inifiles_inifile), true);
		      File.Delete(Path.Combine(b4pdir, __v5));
		      return "";
		  } catch (Exception __ex) {
		      ShowError(__ex, "_inifiles_putstring");
		      return "";
		  }
		}
		/// <summary>
		/// Reads the value of key under [section]. It returns the default when the file, section or
		/// key is missing, and returns "" if an exception reaches ShowError. For example, for the
		/// line "Chips=4200", getline sets aftereqpos to 6 and the result is "4200".
		/// </summary>
		string __inifiles_getstring(ref string var__inifiles_inifile, ref string var__inifiles_section, ref string var__inifiles_key, ref string var__inifiles_default) {
		  try {
		
		      string __v1 = "";
		      string __v5 = "";
		      int var__inifiles_ltype = 0;
		      int var__inifiles_aftereqpos = 0;
		      bool __v6 = false;
		      bool __v7;
		      if (File.Exists(Path.Combine(b4pdir, var__inifiles_inifile)).ToString(cul).ToLower(cul) == bool.Parse("false").ToString(cul).ToLower(cul)) {
		         return var__inifiles_default;
		      }
		      __v6 = bool.Parse("false");
		      // The default is preset, so reaching end of file without a match returns it.
		      __v5 = var__inifiles_default;
		      htStreams.Add("_inifiles_hrfile", new CStreamReader(Path.Combine(b4pdir, var__inifiles_inifile), System.Text.Encoding.ASCII));
		      do {
		         __v1 = __inifiles_getline(ref var__inifiles_ltype, ref var__inifiles_aftereqpos);
		         __v7 = false;
		         string __while1 = var__inifiles_ltype.ToString(cul);
		         while (true) {
		            if (LCompareEqual(__while1, var__inifiles_ceof.ToString(cul))) {
		               goto block5end;
		            } else if (LCompareEqual(__while1, var__inifiles_cheader.ToString(cul))) {
		               // A second header after the target section means the key is not there, so
		               // reading stops with the default.
		               if (LCompareEqual(__v6.ToString().ToLower(cul), bool.Parse("true").ToString().ToLower(cul))) {
		                  goto block5end;
		               }
		               if (RCompareEqual("["+var__inifiles_section+"]",__v1)) {
		                  __v6 = bool.Parse("true");
		               }
		               __v7 = true;
		            } else if (LCompareEqual(__while1, var__inifiles_cdefinition.ToString(cul))) {
		               if (LCompareEqual(__v6.ToString().ToLower(cul), bool.Parse("true").ToString().ToLower(cul))) {
		                  // IndexOf 0 means the line begins with key. The value is everything
		                  // after the first '='.
		                  if (LCompareEqual(__v1.IndexOf(var__inifiles_key, 0).ToString(cul), "0")) {
		                     __v5 = Other.SubString(__v1,(int)(var__inifiles_aftereqpos),(int)((__v1.Length)-(var__inifiles_aftereqpos)));
		                     goto block5end;
		                  }
		               }
		               __v7 = true;
		            } else {
		               if (LCompareEqual(__while1, "")) { __while1 = "0"; continue; }
		               __v7 = true;
		            }
		            if (__v7 || !LCompareEqual(__while1, "")) { break; }
		            __while1 = "0";
		         }
		      } while ("true".ToLower(cul) == "true");
		      block5end:
		      if (htStreams.Contains("_inifiles_hrfile")) {
		         ((IStream) htStreams["_inifiles_hrfile"]).Close(); htStreams.Remove("_inifiles_hrfile"); GC.Collect();
		      }
		      return __v5;
		  } catch (Exception __ex) {
		      ShowError(__ex, "_inifiles_getstring");
		      return "";
		  }
		}
		/// <summary>
		/// Removes the first definition that begins with key inside [section], copying everything
		/// else through a temp file. A missing file returns "" with nothing changed. Blank, comment
		/// and error lines are all copied, because they fall to the last branch.
		/// </summary>
		string __inifiles_deletestring(ref string var__inifiles_inifile, ref string var__inifiles_section, ref string var__inifiles_key) {
		  try {
		
		      string __v1 = "";
		      string __v5 = "";
		      int var__inifiles_ltype = 0;
		      int var__inifiles_aftereqpos = 0;
		      bool __v6 = false;
		      bool __v7;
		      if (File.Exists(Path.Combine(b4pdir, var__inifiles_inifile)).ToString(cul).ToLower(cul) == bool.Parse("false").ToString(cul).ToLower(cul)) {
		         return "";
		      }
		      __v6 = bool.Parse("false");
		      __v5 = Other.SubString(var__inifiles_inifile,0,(int)(var__inifiles_inifile.Length-3))+"tmp";
		      htStreams.Add("_inifiles_hrfile", new CStreamReader(Path.Combine(b4pdir, var__inifiles_inifile), System.Text.Encoding.ASCII));
		      htStreams.Add("_inifiles_hwfile", new CStreamWriter(Path.Combine(b4pdir, __v5), false, System.Text.Encoding.ASCII));
		      do {
		         __v1 = __inifiles_getline(ref var__inifiles_ltype, ref var__inifiles_aftereqpos);
		         __v7 = false;
		         string __while1 = var__inifiles_ltype.ToString(cul);
		         while (true) {
		            // At end of file nothing more is written. If the key was never found, the file
		            // is rewritten unchanged.
		            if (LCompareEqual(__while1, var__inifiles_ceof.ToString(cul))) {
		               goto block5end;
		            } else if (LCompareEqual(__while1, var__inifiles_cheader.ToString(cul))) {
		               // The next header after the target section ends the search: that header and
		               // the rest of the file are copied.
		               if (LCompareEqual(__v6.ToString().ToLower(cul), bool.Parse("true").ToString().ToLower(cul))) {
		                  ((StreamWriter) htStreams["_inifiles_hwfile"]).WriteLine(__v1);
		                  ((StreamWriter) htStreams["_inifiles_hwfile"]).WriteLine(((StreamReader) htStreams["_inifiles_hrfile"]).ReadToEnd());
		                  goto block5end;
		               }
		               ((StreamWriter) htStreams["_inifiles_hwfile"]).WriteLine(__v1);
		               if (RCompareEqual("["+var__inifiles_section+"]",__v1)) {
		                  __v6 = bool.Parse("true");
		               }
		               __v7 = true;
		            } else if (LCompareEqual(__while1, var__inifiles_cdefinition.ToString(cul))) {
		               if (LCompareEqual(__v6.ToString().ToLower(cul), bool.Parse("true").ToString().ToLower(cul))) {
		                  // The matching line is skipped by writing only the remainder of the file
		                  // after it.
		                  if (LCompareEqual(__v1.IndexOf(var__inifiles_key, 0).ToString(cul), "0")) {
		                     ((StreamWriter) htStreams["_inifiles_hwfile"]).WriteLine(((StreamReader) htStreams["_inifiles_hrfile"]).ReadToEnd());
		                     goto block5end;
		                  }
		               }
		               ((StreamWriter) htStreams["_inifiles_hwfile"]).WriteLine(__v1);
		               __v7 = true;
		            } else {
		               if (LCompareEqual(__while1, "")) { __while1 = "0"; continue; }
		               ((StreamWriter) htStreams["_inifiles_hwfile"]).WriteLine(__v1);
		               __v7 = true;
		            }
		            if (__v7 || !LCompareEqual(__while1, "")) { break; }
		            __while1 = "0";
		         }
		      } while ("true".ToLower(cul) == "true");
		      block5end:
		      if (htStreams.Contains("_inifiles_hrfile")) {
		         ((IStream) htStreams["_inifiles_hrfile"]).Close(); htStreams.Remove("_inifiles_hrfile"); GC.Collect();
		      }
		      if (htStreams.Contains("_inifiles_hwfile")) {
		         ((IStream) htStreams["_inifiles_hwfile"]).Close(); htStreams.Remove("_inifiles_hwfile"); GC.Collect();
		      }
		      File.Copy(Path.Combine(b4pdir, __v5), Path.Combine(b4pdir, var__inifiles_inifile), true);
		      File.Delete(Path.Combine(b4pdir, __v5));
		      return "";
		  } catch (Exception __ex) {
		      ShowError(__ex, "_inifiles_deletestring");
		      return "";
		  }
		}
		/// <summary>
		/// Removes the "[section]" header and every definition below it, up to the next header.
		/// Blank, comment and error lines inside the section are still copied, because they fall to
		/// the last branch. The next header and the rest of the file are copied unchanged.
		/// </summary>
		string __inifiles_deletesection(ref string var__inifiles_inifile, ref string var__inifiles_section) {
		  try {
		
		      string __v1 = "";
		      string __v5 = "";
		      int var__inifiles_ltype = 0;
		      int var__inifiles_aftereqpos = 0;
		      bool __v6 = false;
		      bool __v7;
		      if (File.Exists(Path.Combine(b4pdir, var__inifiles_inifile)).ToString(cul).ToLower(cul) == bool.Parse("false").ToString(cul).ToLower(cul)) {
		         return "";
		      }
		      __v6 = bool.Parse("false");
		      __v5 = Other.SubString(var__inifiles_inifile,0,(int)(var__inifiles_inifile.Length-3))+"tmp";
		      htStreams.Add("_inifiles_hrfile", new CStreamReader(Path.Combine(b4pdir, var__inifiles_inifile), System.Text.Encoding.ASCII));
		      htStreams.Add("_inifiles_hwfile", new CStreamWriter(Path.Combine(b4pdir, __v5), false, System.Text.Encoding.ASCII));
		      do {
		         __v1 = __inifiles_getline(ref var__inifiles_ltype, ref var__inifiles_aftereqpos);
		         __v7 = false;
		         string __while1 = var__inifiles_ltype.ToString(cul);
		         while (true) {
		            if (LCompareEqual(__while1, var__inifiles_ceof.ToString(cul))) {
		               goto block5end;
		            } else if (LCompareEqual(__while1, var__inifiles_cheader.ToString(cul))) {
		               if (LCompareEqual(__v6.ToString().ToLower(cul), bool.Parse("true").ToString().ToLower(cul))) {
		                  ((StreamWriter) htStreams["_inifiles_hwfile"]).WriteLine(__v1);
		                  ((StreamWriter) htStreams["_inifiles_hwfile"]).WriteLine(((StreamReader) htStreams["_inifiles_hrfile"]).ReadToEnd());
		                  goto block5end;
		               }
		               // The matching header itself is not written, and from here on definitions
		               // are dropped.
		               if (RCompareEqual("["+var__inifiles_section+"]",__v1)) {
		                  __v6 = bool.Parse("true");
		               } else {
		                  ((StreamWriter) htStreams["_inifiles_hwfile"]).WriteLine(__v1);
		               }
		               __v7 = true;
		            } else if (LCompareEqual(__while1, var__inifiles_cdefinition.ToString(cul))) {
		               // Definitions are written only while outside the removed section.
		               if (LCompareEqual(__v6.ToString().ToLower(cul), bool.Parse("false").ToString(cul).ToLower(cul))) {
		                  ((StreamWriter) htStreams["_inifiles_hwfile"]).WriteLine(__v1);
		               }
		               __v7 = true;
		            } else {
		               if (LCompareEqual(__while1, "")) { __while1 = "0"; continue; }
		               ((StreamWriter) htStreams["_inifiles_hwfile"]).WriteLine(__v1);
		               __v7 = true;
		            }
		            if (__v7 || !LCompareEqual(__while1, "")) { break; }
		            __while1 = "0";
		         }
		      } while ("true".ToLower(cul) == "true");
		      block5end:
		      if (htStreams.Contains("_inifiles_hrfile")) {
		         ((IStream) htStreams["_inifiles_hrfile"]).Close(); htStreams.Remove("_inifiles_hrfile"); GC.Collect();
		      }
		      if (htStreams.Contains("_inifiles_hwfile")) {
		         ((IStream) htStreams["_inifiles_hwfile"]).Close(); htStreams.Remove("_inifiles_hwfile"); GC.Collect();
		      }
		      File.Copy(Path.Combine(b4pdir, __v5), Path.Combine(b4pdir, var__inifiles_inifile), true);
		      File.Delete(Path.Combine(b4pdir, __v5));
		      return "";
		  } catch (Exception __ex) {
		      ShowError(__ex, "_inifiles_deletesection");
		      return "";
		  }
		}
		/// <summary>
		/// Reads one line from the "_inifiles_hrfile" stream, which the caller must already have
		/// opened, and sets ltype. The tests run in this order: end of input, empty, ';' at the
		/// start (comment), '[' at the start (header), contains '=' (definition), and anything else
		/// (error). For a definition, aftereqpos is set to the index after the first '=', so
		/// "Size=150" gives 5. For other kinds aftereqpos keeps its old value.
		/// </summary>
		string __inifiles_getline(ref int var__inifiles_ltype, ref int var__inifiles_aftereqpos) {
		  try {
		
		      string __v0 = "";
		      int __v1 = 0;
		      string __v3 = "";
		      __v3 = ((StreamReader) htStreams["_inifiles_hrfile"]).ReadLine();
		      // A null from ReadLine marks end of input and becomes the marker "@eof@". A line
		      // holding that exact text is also treated as end of input.
		      __v0 = __v3 == null ? "@eof@" : __v3;
		      if (LCompareEqual(__v0, "@eof@")) {
		         var__inifiles_ltype = (int)(var__inifiles_ceof);
		      } else if (LCompareEqual(__v0, "")) {
		         var__inifiles_ltype = (int)(var__inifiles_cempty);
		      } else if (LCompareEqual(__v0.IndexOf(";", 0).ToString(cul), "0")) {
		         var__inifiles_ltype = (int)(var__inifiles_ccomment);
		      } else if (LCompareEqual(__v0.IndexOf("[", 0).ToString(cul), "0")) {
		         var__inifiles_ltype = (int)(var__inifiles_cheader);
		      } else {
		         __v1 = (int)(__v0.IndexOf("=", 0));
		         if (!LCompareEqual(__v1.ToString(cul), (-1).ToString(cul))) {
		            var__inifiles_ltype = (int)(var__inifiles_cdefinition);
		            var__inifiles_aftereqpos = (int)((__v1) + 1);
		         } else {
		            var__inifiles_ltype = (int)(var__inifiles_cerror);
		         }
		      }
		      return __v0;
		  } catch (Exception __ex) {
		      ShowError(__ex, "_inifiles_getline");
		      return "";
		  }
		}
		/// <summary>
		/// Registers the subs by name, then builds every control of the form. Each control is
		/// named, added to its parent's Controls and stored in htControls under the same name.
		/// AddEvents is called on the controls that take events. Positions are fixed pixel values
		/// for a table 320 wide.
		/// </summary>
		private void initialize() {
			htSubs.Add("__main_helpbutton_click", (del0) __main_helpbutton_click);
			htSubs.Add("__main_tiedhand", (del1) __main_tiedhand);
			htSubs.Add("__main_playspread", (del0) __main_playspread);
			htSubs.Add("__main_dealcard", (del1) __main_dealcard);
			htSubs.Add("__main_raisebutton_click", (del0) __main_raisebutton_click);
			htSubs.Add("__main_antebutton_click", (del0) __main_antebutton_click);
			htSubs.Add("__main_newbutton_click", (del0) __main_newbutton_click);
			htSubs.Add("__main_cleartable", (del0) __main_cleartable);
			htSubs.Add("__main_loaddeck", (del0) __main_loaddeck);
			htSubs.Add("__main_reddogform_close", (del0) __main_reddogform_close);
			htSubs.Add("__main_app_start", (del0) __main_app_start);
			// The form is created first, because panel1, the help button and panel2 are added to
			// its Controls.
			__main_reddogform = new CEnhancedForm(this);
			__main_reddogform.name = "__main_reddogform";
			__main_reddogform.Text = "Red Dog";
			__main_reddogform.BackColor = Color.FromArgb(-16744448);
			// Fills the form's own graphics surface with its back colour.
			__main_reddogform.graphics.FillRectangle(new SolidBrush(__main_reddogform.BackColor),0,0,__main_reddogform.Width,__main_reddogform.Height);
			__main_reddogform.AddEvents();
			htControls.Add("__main_reddogform",__main_reddogform);
			// panel1 holds Ante on the left and Raise on the right. Both buttons start disabled,
			// so a hand can begin only through New.
			__main_panel1 = new CEnhancedPanel(this);
			__main_panel1.name = "__main_panel1";
			__main_panel1.Left = 74;
			__main_panel1.Top = 121;
			__main_panel1.Width = 120;
			__main_panel1.Height = 60;
			__main_panel1.BackColor = Color.FromArgb(-1);
			__main_panel1.Enabled = true;
			__main_panel1.Visible = true;
			__main_panel1.AddEvents();
			__main_reddogform.Controls.Add(__main_panel1);
			htControls.Add("__main_panel1",__main_panel1);
			__main_raisebutton = new CEnhancedImageButton(this);
			__main_raisebutton.name = "__main_raisebutton";
			__main_raisebutton.Left = 60;
			__main_raisebutton.Top = 1;
			__main_raisebutton.Width = 58;
			__main_raisebutton.Height = 58;
			__main_raisebutton.Text = "Raise";
			__main_raisebutton.BackColor = Color.FromArgb(-16744448);
			__main_raisebutton.ForeColor = Color.FromArgb(-256);
			__main_raisebutton.imageMode = "cCenterImage";
			__main_raisebutton.Transparent = false;
			__main_raisebutton.Enabled = false;
			__main_raisebutton.Visible = true;
			__main_raisebutton.Font = new Font(__main_raisebutton.Font.Name, 12f, __main_raisebutton.Font.Style);
			__main_raisebutton.AddEvents();
			__main_panel1.Controls.Add(__main_raisebutton);
			htControls.Add("__main_raisebutton",__main_raisebutton);
			__main_antebutton = new CEnhancedImageButton(this);
			__main_antebutton.name = "__main_antebutton";
			__main_antebutton.Left = 1;
			__main_antebutton.Top = 1;
			__main_antebutton.Width = 58;
			__main_antebutton.Height = 58;
			__main_antebutton.Text = "Ante";
			__main_antebutton.BackColor = Color.FromArgb(-16744448);
			__main_antebutton.ForeColor = Color.FromArgb(-256);
			__main_antebutton.imageMode = "cCenterImage";
			__main_antebutton.Transparent = false;
			__main_antebutton.Enabled = false;
			__main_antebutton.Visible = true;
			__main_antebutton.Font = new Font(__main_antebutton.Font.Name, 12f, __main_antebutton.Font.Style);
			__main_antebutton.AddEvents();
			__main_panel1.Controls.Add(__main_antebutton);
			htControls.Add("__main_antebutton",__main_antebutton);
			__main_helpbutton = new CEnhancedImageButton(this);
			__main_helpbutton.name = "__main_helpbutton";
			__main_helpbutton.Left = 280;
			__main_helpbutton.Top = 30;
			__main_helpbutton.Width = 32;
			__main_helpbutton.Height = 32;
			__main_helpbutton.Text = "";
			__main_helpbutton.BackColor = Color.FromArgb(-2830136);
			__main_helpbutton.ForeColor = Color.FromArgb(-16777216);
			__main_helpbutton.imageMode = "cCenterImage";
			__main_helpbutton.Transparent = true;
			__main_helpbutton.Enabled = true;
			__main_helpbutton.Visible = true;
			// The help icon is loaded from an embedded resource.
			__main_helpbutton.MyBitmap = Other.GetBitmapFromResource("b4p.help_32.png");
			__main_helpbutton.Font = new Font(__main_helpbutton.Font.Name, 9f, __main_helpbutton.Font.Style);
			__main_helpbutton.AddEvents();
			__main_reddogform.Controls.Add(__main_helpbutton);
			htControls.Add("__main_helpbutton",__main_helpbutton);
			// panel2 is the table area that holds the cards, chips, labels, bet size and win
			// spots.
			__main_panel2 = new CEnhancedPanel(this);
			__main_panel2.name = "__main_panel2";
			__main_panel2.Left = 0;
			__main_panel2.Top = 0;
			__main_panel2.Width = 320;
			__main_panel2.Height = 188;
			__main_panel2.BackColor = Color.FromArgb(-16744448);
			__main_panel2.Enabled = true;
			__main_panel2.Visible = true;
			__main_panel2.AddEvents();
			__main_reddogform.Controls.Add(__main_panel2);
			htControls.Add("__main_panel2",__main_panel2);
			__main_newbutton = new CEnhancedButton(this);
			__main_newbutton.name = "__main_newbutton";
			__main_newbutton.Left = 275;
			__main_newbutton.Top = 160;
			__main_newbutton.Width = 40;
			__main_newbutton.Height = 25;
			__main_newbutton.Text = "New";
			__main_newbutton.BackColor = Color.FromArgb(-2830136);
			__main_newbutton.ForeColor = Color.FromArgb(-16777216);
			__main_newbutton.Enabled = true;
			__main_newbutton.Visible = true;
			__main_newbutton.Font = new Font(__main_newbutton.Font.Name, 10f, __main_newbutton.Font.Style);
			__main_newbutton.AddEvents();
			__main_panel2.Controls.Add(__main_newbutton);
			htControls.Add("__main_newbutton",__main_newbutton);
			// The text of this label is the balance. Every bet and payout parses it with en-US and
			// writes it back.
			__main_chips = new CEnhancedLabel(this);
			__main_chips.name = "__main_chips";
			__main_chips.Left = 270;
			__main_chips.Top = 137;
			__main_chips.Width = 40;
			__main_chips.Height = 20;
			__main_chips.Text = "5000";
			__main_chips.BackColor = Color.FromArgb(-16744448);
			__main_chips.ForeColor = Color.FromArgb(-256);
			__main_chips.MyEnabled = true;
			__main_chips.Visible = true;
			__main_chips.Transparent = false;
			__main_chips.Font = new Font(__main_chips.Font.Name, 10f, __main_chips.Font.Style);
			__main_panel2.Controls.Add(__main_chips);
			htControls.Add("__main_chips",__main_chips);
			__main_label15 = new CEnhancedLabel(this);
			__main_label15.name = "__main_label15";
			__main_label15.Left = 270;
			__main_label15.Top = 120;
			__main_label15.Width = 40;
			__main_label15.Height = 20;
			__main_label15.Text = "Chips";
			__main_label15.BackColor = Color.FromArgb(-16744448);
			__main_label15.ForeColor = Color.FromArgb(-256);
			__main_label15.MyEnabled = true;
			__main_label15.Visible = true;
			__main_label15.Transparent = false;
			__main_label15.Font = new Font(__main_label15.Font.Name, 10f, __main_label15.Font.Style);
			__main_panel2.Controls.Add(__main_label15);
			htControls.Add("__main_label15",__main_label15);
			// raisewin and antewin are hidden spots that show winnings. They appear only when a
			// hand pays.
			__main_raisewin = new CEnhancedImageButton(this);
			__main_raisewin.name = "__main_raisewin";
			__main_raisewin.Left = 197;
			__main_raisewin.Top = 122;
			__main_raisewin.Width = 58;
			__main_raisewin.Height = 58;
			__main_raisewin.Text = "100";
			__main_raisewin.BackColor = Color.FromArgb(-16744448);
			__main_raisewin.ForeColor = Color.FromArgb(-256);
			__main_raisewin.imageMode = "cCenterImage";
			__main_raisewin.Transparent = false;
			__main_raisewin.Enabled = false;
			__main_raisewin.Visible = false;
			__main_raisewin.Font = new Font(__main_raisewin.Font.Name, 12f, __main_raisewin.Font.Style);
			__main_raisewin.AddEvents();
			__main_panel2.Controls.Add(__main_raisewin);
			htControls.Add("__main_raisewin",__main_raisewin);
			__main_antewin = new CEnhancedImageButton(this);
			__main_antewin.name = "__main_antewin";
			__main_antewin.Left = 15;
			__main_antewin.Top = 122;
			__main_antewin.Width = 58;
			__main_antewin.Height = 58;
			__main_antewin.Text = "100";
			__main_antewin.BackColor = Color.FromArgb(-16744448);
			__main_antewin.ForeColor = Color.FromArgb(-256);
			__main_antewin.imageMode = "cCenterImage";
			__main_antewin.Transparent = false;
			__main_antewin.Enabled = false;
			__main_antewin.Visible = false;
			__main_antewin.Font = new Font(__main_antewin.Font.Name, 12f, __main_antewin.Font.Style);
			__main_antewin.AddEvents();
			__main_panel2.Controls.Add(__main_antewin);
			htControls.Add("__main_antewin",__main_antewin);
			// Image1..Image3 are the card slots at Left 25, 90 and 155. They stay hidden until
			// dealt.
			__main_image3 = new CEnhancedImage(this);
			__main_image3.name = "__main_image3";
			__main_image3.Left = 155;
			__main_image3.Top = 28;
			__main_image3.Width = 60;
			__main_image3.Height = 84;
			__main_image3.BackColor = Color.FromArgb(-657956);
			__main_image3.Enabled = false;
			__main_image3.Visible = false;
			__main_image3.MyImageMode = "cCenterImage";
			__main_image3.AddEvents();
			__main_panel2.Controls.Add(__main_image3);
			htControls.Add("__main_image3",__main_image3);
			__main_image1 = new CEnhancedImage(this);
			__main_image1.name = "__main_image1";
			__main_image1.Left = 25;
			__main_image1.Top = 28;
			__main_image1.Width = 60;
			__main_image1.Height = 84;
			__main_image1.BackColor = Color.FromArgb(-657956);
			__main_image1.Enabled = false;
			__main_image1.Visible = false;
			__main_image1.MyImageMode = "cCenterImage";
			__main_image1.AddEvents();
			__main_panel2.Controls.Add(__main_image1);
			htControls.Add("__main_image1",__main_image1);
			// Label14 "T", Label13 "P" and Label12 "C" are lit for three of a kind, a pair and
			// consecutive ranks. Labels 1..11 mark the spread.
			__main_label14 = new CEnhancedLabel(this);
			__main_label14.name = "__main_label14";
			__main_label14.Left = 280;
			__main_label14.Top = 5;
			__main_label14.Width = 20;
			__main_label14.Height = 20;
			__main_label14.Text = "T";
			__main_label14.BackColor = Color.FromArgb(-16744448);
			__main_label14.ForeColor = Color.FromArgb(-256);
			__main_label14.MyEnabled = true;
			__main_label14.Visible = true;
			__main_label14.Transparent = false;
			__main_label14.Font = new Font(__main_label14.Font.Name, 9f, __main_label14.Font.Style);
			__main_panel2.Controls.Add(__main_label14);
			htControls.Add("__main_label14",__main_label14);
			__main_label13 = new CEnhancedLabel(this);
			__main_label13.name = "__main_label13";
			__main_label13.Left = 260;
			__main_label13.Top = 5;
			__main_label13.Width = 20;
			__main_label13.Height = 20;
			__main_label13.Text = "P";
			__main_label13.BackColor = Color.FromArgb(-16744448);
			__main_label13.ForeColor = Color.FromArgb(-256);
			__main_label13.MyEnabled = true;
			__main_label13.Visible = true;
			__main_label13.Transparent = false;
			__main_label13.Font = new Font(__main_label13.Font.Name, 9f, __main_label13.Font.Style);
			__main_panel2.Controls.Add(__main_label13);
			htControls.Add("__main_label13",__main_label13);
			__main_label12 = new CEnhancedLabel(this);
			__main_label12.name = "__main_label12";
			__main_label12.Left = 240;
			__main_label12.Top = 5;
			__main_label12.Width = 20;
			__main_label12.Height = 20;
			__main_label12.Text = "C";
			__main_label12.BackColor = Color.FromArgb(-16744448);
			__main_label12.ForeColor = Color.FromArgb(-256);
			__main_label12.MyEnabled = true;
			__main_label12.Visible = true;
			__main_label12.Transparent = false;
			__main_label12.Font = new Font(__main_label12.Font.Name, 9f, __main_label12.Font.Style);
			__main_panel2.Controls.Add(__main_label12);
			htControls.Add("__main_label12",__main_label12);
			__main_label11 = new CEnhancedLabel(this);
			__main_label11.name = "__main_label11";
			__main_label11.Left = 220;
			__main_label11.Top = 5;
			__main_label11.Width = 20;
			__main_label11.Height = 20;
			__main_label11.Text = "11";
			__main_label11.BackColor = Color.FromArgb(-16744448);
			__main_label11.ForeColor = Color.FromArgb(-256);
			__main_label11.MyEnabled = true;
			__main_label11.Visible = true;
			__main_label11.Transparent = false;
			__main_label11.Font = new Font(__main_label11.Font.Name, 9f, __main_label11.Font.Style);
			__main_panel2.Controls.Add(__main_label11);
			htControls.Add("__main_label11",__main_label11);
			__main_label10 = new CEnhancedLabel(this);
			__main_label10.name = "__main_label10";
			__main_label10.Left = 200;
			__main_label10.Top = 5;
			__main_label10.Width = 20;
			__main_label10.Height = 20;
			__main_label10.Text = "10";
			__main_label10.BackColor = Color.FromArgb(-16744448);
			__main_label10.ForeColor = Color.FromArgb(-256);
			__main_label10.MyEnabled = true;
			__main_label10.Visible = true;
			__main_label10.Transparent = false;
			__main_label10.Font = new Font(__main_label10.Font.Name, 9f, __main_label10.Font.Style);
			__main_panel2.Controls.Add(__main_label10);
			htControls.Add("__main_label10",__main_label10);
			__main_label9 = new CEnhancedLabel(this);
			__main_label9.name = "__main_label9";
			__main_label9.Left = 180;
			__main_label9.Top = 5;
			__main_label9.Width = 20;
			__main_label9.Height = 20;
			__main_label9.Text = "9";
			__main_label9.BackColor = Color.FromArgb(-16744448);
			__main_label9.ForeColor = Color.FromArgb(-256);
			__main_label9.MyEnabled = true;
			__main_label9.Visible = true;
			__main_label9.Transparent = false;
			__main_label9.Font = new Font(__main_label9.Font.Name, 9f, __main_label9.Font.Style);
			__main_panel2.Controls.Add(__main_label9);
			htControls.Add("__main_label9",__main_label9);
			__main_label8 = new CEnhancedLabel(this);
			__main_label8.name = "__main_label8";
			__main_label8.Left = 160;
			__main_label8.Top = 5;
			__main_label8.Width = 20;
			__main_label8.Height = 20;
			__main_label8.Text = "8";
			__main_label8.BackColor = Color.FromArgb(-16744448);
			__main_label8.ForeColor = Color.FromArgb(-256);
			__main_label8.MyEnabled = true;
			__main_label8.Visible = true;
			__main_label8.Transparent = false;
			__main_label8.Font = new Font(__main_label8.Font.Name, 9f, __main_label8.Font.Style);
			__main_panel2.Controls.Add(__main_label8);
			htControls.Add("__main_label8",__main_label8);
			__main_label7 = new CEnhancedLabel(this);
			__main_label7.name = "__main_label7";
			__main_label7.Left = 140;
			__main_label7.Top = 5;
			__main_label7.Width = 20;
			__main_label7.Height = 20;
			__main_label7.Text = "7";
			__main_label7.BackColor = Color.FromArgb(-16744448);
			__main_label7.ForeColor = Color.FromArgb(-256);
			__main_label7.MyEnabled = true;
			__main_label7.Visible = true;
			__main_label7.Transparent = false;
			__main_label7.Font = new Font(__main_label7.Font.Name, 9f, __main_label7.Font.Style);
			__main_panel2.Controls.Add(__main_label7);
			htControls.Add("__main_label7",__main_label7);
			__main_label6 = new CEnhancedLabel(this);
			__main_label6.name = "__main_label6";
			__main_label6.Left = 120;
			__main_label6.Top = 5;
			__main_label6.Width = 20;
			__main_label6.Height = 20;
			__main_label6.Text = "6";
			__main_label6.BackColor = Color.FromArgb(-16744448);
			__main_label6.ForeColor = Color.FromArgb(-256);
			__main_label6.MyEnabled = true;
			__main_label6.Visible = true;
			__main_label6.Transparent = false;
			__main_label6.Font = new Font(__main_label6.Font.Name, 9f, __main_label6.Font.Style);
			__main_panel2.Controls.Add(__main_label6);
			htControls.Add("__main_label6",__main_label6);
			__main_label5 = new CEnhancedLabel(this);
			__main_label5.name = "__main_label5";
			__main_label5.Left = 100;
			__main_label5.Top = 5;
			__main_label5.Width = 20;
			__main_label5.Height = 20;
			__main_label5.Text = "5";
			__main_label5.BackColor = Color.FromArgb(-16744448);
			__main_label5.ForeColor = Color.FromArgb(-256);
			__main_label5.MyEnabled = true;
			__main_label5.Visible = true;
			__main_label5.Transparent = false;
			__main_label5.Font = new Font(__main_label5.Font.Name, 9f, __main_label5.Font.Style);
			__main_panel2.Controls.Add(__main_label5);
			htControls.Add("__main_label5",__main_label5);
			__main_label4 = new CEnhancedLabel(this);
			__main_label4.name = "__main_label4";
			__main_label4.Left = 80;
			__main_label4.Top = 5;
			__main_label4.Width = 20;
			__main_label4.Height = 20;
			__main_label4.Text = "4";
			__main_label4.BackColor = Color.FromArgb(-16744448);
			__main_label4.ForeColor = Color.FromArgb(-256);
			__main_label4.MyEnabled = true;
			__main_label4.Visible = true;
			__main_label4.Transparent = false;
			__main_label4.Font = new Font(__main_label4.Font.Name, 9f, __main_label4.Font.Style);
			__main_panel2.Controls.Add(__main_label4);
			htControls.Add("__main_label4",__main_label4);
			__main_label3 = new CEnhancedLabel(this);
			__main_label3.name = "__main_label3";
			__main_label3.Left = 60;
			__main_label3.Top = 5;
			__main_label3.Width = 20;
			__main_label3.Height = 20;
			__main_label3.Text = "3";
			__main_label3.BackColor = Color.FromArgb(-16744448);
			__main_label3.ForeColor = Color.FromArgb(-256);
			__main_label3.MyEnabled = true;
			__main_label3.Visible = true;
			__main_label3.Transparent = false;
			__main_label3.Font = new Font(__main_label3.Font.Name, 9f, __main_label3.Font.Style);
			__main_panel2.Controls.Add(__main_label3);
			htControls.Add("__main_label3",__main_label3);
			__main_label2 = new CEnhancedLabel(this);
			__main_label2.name = "__main_label2";
			__main_label2.Left = 40;
			__main_label2.Top = 5;
			__main_label2.Width = 20;
			__main_label2.Height = 20;
			__main_label2.Text = "2";
			__main_label2.BackColor = Color.FromArgb(-16744448);
			__main_label2.ForeColor = Color.FromArgb(-256);
			__main_label2.MyEnabled = true;
			__main_label2.Visible = true;
			__main_label2.Transparent = false;
			__main_label2.Font = new Font(__main_label2.Font.Name, 9f, __main_label2.Font.Style);
			__main_panel2.Controls.Add(__main_label2);
			htControls.Add("__main_label2",__main_label2);
			__main_label1 = new CEnhancedLabel(this);
			__main_label1.name = "__main_label1";
			__main_label1.Left = 20;
			__main_label1.Top = 5;
			__main_label1.Width = 20;
			__main_label1.Height = 20;
			__main_label1.Text = "1";
			__main_label1.BackColor = Color.FromArgb(-16744448);
			__main_label1.ForeColor = Color.FromArgb(-256);
			__main_label1.MyEnabled = true;
			__main_label1.Visible = true;
			__main_label1.Transparent = false;
			__main_label1.Font = new Font(__main_label1.Font.Name, 9f, __main_label1.Font.Style);
			__main_panel2.Controls.Add(__main_label1);
			htControls.Add("__main_label1",__main_label1);
			// imagelist1 starts empty, and loaddeck fills it with the card faces.
			__main_imagelist1 = new System.Collections.ArrayList();
			htControls.Add("__main_imagelist1",__main_imagelist1);
			__main_imagelist2 = new System.Collections.ArrayList();
			// The order here is fixed: index 0 is the chip and index 1 is the empty spot.
			// cleartable and the win code depend on it.
			__main_imagelist2.Add(Other.GetBitmapFromResource("b4p.Chip.png"));
			__main_imagelist2.Add(Other.GetBitmapFromResource("b4p.NoChip.png"));
			htControls.Add("__main_imagelist2",__main_imagelist2);
			// The bet-size up-down gets a maximum of 500 and a value of 50 here. __main_app_start
			// later sets the increment and minimum to 50 and restores the saved value.
			__main_size = new CEnhancedNumUpDown(this);
			__main_size.name = "__main_size";
			__main_size.Left = 230;
			__main_size.Top = 90;
			__main_size.Width = 55;
			__main_size.Maximum = new Decimal(500);
			__main_size.Value = new Decimal(50);
			__main_size.BackColor = Color.FromArgb(-1);
			__main_size.Enabled = true;
			__main_size.Visible = true;
			__main_size.AddEvents();
			__main_panel2.Controls.Add(__main_size);
			htControls.Add("__main_size",__main_size);
			__main_label16 = new CEnhancedLabel(this);
			__main_label16.name = "__main_label16";
			__main_label16.Left = 230;
			__main_label16.Top = 65;
			__main_label16.Width = 50;
			__main_label16.Height = 25;
			__main_label16.Text = "Bet Size";
			__main_label16.BackColor = Color.FromArgb(-16744448);
			__main_label16.ForeColor = Color.FromArgb(-256);
			__main_label16.MyEnabled = true;
			__main_label16.Visible = true;
			__main_label16.Transparent = false;
			__main_label16.Font = new Font(__main_label16.Font.Name, 9f, __main_label16.Font.Style);
			__main_panel2.Controls.Add(__main_label16);
			htControls.Add("__main_label16",__main_label16);
			__main_image2 = new CEnhancedImage(this);
			__main_image2.name = "__main_image2";
			__main_image2.Left = 90;
			__main_image2.Top = 28;
			__main_image2.Width = 60;
			__main_image2.Height = 84;
			__main_image2.BackColor = Color.FromArgb(-657956);
			__main_image2.Enabled = false;
			__main_image2.Visible = false;
			__main_image2.MyImageMode = "cCenterImage";
			__main_image2.AddEvents();
			__main_panel2.Controls.Add(__main_image2);
			htControls.Add("__main_image2",__main_image2);
			// The odds display starts as "Push", but cleartable blanks it before the first hand.
			__main_oddsdisplay = new CEnhancedLabel(this);
			__main_oddsdisplay.name = "__main_oddsdisplay";
			__main_oddsdisplay.Left = 95;
			__main_oddsdisplay.Top = 65;
			__main_oddsdisplay.Width = 50;
			__main_oddsdisplay.Height = 25;
			__main_oddsdisplay.Text = "Push";
			__main_oddsdisplay.BackColor = Color.FromArgb(-16744448);
			__main_oddsdisplay.ForeColor = Color.FromArgb(-256);
			__main_oddsdisplay.MyEnabled = true;
			__main_oddsdisplay.Visible = true;
			__main_oddsdisplay.Transparent = false;
			__main_oddsdisplay.Font = new Font(__main_oddsdisplay.Font.Name, 13f, __main_oddsdisplay.Font.Style);
			__main_panel2.Controls.Add(__main_oddsdisplay);
			htControls.Add("__main_oddsdisplay",__main_oddsdisplay);
		}
	}
}
