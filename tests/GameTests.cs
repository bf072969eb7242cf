/*
 * Each test starts a fresh game through Game, drives it with taps, timer ticks and direct sub
 * calls on the form's thread, then checks visibility, images, timer states and intervals. JobTests
 * follow a player's path: intro, start, shooting, next level, losing, retry, giving up and the
 * error dialog. RuleTests check the per-level rules and the monster and end animations. Disposing
 * the game answers any dialog or closes the form until its thread ends.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

public class JobTests {
	[Fact]
	public void Start_OpensFullScreenOnTheIntro() {
		using (Game game = new Game()) {
			Assert.Same(game.Form, game.Run(() => game.B4p.mainForm));
			// The bounds equal the screen's because FormLib.FullScreen sets them directly rather
			// than maximizing the form.
			Assert.Equal(Screen.PrimaryScreen.Bounds, game.Run(() => game.Form.Bounds));
			Assert.Equal(FormBorderStyle.None, game.Run(() => game.Form.FormBorderStyle));
			Assert.True(game.Visible("imgintro"));
			Assert.NotNull(game.Image("imgintro"));
			Assert.False(game.Visible("btstart"));
		}
	}

	[Fact]
	public void IntroTap_SetsLevelOne() {
		using (Game game = new Game()) {
			game.Tap("imgintro");
			Assert.False(game.Visible("imgintro"));
			Assert.True(game.Visible("btstart"));
			Assert.Equal("Level 1", game.Run(() => game.Control("btstart").Text));
			// The background is drawn onto the form's own bitmap rather than replacing it, so the
			// test compares one pixel at (10, 10) instead of references.
			Assert.Equal(game.ImageList("ilbg", 0).GetPixel(10, 10), game.Background());
		}
	}

	[Fact]
	public void StartTap_RunsTheTimersThatSpawnAndGrow() {
		using (Game game = new Game()) {
			game.Tap("imgintro");
			game.Tap("btstart");
			Assert.False(game.Visible("btstart"));
			Assert.True(game.Run(() => game.Get<Timer>("timer1").Enabled && game.Get<Timer>("timer2").Enabled));
			Assert.Equal(new[] { 500, 300 }, game.Intervals());
			// The real timers run here, so the test waits for the first spawn rather than ticking
			// by hand.
			game.WaitFor(() => game.Visible("imgg1"));
			Assert.Contains(game.Image("imgg1"), game.Get<System.Collections.ArrayList>("ilghost").ToArray());
			// Either the monster has grown past entry 0 of its list or it is already gone.
			game.WaitFor(() => game.Image("imgg1") != game.ImageList("ilghost", 0) || !game.Visible("imgg1"));
		}
	}

	[Fact]
	public void ShootTap_KillsTheMonsterAndWinsTheLevel() {
		using (Game game = new Game()) {
			game.Tap("imgintro");
			game.Tap("btstart");
			game.WaitFor(() => game.Visible("imgg1"));
			game.Tap("imgg1");
			Assert.False(game.Visible("imgg1"));
			Assert.True(game.Visible("pnnext"));
			Assert.False(game.Run(() => game.Get<Timer>("timer1").Enabled || game.Get<Timer>("timer2").Enabled));
		}
	}

	[Fact]
	public void NextLevelTap_ShowsLevelTwo() {
		using (Game game = new Game()) {
			game.Tap("imgintro");
			// Calling new_ghost directly spawns a monster without starting the timers, so nothing
			// has to be waited for.
			game.Sub("new_ghost");
			game.Tap("imgg1");
			game.Tap("btnext");
			Assert.False(game.Visible("pnnext"));
			Assert.True(game.Visible("btstart"));
			Assert.Equal("Level 2", game.Run(() => game.Control("btstart").Text));
		}
	}

	[Fact]
	public void MonsterLeftAlone_EndsTheRoundOnTheTimers() {
		using (Game game = new Game()) {
			game.Tap("imgintro");
			game.Tap("btstart");
			game.WaitFor(() => game.Visible("pnout"));
			Assert.True(game.Visible("imgend"));
			Assert.Same(game.ImageList("ilbg", 8), game.Image("imgend"));
			Assert.False(game.Visible("imgg1"));
			Assert.False(game.Run(() => game.Get<Timer>("timer1").Enabled || game.Get<Timer>("timer2").Enabled || game.Get<Timer>("timer3").Enabled));
		}
	}

	[Fact]
	public void RetryTap_RestartsTheLevel() {
		using (Game game = new Game()) {
			game.Tap("imgintro");
			game.Lose();
			game.Tap("btagain");
			Assert.False(game.Visible("pnout"));
			Assert.False(game.Visible("imgend"));
			Assert.Null(game.Image("imgend"));
			Assert.True(game.Visible("btstart"));
			Assert.Equal("Level 1", game.Run(() => game.Control("btstart").Text));
		}
	}

	[Fact]
	public void GiveUpTap_EndsTheProgram() {
		using (Game game = new Game()) {
			game.Tap("imgintro");
			game.Lose();
			Dbasic.b4p b4p = game.B4p;
			game.Tap("btcncl");
			Assert.True(game.Ended(5000));
			Assert.True(b4p.quitFlag);
			Assert.Empty(b4p.htControls);
		}
	}

	[Fact]
	public void ErrorDialog_PausesTheTimersAndYesRestartsThem() {
		using (Game game = new Game()) {
			game.Tap("imgintro");
			// A folder that does not exist makes the start tap fail, which opens the error dialog.
			game.Run(() => game.B4p.b4pdir = "/no/such/folder");
			game.Tap("btstart");
			Form dialog = null;
			game.WaitFor(() => (dialog = game.Dialog()) != null);
			Assert.False(game.Run(() => game.Get<Timer>("timer1").Enabled || game.Get<Timer>("timer2").Enabled));
			game.Answer(dialog, DialogResult.Yes);
			game.WaitFor(() => game.Get<Timer>("timer1").Enabled && game.Get<Timer>("timer2").Enabled, 2000);
		}
	}
}

public class RuleTests {
	/// <summary>
	/// Levels 1 to 9 cycle through the quotas by (level - 1) % 5; from level 10 the quota stays 10.
	/// For example, level 7 gives index 1, a quota of 3.
	/// </summary>
	static int Quota(int level) {
		int[] quotas = { 1, 3, 5, 7, 10 };
		return level >= 10 ? 10 : quotas[(level - 1) % 5];
	}

	[Fact]
	public void Levels_SetQuotaBackgroundAndIntervals_WhichRetryKeeps() {
		using (Game game = new Game()) {
			game.Tap("imgintro");
			for (int level = 1; level <= 16; level++) {
				Assert.Equal("Level " + level, game.Run(() => game.Control("btstart").Text));
				// Below level 10 the background index is (level - 1) / 3, so levels 7 to 9 use
				// entry 2; from level 10 on it is entry 3.
				Assert.Equal(game.ImageList("ilbg", level >= 10 ? 3 : (level - 1) / 3).GetPixel(10, 10), game.Background());
				// For example, level 9 gives { 200, 200 } and level 15 gives { 150, 150 }.
				Assert.Equal(new[] { level >= 15 ? 150 : level >= 9 ? 200 : 500, level >= 10 ? 150 : level >= 5 ? 200 : 300 }, game.Intervals());
				// Two hundred ticks are enough to spawn any quota, so the count also shows that no
				// monster spawns beyond it.
				game.Tick("timer1", 200);
				int spawned = 0;
				for (int slot = 1; slot <= 10; slot++) {
					if (game.Visible("imgg" + slot)) {
						spawned++;
						// Monsters at level 16 are left alone so that the round can be lost below.
						if (level < 16) {
							game.Tap("imgg" + slot);
						}
					}
				}
				Assert.Equal(Quota(level), spawned);
				if (level < 16) {
					Assert.True(game.Visible("pnnext"));
					game.Tap("btnext");
				}
			}
			// Four growth ticks end the round; five end-animation ticks then bring up the fail
			// panel.
			game.Tick("timer2", 4);
			game.Tick("timer3", 5);
			game.Tap("btagain");
			Assert.Equal("Level 16", game.Run(() => game.Control("btstart").Text));
			Assert.Equal(new[] { 150, 150 }, game.Intervals());
		}
	}

	[Fact]
	public void Slots_DrawFromTheirImageListsAndGrowOnEachTick() {
		using (Game game = new Game()) {
			game.Tap("imgintro");
			// Slots 1 to 3 draw from ilghost, 4 to 7 from ilskull and 8 to 10 from ilasura.
			string[] lists = { "ilghost", "ilghost", "ilghost", "ilskull", "ilskull", "ilskull", "ilskull", "ilasura", "ilasura", "ilasura" };
			for (int slot = 1; slot <= 10; slot++) {
				game.Sub("new_ghost");
				Assert.True(game.Visible("imgg" + slot));
				Assert.Same(game.ImageList(lists[slot - 1], 0), game.Image("imgg" + slot));
			}
			game.Tick("timer2");
			for (int slot = 1; slot <= 10; slot++) {
				Assert.Same(game.ImageList(lists[slot - 1], 1), game.Image("imgg" + slot));
			}
		}
	}

	[Fact]
	public void StageFour_EndsTheRound_WhileAShotSlotGrowsNoMore() {
		using (Game game = new Game()) {
			game.Tap("imgintro");
			game.Sub("new_ghost");
			game.Sub("new_ghost");
			game.Tap("imgg1");
			// After three ticks the live slot reaches entry 3, while the shot slot keeps entry 0.
			game.Tick("timer2", 3);
			Assert.Same(game.ImageList("ilghost", 0), game.Image("imgg1"));
			Assert.Same(game.ImageList("ilghost", 3), game.Image("imgg2"));
			Assert.False(game.Visible("imgend"));
			game.Tick("timer2");
			Assert.Same(game.ImageList("ilghost", 0), game.Image("imgg1"));
			Assert.False(game.Visible("imgg2"));
			Assert.True(game.Visible("imgend"));
			Assert.Same(game.ImageList("ilbg", 4), game.Image("imgend"));
			Assert.True(game.Run(() => game.Get<Timer>("timer3").Enabled));
		}
	}

	[Fact]
	public void EndAnimation_StepsThroughItsFrames_AndStartsAgainAtFour() {
		using (Game game = new Game()) {
			game.Tap("imgintro");
			// A second round checks that the end animation starts again at entry 4 after a retry.
			for (int round = 0; round < 2; round++) {
				game.Sub("new_ghost");
				game.Tick("timer2", 4);
				Assert.Same(game.ImageList("ilbg", 4), game.Image("imgend"));
				for (int frame = 5; frame <= 8; frame++) {
					game.Tick("timer3");
					Assert.Same(game.ImageList("ilbg", frame), game.Image("imgend"));
					Assert.False(game.Visible("pnout"));
				}
				// The tick after frame 8 stops timer3 and shows the fail panel.
				game.Tick("timer3");
				Assert.False(game.Run(() => game.Get<Timer>("timer3").Enabled));
				Assert.True(game.Visible("pnout"));
				game.Tap("btagain");
			}
		}
	}
}
