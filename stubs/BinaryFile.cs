// Stand-in for the outside BinaryFile library, which no package registry serves: only the members
// that the program calls. It reads the images that a data file holds one after another.
using System.Drawing;
using System.IO;

namespace BinaryFile {
	public class BinaryFile {
		BinaryReader reader;
		bool littleEndian;

		public BinaryFile(Stream stream, bool littleEndian) {
			reader = new BinaryReader(stream);
			this.littleEndian = littleEndian;
		}
		/// <summary>
		/// Reads the next image: a 32-bit byte count, little-endian where the flag is true, then
		/// that many bytes of an image file.
		/// </summary>
		public Bitmap RetrieveImage() {
			byte[] b = reader.ReadBytes(4);
			int count = littleEndian ? b[0] | b[1] << 8 | b[2] << 16 | b[3] << 24 : b[3] | b[2] << 8 | b[1] << 16 | b[0] << 24;
			return new Bitmap(new MemoryStream(reader.ReadBytes(count)));
		}
	}
}
