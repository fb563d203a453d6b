/*
 * Plays the real program end to end through Game.Run. Each test writes or deletes the settings
 * file, then clicks buttons, puts chosen cards on top of the deck with Game.NewHand, and checks
 * chips, labels, images and the captions of the message boxes that appeared. With no settings file
 * the program starts at 5000 chips and a stake of 100, and the expected chip counts below are
 * built from those defaults.
 */
using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Dbasic;
using Microsoft.WindowsCE.Forms;
using ScreenOrientation = Microsoft.WindowsCE.Forms.ScreenOrientation;
using Xunit;

public class GameTests {
	/// <summary>
	/// These two are compared by ToArgb, so only the colour values matter; a named Color and an
	/// equal ARGB value compare the same.
	/// </summary>
	static readonly int Red = Color.FromArgb(-65536).ToArgb();
	static readonly int Felt = Color.FromArgb(0, 128, 0).ToArgb();

	[Fact]
	public void Start_ReadsSettingsLoadsDeckAndTurnsTheScreen() {
		// These settings must be in place before Game.Run, because the program reads them while it
		// starts.
		Game.Settings("[Status]\r\nChips=4321\r\nSize=150\r\n");
		Game.Run(game => {
			Assert.Equal("Red Dog", game.mainForm.Text);
			Assert.Equal(new Size(320, 240), game.mainForm.ClientSize);
			Assert.Equal("4321", Game.Get(game, "__main_chips").Text);
			Assert.Equal(150m, ((NumericUpDown)Game.Get(game, "__main_size")).Value);
			// Item count of the image list that the program loads at start-up.
			Assert.Equal(61, ((ArrayList)game.htControls["__main_imagelist1"]).Count);
			Assert.Equal(ScreenOrientation.Angle90, SystemSettings.ScreenOrientation);
		});
		// Deleting the file shows the defaults the program falls back on.
		Game.Settings(null);
		Game.Run(game => {
			Assert.Equal("5000", Game.Get(game, "__main_chips").Text);
			Assert.Equal(100m, ((NumericUpDown)Game.Get(game, "__main_size")).Value);
		});
	}

	[Fact]
	public void New_ShufflesClearsTheTableAndEnablesAnte() {
		Game.Settings(null);
		Game.Run(game => {
			Control ante = Game.Get(game, "__main_antebutton");
			// Ante is clicked before any hand is dealt, and the chip count shows that it takes
			// nothing.
			Game.Click(game, "__main_antebutton");
			Assert.Equal(5000, Game.Chips(game));
			Game.NewHand(game, 1, 9, 5);
			Game.Click(game, "__main_antebutton");
			Game.Click(game, "__main_antebutton");
			Game.Click(game, "__main_newbutton");
			int[] deck = (int[])Game.Field(game, "var__main_deck");
			// After a deck has been played and New is clicked again, the deck must still hold each
			// of the 52 ids exactly once.
			Assert.Equal(Enumerable.Range(0, 52), deck.OrderBy(id => id));
			Assert.True(ante.Enabled);
			Assert.Equal("Ante", ante.Text);
			Assert.All(new[] { 1, 2, 3 }, i => Assert.False(Game.Get(game, "__main_image" + i).Visible));
			Assert.All(Enumerable.Range(1, 14), i => Assert.Equal(Felt, Game.Get(game, "__main_label" + i).BackColor.ToArgb()));
			Assert.Equal("", Game.Get(game, "__main_oddsdisplay").Text);

			// Below 200 chips, New tops the stack up and says so in a message box.
			Game.Get(game, "__main_chips").Text = "150";
			// Dropping below 200 chips makes New restore the stack, and this is what produces the
			// "Red Dog" box listed after the lambda.
			Game.Click(game, "__main_newbutton");
			Assert.Equal("5000", Game.Get(game, "__main_chips").Text);
		}, "Red Dog");
	}

