// Stand-in for the device's screen settings (Microsoft.WindowsCE.Forms): there is no device screen
// to rotate here, so it keeps the orientation that was set.
namespace Microsoft.WindowsCE.Forms {
	public enum ScreenOrientation { Angle0 = 0, Angle90 = 90, Angle180 = 180, Angle270 = 270 }

	public static class SystemSettings {
		public static ScreenOrientation ScreenOrientation { get; set; }
	}
}
