/*
 * Calls the program's private settings routines through Game.Call inside a running game, on a file
 * named test.ini in the program's folder. Each case states the exact lines the routine leaves
 * behind.
 */
using System.IO;
using Dbasic;
using Xunit;

/// <summary>
/// The settings routines that the start and close rest on, on files that the test writes.
/// </summary>
public class IniFilesTests {
	static readonly string File1 = Path.Combine(Game.Dir, "test.ini");

	/// <summary>
	/// Sets the file's starting text, or deletes the file when before is null, then puts one key
	/// and returns every line.
	/// </summary>
	static string[] Put(b4p game, string before, string section, string key, string value) {
		if (before == null) { File.Delete(File1); } else { File.WriteAllText(File1, before); }
		Game.Call(game, "__inifiles_putstring", "test.ini", section, key, value);
		return File.ReadAllLines(File1);
	}

	static string Get(b4p game, string section, string key) {
		return (string)Game.Call(game, "__inifiles_getstring", "test.ini", section, key, "none");
	}

	[Fact]
	public void PutString_WritesTheKeyInsideItsSectionAndKeepsTheRest() {
		Game.Run(game => {
			Assert.Equal(new[] { "[A]", "k=v", "" }, Put(game, null, "A", "k", "v"));
			// A missing key is added after the last line of its section. Other sections, including
			// the same key under [B], are left untouched.
			Assert.Equal(new[] { "; note", "[A]", "x=1", "k=v", "", "[B]", "junk", "k=2", "" },
				Put(game, "; note\n[A]\nx=1\n[B]\njunk\nk=2\n", "A", "k", "v"));
			// A section not in the file is added at the end, and any line that is not a key is
			// kept as it is.
			Assert.Equal(new[] { "[A]", "x=1", "junk", "[C]", "k=v", "" }, Put(game, "[A]\nx=1\njunk\n", "C", "k", "v"));
			// An existing key is replaced where it stands, and later lines stay in their order.
			Assert.Equal(new[] { "[A]", "x=1", "k=v", "; note", "z=3", "" }, Put(game, "[A]\nx=1\nk=old\n; note\nz=3\n", "A", "k", "v"));
		});
	}

	[Fact]
	public void GetString_GivesTheValueAfterTheFirstEqualsElseTheDefault() {
		Game.Run(game => {
			File.Delete(File1);
			Assert.Equal("none", Get(game, "A", "k"));
			File.WriteAllText(File1, "[A]\nx=1\n; k=comment\n[B]\nk=b\n[C]\nk=a=b\n");
			// Only the first "=" splits the line, so the value keeps its own "=".
			Assert.Equal("a=b", Get(game, "C", "k"));
			// A key that appears only inside a "; " comment line is not found in [A].
			Assert.Equal("none", Get(game, "A", "k"));
			Assert.Equal("none", Get(game, "D", "k"));
		});
	}
}
