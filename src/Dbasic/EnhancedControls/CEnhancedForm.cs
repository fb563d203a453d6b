using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Dbasic.EnhancedControls {
	/// <summary>
	/// A form with two drawing layers: the back layer, and the fore layer drawn over it with
	/// b4p.transColor left out. Libraries read and replace the four layer fields by name.
	/// </summary>
	public class CEnhancedForm : Form, IEnhancedControl {
		public string name;
		public Bitmap bitmap;
		public Graphics graphics;
		public Bitmap foreBitmap;
		public Graphics foreGraphics;
		b4p b4p;

		/// <summary>
		/// The client area is the 320 x 240 landscape screen that the program's layout is made for.
		/// </summary>
		public CEnhancedForm(b4p b4p) {
			this.b4p = b4p;
			ClientSize = new Size(320, 240);
			bitmap = new Bitmap(320, 240);
			graphics = Graphics.FromImage(bitmap);
			foreBitmap = new Bitmap(320, 240);
			foreGraphics = Graphics.FromImage(foreBitmap);
			foreGraphics.Clear(b4p.transColor);
		}
		/// <summary>
		/// Makes this the shown form, and the main form when there is none yet.
		/// </summary>
		public void show() {
			if (b4p.mainForm == null) { b4p.mainForm = this; }
			b4p.shownForm = this;
			Show();
		}
		public void AddEvents() {
			b4p.CEnhancedObject.AddEvents(this, name);
		}
		public void AddRunTimeEvent(string eventName, string subName) {
			b4p.CEnhancedObject.AddRunTimeEvent(this, name, eventName, subName);
		}
		protected override void OnPaint(PaintEventArgs e) {
			ImageAttributes attributes = new ImageAttributes();
			attributes.SetColorKey(b4p.transColor, b4p.transColor);
			e.Graphics.DrawImage(bitmap, 0, 0);
			e.Graphics.DrawImage(foreBitmap, new Rectangle(Point.Empty, foreBitmap.Size), 0, 0, foreBitmap.Width, foreBitmap.Height, GraphicsUnit.Pixel, attributes);
			base.OnPaint(e);
		}
		/// <summary>
		/// The "_close" sub runs through the FormClosed event; when the main form has closed, the
		/// program ends.
		/// </summary>
		protected override void OnFormClosed(FormClosedEventArgs e) {
			base.OnFormClosed(e);
			if (this == b4p.mainForm) { b4p.CloseProgram(); }
		}
	}
}