	[Fact]
	public void Ante_TakesTheStakeAndShowsTheSpreadAndItsOdds() {
		Game.Settings(null);
		Game.Run(game => {
			string[] odds = { " 5/1", " 4/1", " 2/1", " 1/1" };
			for (int spread = 1; spread <= 4; spread++) {
				// Ids spread+2 and 1 have ranks spread+3 and 2, so exactly spread ranks lie
				// between them. Example: spread 1 gives ranks 4 and 2, one rank between.
				Game.NewHand(game, spread + 2, 1, 20);
				int chips = Game.Chips(game);
				Game.Click(game, "__main_antebutton");
				Assert.Equal(chips - 100, Game.Chips(game));
				Assert.Equal(Red, Game.Get(game, "__main_label" + spread).BackColor.ToArgb());
				Assert.Equal(odds[spread - 1], Game.Get(game, "__main_oddsdisplay").Text);
				Assert.True(Game.Get(game, "__main_antebutton").Enabled);
				Assert.True(Game.Get(game, "__main_raisebutton").Enabled);
				// The image list entry at index 1 matches the second outer card's id, 1.
				Assert.Same(((ArrayList)game.htControls["__main_imagelist1"])[1], ((PictureBox)Game.Get(game, "__main_image3")).Image);
				// The second Ante click settles the hand so that the next round starts clean.
				Game.Click(game, "__main_antebutton");
			}
		});
	}

	[Fact]
	public void Settle_PaysTheOddsOnEachStakeBetweenTheCardsAndLosesOnAnEqualCard() {
		Game.Settings(null);
		Game.Run(game => {
			// Ranks 2 and 5 give a spread of 2, which pays 4/1, and the middle card has rank 4, so
			// it lies between them.
			Game.NewHand(game, 1, 4, 3);
			Game.Click(game, "__main_antebutton");
			Game.Click(game, "__main_raisebutton");
			// Each 100 stake comes back with 400 on top, 500 a stake, so 1000 is returned for the
			// two stakes.
			Assert.Equal(5000 - 200 + 1000, Game.Chips(game));
			Assert.Equal("400", Game.Get(game, "__main_antewin").Text);
			Assert.Equal("400", Game.Get(game, "__main_raisewin").Text);
			Assert.True(Game.Get(game, "__main_raisewin").Visible);
			// Index 3 is the middle card's id.
			Assert.Same(((ArrayList)game.htControls["__main_imagelist1"])[3], ((PictureBox)Game.Get(game, "__main_image2")).Image);

			// After Raise has settled the hand, Ante is disabled and pays nothing again.
			Assert.False(Game.Get(game, "__main_antebutton").Enabled);
			// Game.Click calls OnClick directly, so the chip count, not Enabled, shows whether a
			// settled hand pays again.
			Game.Click(game, "__main_antebutton");
			Assert.Equal(4800 + 1000, Game.Chips(game));

			// Same ranks 2 and 5, middle rank 4; a second Ante click settles with only the ante
			// staked, so 400 is won and no raise is shown.
			Game.NewHand(game, 1, 4, 16);
			Game.Click(game, "__main_antebutton");
			Game.Click(game, "__main_antebutton");
			Assert.Equal(5800 + 400, Game.Chips(game));
			Assert.False(Game.Get(game, "__main_raisewin").Visible);

			// Ranks 2 and 9 with a middle card of rank 9: a card equal to an outer card loses the
			// 100 ante.
			Game.NewHand(game, 1, 8, 21);
			Game.Click(game, "__main_antebutton");
			Game.Click(game, "__main_antebutton");
			Assert.Equal(6200 - 100, Game.Chips(game));
			Assert.Equal("Ante", Game.Get(game, "__main_antebutton").Text);
			Assert.True(Game.Get(game, "__main_newbutton").Enabled);
		});
	}

