using System.IO;
using System.Text;

namespace Dbasic.EnhancedControls {
	/// <summary>
	/// Every stream in b4p.htStreams, so that CloseProgram can close them all.
	/// </summary>
	public interface IStream {
		void Close();
	}

	public class CStreamRandom : FileStream, IStream {
		public CStreamRandom(string path, FileMode mode, FileAccess access) : base(path, mode, access) {
		}
	}

	public class CStreamReader : StreamReader, IStream {
		public CStreamReader(string path, Encoding encoding) : base(path, encoding) {
		}
	}

	public class CStreamWriter : StreamWriter, IStream {
		public CStreamWriter(string path, bool append, Encoding encoding) : base(path, append, encoding) {
		}
	}
}
