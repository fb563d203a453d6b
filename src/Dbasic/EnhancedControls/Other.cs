using System.Drawing;
using System.Media;

namespace Dbasic.EnhancedControls {
	/// <summary>
	/// The runtime's helpers for strings, sounds and bitmaps.
	/// </summary>
	public class Other {
		public Other(b4p b4p) {
		}
		public string SubString(string s, int start, int count) {
			return s.Substring(start, count);
		}
		/// <summary>
		/// Plays a wav file without waiting for it; silent where there is no sound device.
		/// </summary>
		public void Sound(string file) {
			try { new SoundPlayer(file).Play(); } catch { }
		}
		public Bitmap GetBitmapFromResource(string name) {
			return new Bitmap(typeof(b4p).Assembly.GetManifestResourceStream(name));
		}
		/// <summary>
		/// o is a Bitmap already, or the path of an image file.
		/// </summary>
		public Bitmap GetBitmapFromString(object o) {
			return o as Bitmap ?? new Bitmap((string)o);
		}
		/// <summary>
		/// "Image1" in module "main" becomes "_main_Image1".
		/// </summary>
		public string FixRuntimeControlName(string name, string module) {
			return "_" + module + "_" + name;
		}
	}
}