	[Fact]
	public void PairAndConsecutiveCards_PayThreeOfAKindElseGiveTheAnteBack() {
		Game.Settings(null);
		Game.Run(game => {
			// All three ids have rank 5: a pair followed by a third card of that rank pays 11/1,
			// 1100, plus the stake back.
			Game.NewHand(game, 4, 17, 30);
			Game.Click(game, "__main_antebutton");
			Assert.Equal(5000 - 100 + 1200, Game.Chips(game));
			Assert.Equal("1100", Game.Get(game, "__main_antewin").Text);
			Assert.Equal(Red, Game.Get(game, "__main_label14").BackColor.ToArgb());
			Assert.Equal(Felt, Game.Get(game, "__main_label13").BackColor.ToArgb());

			// The same pair, but the middle id 8 has rank 9, so the ante is returned and the chips
			// stay at 6100.
			Game.NewHand(game, 4, 17, 8);
			Game.Click(game, "__main_antebutton");
			Assert.Equal(6100, Game.Chips(game));
			Assert.Equal(Red, Game.Get(game, "__main_label13").BackColor.ToArgb());
			Assert.Equal(" 11/1", Game.Get(game, "__main_oddsdisplay").Text);

			// An ace counts high, so an ace and a king are consecutive.
			Game.NewHand(game, 0, 12);
			// Ids 0 and 12 are an ace and a king; the ace counts as 14, so the two are consecutive
			// and the hand is a push.
			Game.Click(game, "__main_antebutton");
			Assert.Equal(6100, Game.Chips(game));
			Assert.Equal(Red, Game.Get(game, "__main_label12").BackColor.ToArgb());
			Assert.Equal("Push", Game.Get(game, "__main_oddsdisplay").Text);
			Assert.False(Game.Get(game, "__main_raisebutton").Enabled);
			Assert.True(Game.Get(game, "__main_newbutton").Enabled);
		});
	}

	[Fact]
	public void AHandlersError_ShowsTheErrorBoxAndTheHandStaysUnstarted() {
		// "lots" is not a number, so a handler fails on it and the program shows its error box.
		Game.Settings("[Status]\r\nChips=lots\r\n");
		Game.Run(game => {
			Game.Click(game, "__main_newbutton");
			Assert.False(Game.Get(game, "__main_antebutton").Enabled);
		}, "Basic4ppc");
	}

	[Fact]
	public void Help_ShowsTheRulesOverTheTableAndHidesThem() {
		Game.Settings(null);
		Game.Run(game => {
			Control browser = Game.Get(game, "__main_browser");
			Control help = Game.Get(game, "__main_helpbutton");
			Assert.False(browser.Visible);
			Game.Click(game, "__main_helpbutton");
			Assert.True(browser.Visible);
			Assert.Contains("spread 1: 5 to 1", browser.Text);
			Assert.DoesNotContain("<", browser.Text);
			Assert.Equal(new Rectangle(0, 0, 320, 240), browser.Bounds);
			// The help button stays in front of the full-screen browser, so it can still be
			// clicked to hide the browser.
			Assert.Equal(0, game.mainForm.Controls.GetChildIndex(help));
			Assert.Equal(1, game.mainForm.Controls.GetChildIndex(browser));
			Game.Click(game, "__main_helpbutton");
			Assert.False(browser.Visible);
		});
	}

	[Fact]
	public void Close_SavesChipsAndBetSizeTurnsTheScreenBackAndReleasesControls() {
		// The comment line must survive the save along with the rewritten keys.
		Game.Settings("; saved by the game\r\n[Status]\r\nChips=4321\r\nSize=150\r\n");
		b4p closed = null;
		Game.Run(game => {
			Game.Get(game, "__main_chips").Text = "4200";
			((NumericUpDown)Game.Get(game, "__main_size")).Value = 200;
			closed = game;
		});
		// Blank lines are filtered out, so only the order and text of the other lines are
		// compared.
		Assert.Equal(new[] { "; saved by the game", "[Status]", "Chips=4200", "Size=200" }, File.ReadAllLines(Game.Ini).Where(line => line != ""));
		Assert.Equal(ScreenOrientation.Angle0, SystemSettings.ScreenOrientation);
		// Both tables are emptied when the program closes.
		Assert.Empty(closed.htControls);
		Assert.Empty(closed.htStreams);
		Game.Run(game => {
			Assert.Equal("4200", Game.Get(game, "__main_chips").Text);
			Assert.Equal(200m, ((NumericUpDown)Game.Get(game, "__main_size")).Value);
		});
	}
}
