/*
 * Wraps WinForms controls so the runtime can hook their .NET events to the program's subs by name.
 * Each control keeps its name and the b4p instance. AddEvents hands the control to
 * CEnhancedObject.AddEvents, which checks htSubs for "name_click" and "name_close" and calls back
 * into the control's AddRunTimeEvent. That method forwards to CEnhancedObject.AddRunTimeEvent,
 * which does the reflection hookup. CEnhancedImage.SizeModeOf is shared by the picture box and the
 * hand-drawn image button, so both read a mode string the same way.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Dbasic.EnhancedControls {
	public class CEnhancedPanel : Panel, IEnhancedControl {
		/// <summary>
		/// Must be set before AddEvents runs, because the sub names "_click" and "_close" are built
		/// by appending to it; while it is null those names are just the suffixes.
		/// </summary>
		public string name;
		b4p b4p;

		public CEnhancedPanel(b4p b4p) { this.b4p = b4p; }
		/// <summary>
		/// This is a round trip: CEnhancedObject decides which subs exist and then calls this
		/// control's own AddRunTimeEvent for each one it finds.
		/// </summary>
		public void AddEvents() { b4p.CEnhancedObject.AddEvents(this, name); }
		public void AddRunTimeEvent(string eventName, string subName) { b4p.CEnhancedObject.AddRunTimeEvent(this, name, eventName, subName); }
	}

	public class CEnhancedButton : Button, IEnhancedControl {
		public string name;
		b4p b4p;

		public CEnhancedButton(b4p b4p) { this.b4p = b4p; }
		public void AddEvents() { b4p.CEnhancedObject.AddEvents(this, name); }
		public void AddRunTimeEvent(string eventName, string subName) { b4p.CEnhancedObject.AddRunTimeEvent(this, name, eventName, subName); }
	}

	public class CEnhancedNumUpDown : NumericUpDown, IEnhancedControl {
		public string name;
		b4p b4p;

		public CEnhancedNumUpDown(b4p b4p) { this.b4p = b4p; }
		public void AddEvents() { b4p.CEnhancedObject.AddEvents(this, name); }
		public void AddRunTimeEvent(string eventName, string subName) { b4p.CEnhancedObject.AddRunTimeEvent(this, name, eventName, subName); }
	}

	/// <summary>
	/// MyEnabled is kept without greying the text; a Transparent label has no background of its own.
	/// </summary>
	public class CEnhancedLabel : Label, IEnhancedControl {
		public string name;
		public bool MyEnabled;
		b4p b4p;

		public CEnhancedLabel(b4p b4p) { this.b4p = b4p; }
		/// <summary>
		/// The getter compares the current BackColor, so it is true whichever way BackColor became
		/// Transparent.
		/// </summary>
		public bool Transparent {
			get { return BackColor == Color.Transparent; }
			// Assigning false changes nothing and BackColor keeps its colour, so Transparent can
			// still read true after it is set to false.
			set { if (value) { BackColor = Color.Transparent; } }
		}
		public void AddRunTimeEvent(string eventName, string subName) { b4p.CEnhancedObject.AddRunTimeEvent(this, name, eventName, subName); }
	}

	public class CEnhancedImage : PictureBox, IEnhancedControl {
		public string name;
		b4p b4p;

		public CEnhancedImage(b4p b4p) { this.b4p = b4p; }
		public Bitmap MyBitmap {
			// The cast throws InvalidCastException when Image holds an Image that is not a Bitmap;
			// a null Image gives null.
			get { return (Bitmap)Image; }
			set { Image = value; }
		}
		/// <summary>
		/// Write-only: the mode string itself is not kept, only the SizeMode it maps to.
		/// </summary>
		public string MyImageMode {
			set { SizeMode = SizeModeOf(value); }
		}
		/// <summary>
		/// "cCenterImage" centres, "cStretchImage" stretches, anything else is drawn at the top left.
		/// </summary>
		public static PictureBoxSizeMode SizeModeOf(string imageMode) {
			// The match ignores case, so "CStretchImage" also stretches; a null string throws
			// NullReferenceException here.
			switch (imageMode.ToLower()) {
				case "ccenterimage": return PictureBoxSizeMode.CenterImage;
				case "cstretchimage": return PictureBoxSizeMode.StretchImage;
				default: return PictureBoxSizeMode.Normal;
			}
		}
		public void AddEvents() { b4p.CEnhancedObject.AddEvents(this, name); }
		public void AddRunTimeEvent(string eventName, string subName) { b4p.CEnhancedObject.AddRunTimeEvent(this, name, eventName, subName); }
	}

	/// <summary>
	/// Draws its BackColor, then MyBitmap placed by imageMode (b4p.transColor left out where
	/// Transparent), then its Text centred. A disabled one does not click.
	/// </summary>
	public class CEnhancedImageButton : Control, IEnhancedControl {
		public string name;
		/// <summary>
		/// The empty default maps to Normal in SizeModeOf, so the bitmap is drawn at its own size
		/// from the top left.
		/// </summary>
		public string imageMode = "";
		public bool Transparent;
		Bitmap myBitmap;
		b4p b4p;

		public CEnhancedImageButton(b4p b4p) {
			this.b4p = b4p;
			// With UserPaint and AllPaintingInWmPaint, OnPaint draws the whole face, background
			// included; OptimizedDoubleBuffer draws it off screen before it is shown.
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
		}
		public Bitmap MyBitmap {
			get { return myBitmap; }
			// Invalidate makes the new bitmap appear at the next paint without waiting for some
			// other repaint.
			set { myBitmap = value; Invalidate(); }
		}
		public void AddEvents() { b4p.CEnhancedObject.AddEvents(this, name); }
		public void AddRunTimeEvent(string eventName, string subName) { b4p.CEnhancedObject.AddRunTimeEvent(this, name, eventName, subName); }
		protected override void OnClick(EventArgs e) {
			// The base OnClick raises Click, so a sub hooked to Click runs only while the button
			// is enabled.
			if (Enabled) { base.OnClick(e); }
		}
		protected override void OnTextChanged(EventArgs e) {
			base.OnTextChanged(e);
			// The text is drawn in OnPaint rather than by the base control, so a text change has
			// to force a repaint.
			Invalidate();
		}
		protected override void OnPaint(PaintEventArgs e) {
			e.Graphics.Clear(BackColor);
			if (myBitmap != null) {
				Rectangle place = new Rectangle(Point.Empty, myBitmap.Size);
				switch (CEnhancedImage.SizeModeOf(imageMode)) {
					// Example: a 100 x 40 button with a 32 x 32 bitmap gives an offset of (34, 4).
					// A bitmap larger than the button gets negative offsets and is clipped evenly
					// on each side.
					case PictureBoxSizeMode.CenterImage: place.Offset((Width - place.Width) / 2, (Height - place.Height) / 2); break;
					case PictureBoxSizeMode.StretchImage: place = ClientRectangle; break;
				}
				ImageAttributes attributes = new ImageAttributes();
				// A colour key with the same low and high value leaves out exactly transColor, so
				// BackColor shows through at those pixels.
				if (Transparent) { attributes.SetColorKey(b4p.transColor, b4p.transColor); }
				e.Graphics.DrawImage(myBitmap, place, 0, 0, myBitmap.Width, myBitmap.Height, GraphicsUnit.Pixel, attributes);
			}
			StringFormat format = new StringFormat();
			format.Alignment = StringAlignment.Center;
			format.LineAlignment = StringAlignment.Center;
			// The text is drawn last so that it lies over the image, centred both ways within the
			// client area.
			e.Graphics.DrawString(Text, Font, new SolidBrush(ForeColor), ClientRectangle, format);
		}
	}
}
