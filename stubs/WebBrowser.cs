// Stand-in for the outside WebBrowser library: Mono's browser control has no engine here and draws
// nothing, so this one shows the text of the local HTML file that Navigate names, tags left out.
using System;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace WebBrowser {
	public class WebBrowser : TextBox {
		public WebBrowser(Control parent, int left, int top, int width, int height) {
			Multiline = true;
			ReadOnly = true;
			ScrollBars = ScrollBars.Vertical;
			SetBounds(left, top, width, height);
			parent.Controls.Add(this);
		}
		/// <summary>
		/// url is a plain path or a file: URL. The URL's path is read as it stands, as the slashes
		/// that "file://" and a path add up to name the same folder as one here.
		/// </summary>
		public void Navigate(string url) {
			string path = url.StartsWith("file:") ? Uri.UnescapeDataString(url.Substring(5)) : url;
			string text = Regex.Replace(File.ReadAllText(path), "<[^>]*>", "");
			Lines = WebUtility.HtmlDecode(text).Trim().Split('\n');
		}
	}
}
