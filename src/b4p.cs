/*
 * Runs a small tap-to-shoot game on one full-screen form: up to ten image buttons appear at random
 * spots, each steps through animation frames on a timer, and tapping one removes it. The
 * constructor builds every control and registers each sub by name, seeds the game counters,
 * switches the form to full screen and shows it, then runs the message loop if shownForm was set.
 * Three timers drive play: timer1 spawns images up to the level's target, timer2 advances each
 * live one a frame, and timer3 plays the game-over picture sequence. Game numbers are stored as
 * strings and converted through the en-US culture for arithmetic, and each sub catches its own
 * exceptions and passes them to ShowError.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using Dbasic.EnhancedControls;

namespace Dbasic {
	/// <summary>
	/// Holds the whole program: runtime helpers, the control registry, all game state as string
	/// fields, and one method per sub or event handler.
	/// </summary>
	public class b4p {
		/// <summary>
		/// Closed by ShowError when the user declines to continue; ShowError checks it for null
		/// before closing it.
		/// </summary>
		public CEnhancedForm mainForm;
		/// <summary>
		/// Application.Run is only entered when this is non-null once the start-up subs have
		/// finished, so if it stays null the constructor returns without a message loop.
		/// </summary>
		public CEnhancedForm shownForm;
		public CEnhancedObject CEnhancedObject;
		public System.Collections.CaseInsensitiveComparer caseNotCompare;
		public System.Collections.Comparer caseCompare;
		public Dbasic.CCompareNumbers numbersCompare;
		/// <summary>
		/// One shared generator used for both spawn chance and spawn position, so all random draws
		/// come from a single sequence.
		/// </summary>
		private System.Random rnd = new System.Random();
		/// <summary>
		/// Once set, ShowError returns straight away without showing a dialog, so errors raised
		/// while shutting down are not reported again.
		/// </summary>
		public bool quitFlag;
		private Other Other;
		public System.Drawing.Color transColor = System.Drawing.Color.Violet;
		public System.Drawing.SolidBrush foreBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Violet);
		/// <summary>
		/// Maps each sub's name to a delegate; del0 entries take no argument and del1 entries take
		/// one string. Hashtable.Add throws on a repeated key, so each name may be registered only
		/// once.
		/// </summary>
		public System.Collections.Hashtable htSubs = new System.Collections.Hashtable();
		/// <summary>
		/// Maps a name to each control, timer and image list. ShowError and CloseProgram walk this
		/// table, so anything left out of it is neither paused on error nor disposed on close.
		/// </summary>
		public System.Collections.Hashtable htControls = new System.Collections.Hashtable();
		private string[] localVars;
		public string dateFormat;
		public string timeFormat;
		public System.Text.ASCIIEncoding ae = new System.Text.ASCIIEncoding();
		/// <summary>
		/// Directory of the running assembly; the wav files are looked up beside it via
		/// Path.Combine.
		/// </summary>
		public string b4pdir;
		/// <summary>
		/// Starts as "true" and becomes "false" only when the CodeBase carried a "file:" prefix and
		/// the platform is not Windows CE.
		/// </summary>
		private string cPPC;
		public string sender = "";
		/// <summary>
		/// Captured in the constructor, so it refers to whichever thread built the program and
		/// later runs the message loop.
		/// </summary>
		public System.Threading.Thread tdRunning;
		public System.Exception lastError;
		/// <summary>
		/// Every value must implement IStream, because CloseProgram casts each entry to IStream and
		/// closes it before clearing the table.
		/// </summary>
		public System.Collections.Hashtable htStreams = new System.Collections.Hashtable();
		private string[] var__main_args;
		private CEnhancedForm __main_form1;
		private CEnhancedImage __main_imgintro;
		private CEnhancedPanel __main_pnout;
		private CEnhancedButton __main_btcncl;
		private CEnhancedLabel __main_label2;
		private CEnhancedButton __main_btagain;
		private CEnhancedPanel __main_pnnext;
		private CEnhancedButton __main_btnext;
		private CEnhancedLabel __main_label1;
		/// <summary>
		/// Five frames used by slots 8 to 10; ghost_move indexes it by move count 1 to 4 and
		/// new_ghost uses frame 0.
		/// </summary>
		private System.Collections.ArrayList __main_ilasura;
		/// <summary>
		/// Five frames used by slots 4 to 7, indexed the same way as the other frame lists.
		/// </summary>
		private System.Collections.ArrayList __main_ilskull;
		/// <summary>
		/// Game-over animation timer; disabled at start and enabled only by player_out.
		/// </summary>
		private CEnhancedTimer __main_timer3;
		/// <summary>
		/// Nine pictures: indices 0 to 3 are level backgrounds chosen by level_set, and 4 to 8 are
		/// the game-over sequence shown by player_out and timer3_tick.
		/// </summary>
		private System.Collections.ArrayList __main_ilbg;
		/// <summary>
		/// Five frames used by slots 1 to 3.
		/// </summary>
		private System.Collections.ArrayList __main_ilghost;
		/// <summary>
		/// Drives ghost_move for every spawned, unkilled slot; starts at 300 ms and is shortened at
		/// levels 5 and 10.
		/// </summary>
		private CEnhancedTimer __main_timer2;
		/// <summary>
		/// Drives spawning; starts at 500 ms and is shortened at levels 9 and 15.
		/// </summary>
		private CEnhancedTimer __main_timer1;
		private CEnhancedButton __main_btstart;
		private CEnhancedImageButton __main_imgg8;
		private CEnhancedImageButton __main_imgg1;
		private CEnhancedImageButton __main_imgg2;
		private CEnhancedImageButton __main_imgg3;
		private CEnhancedImageButton __main_imgg10;
		private CEnhancedImageButton __main_imgg9;
		private CEnhancedImageButton __main_imgg7;
		private CEnhancedImageButton __main_imgg6;
		private CEnhancedImageButton __main_imgg5;
		private CEnhancedImageButton __main_imgg4;
		private CEnhancedImage __main_imgend;
		private FormLib.FormLib __main_flb;
		/// <summary>
		/// One entry per image slot, zero-based. An entry holds the number of frames the slot has
		/// advanced ("0" to "4"), "5" once it is shot, or null if never spawned this run.
		/// </summary>
		private string[] var__main_g_live;
		/// <summary>
		/// Fixed en-US culture, so number text is parsed and printed the same way whatever the
		/// device's regional settings are.
		/// </summary>
		public static System.Globalization.CultureInfo cul = new System.Globalization.CultureInfo("en-US", false);
			/// <summary>
			/// The order matters: initialize must create the controls and register the subs before
			/// _globals and __main_app_start use them, and any exception at start-up is shown in
			/// one message box instead of ending the process unhandled.
			/// </summary>
			public b4p(string[] args) {
				try {
					CEnhancedObject = new Dbasic.EnhancedControls.CEnhancedObject(this);
					this.Other = new Dbasic.Other(this);
					dateFormat = "MM/dd/yyyy";
					timeFormat = "HH:mm";
					// Records the thread the program starts on.
					tdRunning = System.Threading.Thread.CurrentThread;
					b4pdir = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase);
					cPPC = "true";
					// GetDirectoryName on the assembly CodeBase leaves a "file:\" prefix, or "file:"
					// under Mono. Removing it gives a plain directory path, which the sound file
					// paths build on.
					if (b4pdir.StartsWith("file:")) {
						b4pdir = b4pdir.Remove(0, 5).TrimStart('\\');
						// Only reached when the "file:" prefix was present, so cPPC stays "true"
						// on Windows CE or when there was no prefix.
						if (System.Environment.OSVersion.Platform != System.PlatformID.WinCE) {
							cPPC = "false";
						}
					}
					var__main_args = args;
					initialize();
					_globals();
					__main_app_start();
					if (shownForm != null) {
						// Blocks here running the message loop until the shown form closes; all
						// later work happens in timer and click handlers on this thread.
						System.Windows.Forms.Application.Run(shownForm);
					}
				} catch (Exception ex) {
					System.Windows.Forms.MessageBox.Show("Error loading program.\n" + ex.Message, "Basic4ppc", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1);
				}
			}

			/// <summary>
			/// Entry point; all work happens inside the constructor, so creating the object runs
			/// the whole program.
			/// </summary>
			static void Main(string[] args) {
				new Dbasic.b4p(args);
			}

			/// <summary>
			/// Attaches a handler sub to a named control's event at run time. Controls implementing
			/// IEnhancedControl register it themselves; anything else, such as a library object, is
			/// passed with its name to CEnhancedObject.
			/// </summary>
			void AddRuntimeEvent(string name, string eventName, string subName) {
				if (htControls[name] is IEnhancedControl) {
					((IEnhancedControl) htControls[name]).AddRunTimeEvent(eventName, subName);
				}
				else {
					// htControls[name] is null for an unknown name, and that null is passed on
					// unchanged.
					CEnhancedObject.AddRunTimeEvent(htControls[name], name, eventName, subName);
				}
			}

		/// <summary>
		/// Equality for values held as strings in which an unset value "" counts as zero. For
		/// example ("", "0") and ("0", "") both give true, while ("0", "00") gives false because
		/// the rest is a plain string comparison.
		/// </summary>
		public bool CompareEqual(string lSide, string rSide) {
			if ((lSide == "" && rSide == "0") || (lSide == "0" && rSide == "")) {
				return true;
			}
			else {
				return lSide == rSide;
			}
		}

		/// <summary>
		/// One-sided form of CompareEqual: only an empty left side matches "0" on the right. So
		/// ("", "0") is true but ("0", "") is false; game code compares a variable on the left with
		/// a literal on the right.
		/// </summary>
		public bool LCompareEqual(string lSide, string rSide) {
			if (lSide == "" && rSide == "0") {
				return true;
			}
			else {
				return lSide == rSide;
			}
		}

		/// <summary>
		/// Mirror of LCompareEqual: only "0" on the left matches an empty right side.
		/// </summary>
		public bool RCompareEqual(string lSide, string rSide) {
			if (lSide == "0" && rSide == "") {
				return true;
			}
			else {
				return lSide == rSide;
			}
		}

		/// <summary>
		/// Reports an exception from a sub and asks whether to go on. Returns true when the program
		/// is quitting, either because quitFlag was already set or because the user chose No, and
		/// false when the user chose to continue.
		/// </summary>
		public bool ShowError(System.Exception ex, string subName) {
			// Resets any busy cursor so the dialog can be used.
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			if (quitFlag) {
				return true;
			}
			// Remembers which timers this call paused, so that only those are restarted afterwards
			// and timers already stopped stay stopped.
			System.Collections.ArrayList stoppedTimers = new System.Collections.ArrayList();
			// Enabled timers are paused while the modal box is up, so further ticks cannot pile up
			// more error dialogs behind it.
			foreach (System.Collections.DictionaryEntry entry in htControls) {
				object control = entry.Value;
				if (control is System.Windows.Forms.Timer && ((System.Windows.Forms.Timer)control).Enabled) {
					((System.Windows.Forms.Timer)control).Enabled = false;
					stoppedTimers.Add(control);
				}
			}
			if (System.Windows.Forms.MessageBox.Show("An error occurred on sub " + subName + ".\r\n\r\n" + ex.Message + "\r\nContinue?", "Basic4ppc", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.No) {
				// Setting quitFlag before closing means errors raised during the close return at
				// once instead of asking again.
				quitFlag = true;
				if (mainForm != null) {
					mainForm.Close();
				}
				return true;
			}
			// Reached only on Yes; restores exactly the timers this call disabled.
			foreach (System.Windows.Forms.Timer timer in stoppedTimers) {
				timer.Enabled = true;
			}
			return false;
		}

		/// <summary>
		/// Shuts everything down: sets quitFlag so later errors stay silent, drops the shown form,
		/// closes and forgets all streams, then closes secondary forms, stops timers and disposes
		/// each disposable entry in htControls before emptying it.
		/// </summary>
		public void CloseProgram() {
			quitFlag = true;
			shownForm = null;
			// htShemotAzamim is cleared before the controls are disposed.
			if (CEnhancedObject.htShemotAzamim != null) {
				CEnhancedObject.htShemotAzamim.Clear();
			}
			foreach (System.Collections.DictionaryEntry entry in htStreams) {
				((IStream)entry.Value).Close();
			}
			htStreams.Clear();
			foreach (System.Collections.DictionaryEntry entry in htControls) {
				object control = entry.Value;
				// The main form is skipped here, so it is not closed by this loop, though it can
				// still be disposed just below.
				if (control is CEnhancedForm && control != mainForm) {
					((CEnhancedForm)control).Close();
				}
				else if (control is System.Windows.Forms.Timer) {
					((System.Windows.Forms.Timer)control).Enabled = false;
				}
				// A failure while disposing one entry is swallowed so the loop still reaches the
				// rest.
				try {
					if (control != null && control is System.IDisposable) {
						((System.IDisposable)control).Dispose();
					}
				} catch {
				}
			}
			htControls.Clear();
			// Forces a collection once all references have been dropped.
			System.GC.Collect();
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
		}

		/// <summary>
		/// Sets the starting game state: no spawns, kills or target yet, level 1, an empty ten-slot
		/// table, and the game-over frame counter at 4, the first game-over picture in ilbg. The
		/// return value is always empty, like every sub here.
		/// </summary>
		string _globals() {
			var__main_g_su = "0";
			var__main_g_kill_su = "0";
			var__main_level_g_su = "0";
			var__main_now_level = "1";
			var__main_g_live = new string[10];
			var__main_gover_num = "4";
			return "";
		}

		/// <summary>
		/// Closes the game form, which ends Application.Run when it is the shown form.
		/// </summary>
		string __main_game_over() {
			try {
				__main_form1.close();
				return "";
			} catch (Exception ex) {
				ShowError(ex, "__main_game_over");
				return "";
			}
		}

		/// <summary>
		/// Each image button's click hides it and reports its zero-based slot to g_kill; slot N+1's
		/// button passes N, so imgg2 passes "1".
		/// </summary>
		string __main_imgg2_click() {
			try {
				__main_imgg2.Visible = Boolean.Parse("false".ToLower(cul));
				__main_g_kill("1");
				return "";
			} catch (Exception ex) {
				ShowError(ex, "__main_imgg2_click");
				return "";
			}
		}

		/// <summary>
		/// Restarts the current level after a loss: hides the failure panel, resets the counters
		/// and background through level_start, and hides the end picture. The level number and
		/// timer intervals are left as they were.
		/// </summary>
		string __main_btagain_click() {
			try {
				__main_pnout.Visible = Boolean.Parse("false".ToLower(cul));
				__main_level_start();
				__main_imgend.Visible = Boolean.Parse("false".ToLower(cul));
				__main_imgend.MyBitmap = this.Other.GetBitmapFromString("");
				return "";
			} catch (Exception ex) {
				ShowError(ex, "__main_btagain_click");
				return "";
			}
		}

		/// <summary>
		/// Advances one spawned slot by a frame. The slot's count is incremented, e.g. "2" becomes
		/// "3", that count picks the frame from the slot's image list, and the button numbered
		/// index+1 shows it. When the count reaches "4", player_out ends the round.
		/// </summary>
		string __main_ghost_move(string var__main_g_n) {
			int var__main_index;
			int var__main_frame;
			string var__main_s;
			string var__main_new_p;
			bool __main_bool;
			try {
				// The zero-based slot index arrives as text, such as "0" for the first button.
				var__main_index = (int)(var__main_g_n == "" ? 0 : double.Parse(var__main_g_n, cul));
				var__main_s = var__main_g_live[var__main_index];
				// A null or empty entry counts as 0, so the first move of a fresh slot gives "1".
				var__main_g_live[var__main_index] = ((var__main_s == null ? 0 : double.Parse(var__main_s == "" ? "0" : var__main_s, cul)) + 1).ToString(cul);
				__main_bool = false;
				// Converts back to the one-based number used to choose the button, e.g. index 0
				// gives "1".
				var__main_new_p = (var__main_index + 1d).ToString(cul);
				var__main_s = var__main_g_live[var__main_index];
				var__main_frame = (int)(var__main_s == null ? 0 : double.Parse(var__main_s == "" ? "0" : var__main_s, cul));
				// Emulates a Select Case: the body runs once and breaks because the selector is
				// never empty here. Only an empty selector would be reset to "0" and tried again,
				// which then matches no case.
				while (true) {
					if (var__main_new_p == "1") {
						// Slots 1 to 3 draw from ilghost, 4 to 7 from ilskull and 8 to 10 from
						// ilasura; with five frames per list, counts 1 to 4 always stay in range.
						__main_imgg1.MyBitmap = this.Other.GetBitmapFromString(__main_ilghost[var__main_frame]);
						__main_bool = true;
					}
					else if (var__main_new_p == "2") {
						__main_imgg2.MyBitmap = this.Other.GetBitmapFromString(__main_ilghost[var__main_frame]);
						__main_bool = true;
					}
					else if (var__main_new_p == "3") {
						__main_imgg3.MyBitmap = this.Other.GetBitmapFromString(__main_ilghost[var__main_frame]);
						__main_bool = true;
					}
					else if (var__main_new_p == "4") {
						__main_imgg4.MyBitmap = this.Other.GetBitmapFromString(__main_ilskull[var__main_frame]);
						__main_bool = true;
					}
					else if (var__main_new_p == "5") {
						__main_imgg5.MyBitmap = this.Other.GetBitmapFromString(__main_ilskull[var__main_frame]);
						__main_bool = true;
					}
					else if (var__main_new_p == "6") {
						__main_imgg6.MyBitmap = this.Other.GetBitmapFromString(__main_ilskull[var__main_frame]);
						__main_bool = true;
					}
					else if (var__main_new_p == "7") {
						__main_imgg7.MyBitmap = this.Other.GetBitmapFromString(__main_ilskull[var__main_frame]);
						__main_bool = true;
					}
					else if (var__main_new_p == "8") {
						__main_imgg8.MyBitmap = this.Other.GetBitmapFromString(__main_ilasura[var__main_frame]);
						__main_bool = true;
					}
					else if (var__main_new_p == "9") {
						__main_imgg9.MyBitmap = this.Other.GetBitmapFromString(__main_ilasura[var__main_frame]);
						__main_bool = true;
					}
					else if (var__main_new_p == "10") {
						__main_imgg10.MyBitmap = this.Other.GetBitmapFromString(__main_ilasura[var__main_frame]);
						__main_bool = true;
					}
					if (__main_bool || var__main_new_p != "") {
						break;
					}
					var__main_new_p = "0";
				} // loop end
				var__main_s = var__main_g_live[var__main_index];
				// A count of exactly "4" is the fourth move after spawning, so each live slot gets
				// four timer2 ticks before the round is lost.
				if (LCompareEqual(var__main_s == null ? "" : var__main_s, "4")) {
					__main_player_out();
				}
				return "";
			} catch (Exception ex) {
				ShowError(ex, "__main_ghost_move");
				return "";
			}
		}

		/// <summary>
		/// Starts a level: enables spawning and movement and hides the start button, which
		/// level_set showed with the level caption.
		/// </summary>
		string __main_btstart_click() {
			try {
				__main_timer1.Enabled = Boolean.Parse("true".ToLower(cul));
				__main_timer2.Enabled = Boolean.Parse("true".ToLower(cul));
				__main_btstart.Visible = Boolean.Parse("false".ToLower(cul));
				return "";
			} catch (Exception ex) {
				ShowError(ex, "__main_btstart_click");
				return "";
			}
		}

		string __main_imgg6_click() {
			try {
				__main_imgg6.Visible = Boolean.Parse("false".ToLower(cul));
				__main_g_kill("5");
				return "";
			} catch (Exception ex) {
				ShowError(ex, "__main_imgg6_click");
				return "";
			}
		}

		/// <summary>
		/// Ends a round as lost: stops spawning and movement, hides all ten buttons and the failure
		/// panel, shows the first game-over picture, and starts timer3 to play the rest of the
		/// sequence before the failure panel appears.
		/// </summary>
		string __main_player_out() {
			try {
				__main_timeroff();
				__main_imgg1.Visible = Boolean.Parse("false".ToLower(cul));
				__main_imgg2.Visible = Boolean.Parse("false".ToLower(cul));
				__main_imgg3.Visible = Boolean.Parse("false".ToLower(cul));
				__main_imgg4.Visible = Boolean.Parse("false".ToLower(cul));
				__main_imgg5.Visible = Boolean.Parse("false".ToLower(cul));
				__main_imgg6.Visible = Boolean.Parse("false".ToLower(cul));
				__main_imgg7.Visible = Boolean.Parse("false".ToLower(cul));
				__main_imgg8.Visible = Boolean.Parse("false".ToLower(cul));
				__main_imgg9.Visible = Boolean.Parse("false".ToLower(cul));
				__main_imgg10.Visible = Boolean.Parse("false".ToLower(cul));
				__main_pnout.Visible = Boolean.Parse("false".ToLower(cul));
				// Index 4 is the first game-over picture; timer3_tick moves on through indices 5
				// to 8.
				__main_imgend.MyBitmap = this.Other.GetBitmapFromString(__main_ilbg[4]);
				__main_imgend.Visible = Boolean.Parse("true".ToLower(cul));
				__main_timer3.Enabled = Boolean.Parse("true".ToLower(cul));
				this.Other.Sound(System.IO.Path.Combine(b4pdir, "scream_man_hell.wav"));
				return "";
			} catch (Exception ex) {
				ShowError(ex, "__main_player_out");
				return "";
			}
		}

		/// <summary>
		/// Called after every kill; when the kill count equals the level's target the timers stop
		/// and the next-level panel is shown. For a level with target "3", the third kill triggers
		/// it.
		/// </summary>
		string __main_win_chk() {
			try {
				if (CompareEqual(var__main_g_kill_su, var__main_level_g_su)) {
					__main_timeroff();
					__main_pnnext.Visible = Boolean.Parse("true".ToLower(cul));
				}
				return "";
			} catch (Exception ex) {
				ShowError(ex, "__main_win_chk");
				return "";
			}
		}

		/// <summary>
		/// Records a hit on a zero-based slot: plays the shot sound, marks the slot "5" so timer2
		/// no longer moves it, counts the kill and checks for a win.
		/// </summary>
		string __main_g_kill(string var__main_g_num) {
			try {
				this.Other.Sound(System.IO.Path.Combine(b4pdir, "gunshot_3.wav"));
				// "5" is above the losing count of 4, and timer2_tick skips any slot holding it,
				// so a shot slot can neither move nor end the round.
				var__main_g_live[(int)(var__main_g_num == "" ? 0 : double.Parse(var__main_g_num, cul))] = "5";
				// Kill count kept as text; "2" becomes "3".
				var__main_g_kill_su = ((var__main_g_kill_su == "" ? 0 : double.Parse(var__main_g_kill_su, cul)) + 1).ToString(cul);
				__main_win_chk();
				return "";
			} catch (Exception ex) {
				ShowError(ex, "__main_g_kill");
				return "";
			}
		}

		/// <summary>
		/// Plays the sound for a kind of enemy: "1" for slots 1 to 3, "2" for 4 to 7, "3" for 8 to
		/// 10, as passed by new_ghost.
		/// </summary>
		string __main_g_sound(string var__main_s_num) {
			string var__main_p_soud = "";
			bool __main_bool;
			string __main_select;
			try {
				__main_bool = false;
				__main_select = var__main_s_num;
				while (true) {
					if (__main_select == "1") {
						var__main_p_soud = "moan.wav";
						__main_bool = true;
					}
					else if (__main_select == "2") {
						var__main_p_soud = "monster2.wav";
						__main_bool = true;
					}
					else if (__main_select == "3") {
						var__main_p_soud = "dragon.wav";
						__main_bool = true;
					}
					// Same one-pass Select Case emulation as in ghost_move; any other non-empty
					// code leaves the file name empty.
					if (__main_bool || __main_select != "") {
						break;
					}
					__main_select = "0";
				} // loop end
				this.Other.Sound(System.IO.Path.Combine(b4pdir, var__main_p_soud));
				return "";
			} catch (Exception ex) {
				ShowError(ex, "__main_g_sound");
				return "";
			}
		}

		string __main_imgg4_click() {
			try {
				__main_imgg4.Visible = Boolean.Parse("false".ToLower(cul));
				__main_g_kill("3");
				return "";
			} catch (Exception ex) {
				ShowError(ex, "__main_imgg4_click");
				return "";
			}
		}

		string __main_imgg1_click() {
			try {
				__main_imgg1.Visible = Boolean.Parse("false".ToLower(cul));
				__main_g_kill("0");
				return "";
			} catch (Exception ex) {
				ShowError(ex, "__main_imgg1_click");
				return "";
			}
		}

		/// <summary>
		/// The cancel button on the failure panel ends the game by closing the form.
		/// </summary>
		string __main_btcncl_click() {
			try {
				__main_game_over();
				return "";
			} catch (Exception ex) {
				ShowError(ex, "__main_btcncl_click");
				return "";
			}
		}

		string __main_imgg9_click() {
			try {
				__main_imgg9.Visible = Boolean.Parse("false".ToLower(cul));
				__main_g_kill("8");
				return "";
			} catch (Exception ex) {
				ShowError(ex, "__main_imgg9_click");
				return "";
			}
		}

		/// <summary>
		/// Spawns the next slot in order: the spawn count goes up by one, the matching table entry
		/// is set to "0", and that button is placed at a random position, given its first frame,
		/// shown and accompanied by its kind's sound. The third spawn, for example, uses imgg3 and
		/// slot 2.
		/// </summary>
		string __main_new_ghost() {
			string var__main_x = "";
			string var__main_y = "";
			bool __main_bool;
			string var__main_new_p;
			try {
				var__main_g_su = ((var__main_g_su == "" ? 0 : double.Parse(var__main_g_su, cul)) + 1).ToString(cul);
				// Random.Next excludes its upper bound, so Left falls in 2 to 189 and Top in 2 to
				// 219.
				var__main_x = rnd.Next(2, 190).ToString(cul);
				var__main_y = rnd.Next(2, 220).ToString(cul);
				// The spawn count is one-based and the table zero-based, so spawn number n
				// initializes entry n-1.
				var__main_g_live[(int)((var__main_g_su == "" ? 0 : double.Parse(var__main_g_su, cul)) - 1)] = "0";
				__main_bool = false;
				var__main_new_p = var__main_g_su;
				// One-pass Select Case on the spawn number; numbers outside 1 to 10 place nothing.
				while (true) {
					if (var__main_new_p == "1") {
						__main_imgg1.Top = (int)(var__main_y == "" ? 0 : double.Parse(var__main_y, cul));
						__main_imgg1.Left = (int)(var__main_x == "" ? 0 : double.Parse(var__main_x, cul));
						__main_imgg1.MyBitmap = this.Other.GetBitmapFromString(__main_ilghost[0]);
						__main_imgg1.Visible = Boolean.Parse("true".ToLower(cul));
						__main_g_sound("1");
						__main_bool = true;
					}
					else if (var__main_new_p == "2") {
						__main_imgg2.Top = (int)(var__main_y == "" ? 0 : double.Parse(var__main_y, cul));
						__main_imgg2.Left = (int)(var__main_x == "" ? 0 : double.Parse(var__main_x, cul));
						__main_imgg2.MyBitmap = this.Other.GetBitmapFromString(__main_ilghost[0]);
						__main_imgg2.Visible = Boolean.Parse("true".ToLower(cul));
						__main_g_sound("1");
						__main_bool = true;
					}
					else if (var__main_new_p == "3") {
						__main_imgg3.Top = (int)(var__main_y == "" ? 0 : double.Parse(var__main_y, cul));
						__main_imgg3.Left = (int)(var__main_x == "" ? 0 : double.Parse(var__main_x, cul));
						__main_imgg3.MyBitmap = this.Other.GetBitmapFromString(__main_ilghost[0]);
						__main_imgg3.Visible = Boolean.Parse("true".ToLower(cul));
						__main_g_sound("1");
						__main_bool = true;
					}
					else if (var__main_new_p == "4") {
						__main_imgg4.Top = (int)(var__main_y == "" ? 0 : double.Parse(var__main_y, cul));
						__main_imgg4.Left = (int)(var__main_x == "" ? 0 : double.Parse(var__main_x, cul));
						__main_imgg4.MyBitmap = this.Other.GetBitmapFromString(__main_ilskull[0]);
						__main_imgg4.Visible = Boolean.Parse("true".ToLower(cul));
						__main_g_sound("2");
						__main_bool = true;
					}
					else if (var__main_new_p == "5") {
						__main_imgg5.Top = (int)(var__main_y == "" ? 0 : double.Parse(var__main_y, cul));
						__main_imgg5.Left = (int)(var__main_x == "" ? 0 : double.Parse(var__main_x, cul));
						__main_imgg5.MyBitmap = this.Other.GetBitmapFromString(__main_ilskull[0]);
						__main_imgg5.Visible = Boolean.Parse("true".ToLower(cul));
						__main_g_sound("2");
						__main_bool = true;
					}
					else if (var__main_new_p == "6") {
						__main_imgg6.Top = (int)(var__main_y == "" ? 0 : double.Parse(var__main_y, cul));
						__main_imgg6.Left = (int)(var__main_x == "" ? 0 : double.Parse(var__main_x, cul));
						__main_imgg6.MyBitmap = this.Other.GetBitmapFromString(__main_ilskull[0]);
						__main_imgg6.Visible = Boolean.Parse("true".ToLower(cul));
						__main_g_sound("2");
						__main_bool = true;
					}
					else if (var__main_new_p == "7") {
						__main_imgg7.Top = (int)(var__main_y == "" ? 0 : double.Parse(var__main_y, cul));
						__main_imgg7.Left = (int)(var__main_x == "" ? 0 : double.Parse(var__main_x, cul));
						__main_imgg7.MyBitmap = this.Other.GetBitmapFromString(__main_ilskull[0]);
						__main_imgg7.Visible = Boolean.Parse("true".ToLower(cul));
						__main_g_sound("2");
						__main_bool = true;
					}
					else if (var__main_new_p == "8") {
						__main_imgg8.Top = (int)(var__main_y == "" ? 0 : double.Parse(var__main_y, cul));
						__main_imgg8.Left = (int)(var__main_x == "" ? 0 : double.Parse(var__main_x, cul));
						__main_imgg8.MyBitmap = this.Other.GetBitmapFromString(__main_ilasura[0]);
						__main_imgg8.Visible = Boolean.Parse("true".ToLower(cul));
						__main_g_sound("3");
						__main_bool = true;
					}
					else if (var__main_new_p == "9") {
						__main_imgg9.Top = (int)(var__main_y == "" ? 0 : double.Parse(var__main_y, cul));
						__main_imgg9.Left = (int)(var__main_x == "" ? 0 : double.Parse(var__main_x, cul));
						__main_imgg9.MyBitmap = this.Other.GetBitmapFromString(__main_ilasura[0]);
						__main_imgg9.Visible = Boolean.Parse("true".ToLower(cul));
						__main_g_sound("3");
						__main_bool = true;
					}
					else if (var__main_new_p == "10") {
						__main_imgg10.Top = (int)(var__main_y == "" ? 0 : double.Parse(var__main_y, cul));
						__main_imgg10.Left = (int)(var__main_x == "" ? 0 : double.Parse(var__main_x, cul));
						__main_imgg10.MyBitmap = this.Other.GetBitmapFromString(__main_ilasura[0]);
						__main_imgg10.Visible = Boolean.Parse("true".ToLower(cul));
						__main_g_sound("3");
						__main_bool = true;
					}
					if (__main_bool || var__main_new_p != "") {
						break;
					}
					var__main_new_p = "0";
				} // loop end
				return "";
			} catch (Exception ex) {
				ShowError(ex, "__main_new_ghost");
				return "";
			}
		}

		/// <summary>
		/// Moves every spawned slot that has not been shot. Slots are walked from 1 to the spawn
		/// count, e.g. with three spawns it looks at entries 0, 1 and 2 and skips any holding "5".
		/// </summary>
		string __main_timer2_tick() {
			string var__main_i = "";
			string var__main_s = "";
			double var__main_last;
			double var__main_counter;
			try {
				var__main_i = "1";
				var__main_last = var__main_g_su == "" ? 0 : double.Parse(var__main_g_su, cul);
				var__main_counter = double.Parse(var__main_i, cul);
				// Bounded by the spawn count read once at the start, so spawns made later in the
				// same tick are not moved until the next one.
				while (var__main_counter <= var__main_last) {
					var__main_s = var__main_g_live[(int)((var__main_i == "" ? 0 : double.Parse(var__main_i, cul)) - 1)];
					if (!LCompareEqual(var__main_s == null ? "" : var__main_s, "5")) {
						// ghost_move takes the zero-based index, hence the subtraction.
						__main_ghost_move(((var__main_i == "" ? 0 : double.Parse(var__main_i, cul)) - 1).ToString(cul));
					}
					var__main_counter = var__main_counter + 1;
					var__main_i = var__main_counter.ToString(cul);
				} // Loop End
				return "";
			} catch (Exception ex) {
				ShowError(ex, "__main_timer2_tick");
				return "";
			}
		}

		string __main_imgg5_click() {
			try {
				__main_imgg5.Visible = Boolean.Parse("false".ToLower(cul));
				__main_g_kill("4");
				return "";
			} catch (Exception ex) {
				ShowError(ex, "__main_imgg5_click");
				return "";
			}
		}

		/// <summary>
		/// Runs after initialize and _globals: wraps form1 in FormLib, switches it to full screen
		/// and shows it.
		/// </summary>
		string __main_app_start() {
			try {
				// Removing first keeps Hashtable.Add from throwing on a duplicate key if this sub
				// runs again.
				htControls.Remove("__main_flb");
				__main_flb = new FormLib.FormLib((System.Windows.Forms.Form)CEnhancedObject.GetControlStringOrRef("main", "form1"), this);
				htControls.Add("__main_flb", __main_flb);
				// htShemotAzamim maps the object back to its name; it is added only if missing so
				// a repeat call does not throw.
				if (!CEnhancedObject.htShemotAzamim.Contains(__main_flb)) {
					CEnhancedObject.htShemotAzamim.Add(__main_flb, "__main_flb");
				}
				__main_flb.FullScreen(Boolean.Parse("true".ToLower(cul)), Boolean.Parse("true".ToLower(cul)));
				__main_form1.show();
				return "";
			} catch (Exception ex) {
				ShowError(ex, "__main_app_start");
				return "";
			}
		}

		/// <summary>
		/// On each tick, spawns one more image if fewer than the level's target have appeared so
		/// far, with a 4 in 10 chance: Next(0, 10) returns 0 to 9 and only 6 to 9 pass the test.
		/// </summary>
		string __main_timer1_tick() {
			try {
				if ((var__main_g_su == "" ? 0 : double.Parse(var__main_g_su, cul)) < (var__main_level_g_su == "" ? 0 : double.Parse(var__main_level_g_su, cul)) && rnd.Next(0, 10) > 5) {
					__main_new_ghost();
				}
				return "";
			} catch (Exception ex) {
				ShowError(ex, "__main_timer1_tick");
				return "";
			}
		}

		/// <summary>
		/// Steps the game-over animation. The counter starts at "4" after player_out showed
		/// ilbg[4], so ticks show indices 5, 6, 7 and 8; the fifth tick makes it 9, which stops the
		/// timer, resets it to "4" for the next loss and shows the failure panel.
		/// </summary>
		string __main_timer3_tick() {
			try {
				var__main_gover_num = ((var__main_gover_num == "" ? 0 : double.Parse(var__main_gover_num, cul)) + 1).ToString(cul);
				if ((var__main_gover_num == "" ? 0 : double.Parse(var__main_gover_num, cul)) > 8) {
					__main_timer3.Enabled = Boolean.Parse("false".ToLower(cul));
					var__main_gover_num = "4";
					__main_pnout.Visible = Boolean.Parse("true".ToLower(cul));
				}
				else {
					__main_imgend.MyBitmap = this.Other.GetBitmapFromString(__main_ilbg[(int)(var__main_gover_num == "" ? 0 : double.Parse(var__main_gover_num, cul))]);
				}
				return "";
			} catch (Exception ex) {
				ShowError(ex, "__main_timer3_tick");
				return "";
			}
		}

		/// <summary>
		/// Stops spawning and movement without touching the game-over timer.
		/// </summary>
		string __main_timeroff() {
			try {
				__main_timer1.Enabled = Boolean.Parse("false".ToLower(cul));
				__main_timer2.Enabled = Boolean.Parse("false".ToLower(cul));
				return "";
			} catch (Exception ex) {
				ShowError(ex, "__main_timeroff");
				return "";
			}
		}

		string __main_imgg10_click() {
			try {
				__main_imgg10.Visible = Boolean.Parse("false".ToLower(cul));
				__main_g_kill("9");
				return "";
			} catch (Exception ex) {
				ShowError(ex, "__main_imgg10_click");
				return "";
			}
		}

		/// <summary>
		/// Number of images spawned so far in this level, as text.
		/// </summary>
		string var__main_g_su = "";
		/// <summary>
		/// Number of images the current level spawns and must be shot to win, set by level_set.
		/// </summary>
		string var__main_level_g_su = "";
		/// <summary>
		/// Index into ilbg of the game-over picture last shown; kept between "4" and "8" while
		/// animating.
		/// </summary>
		string var__main_gover_num = "";
		/// <summary>
		/// Number of images shot in this level.
		/// </summary>
		string var__main_g_kill_su = "";
		/// <summary>
		/// Moves to the next level. Timer intervals are only ever set when the level reaches 5, 9,
		/// 10 or 15, so each shorter interval stays in force for all later levels.
		/// </summary>
		string __main_btnext_click() {
			try {
				__main_pnnext.Visible = Boolean.Parse("false".ToLower(cul));
				// Level number kept as text; "4" becomes "5".
				var__main_now_level = ((var__main_now_level == "" ? 0 : double.Parse(var__main_now_level, cul)) + 1).ToString(cul);
				if (LCompareEqual(var__main_now_level, "5")) {
					__main_timer2.Interval = 200;
				}
				if (LCompareEqual(var__main_now_level, "9")) {
					__main_timer1.Interval = 200;
				}
				if (LCompareEqual(var__main_now_level, "10")) {
					__main_timer2.Interval = 150;
				}
				if (LCompareEqual(var__main_now_level, "15")) {
					__main_timer1.Interval = 150;
				}
				__main_level_start();
				return "";
			} catch (Exception ex) {
				ShowError(ex, "__main_btnext_click");
				return "";
			}
		}

		/// <summary>
		/// Resets the spawn, kill and target counters for the current level and lets level_set pick
		/// the new target and background. The slot table keeps its old values; each entry is reset
		/// when its slot spawns again.
		/// </summary>
		string __main_level_start() {
			try {
				var__main_g_su = "0";
				var__main_g_kill_su = "0";
				var__main_level_g_su = "0";
				__main_level_set();
				return "";
			} catch (Exception ex) {
				ShowError(ex, "__main_level_start");
				return "";
			}
		}

		string __main_imgg3_click() {
			try {
				__main_imgg3.Visible = Boolean.Parse("false".ToLower(cul));
				__main_g_kill("2");
				return "";
			} catch (Exception ex) {
				ShowError(ex, "__main_imgg3_click");
				return "";
			}
		}

		string __main_imgg7_click() {
			try {
				__main_imgg7.Visible = Boolean.Parse("false".ToLower(cul));
				__main_g_kill("6");
				return "";
			} catch (Exception ex) {
				ShowError(ex, "__main_imgg7_click");
				return "";
			}
		}

		string __main_imgg8_click() {
			try {
				__main_imgg8.Visible = Boolean.Parse("false".ToLower(cul));
				__main_g_kill("7");
				return "";
			} catch (Exception ex) {
				ShowError(ex, "__main_imgg8_click");
				return "";
			}
		}

		/// <summary>
		/// Current level number as text, starting at "1".
		/// </summary>
		string var__main_now_level = "";
		/// <summary>
		/// Picks the target count and background for the current level, then shows the start button
		/// captioned with the level. Targets repeat in a five-level cycle for levels 1 to 9: 1, 3,
		/// 5, 7 and then 10 for level 5; every level from 10 up targets 10.
		/// </summary>
		string __main_level_set() {
			string var__main_p_num;
			bool __main_bool;
			string var__main_p_level;
			try {
				__main_bool = false;
				var__main_p_level = var__main_now_level;
				while (true) {
					// Level "6" shares level 1's target, "7" level 2's, and so on through "9".
					if (var__main_p_level == "1" || var__main_p_level == "6") {
						var__main_level_g_su = "1";
						__main_bool = true;
					}
					else if (var__main_p_level == "2" || var__main_p_level == "7") {
						var__main_level_g_su = "3";
						__main_bool = true;
					}
					else if (var__main_p_level == "3" || var__main_p_level == "8") {
						var__main_level_g_su = "5";
						__main_bool = true;
					}
					else if (var__main_p_level == "4" || var__main_p_level == "9") {
						var__main_level_g_su = "7";
						__main_bool = true;
					}
					else {
						// An empty level is treated as "0" and goes round once more, which falls
						// into this default branch and gives the target 10.
						if (var__main_p_level == "") {
							var__main_p_level = "0";
							continue;}
						var__main_level_g_su = "10";
						__main_bool = true;
					}
					if (__main_bool || var__main_p_level != "") {
						break;
					}
					var__main_p_level = "0";
				} // loop end
				__main_bool = false;
				var__main_p_num = var__main_now_level;
				while (true) {
					// Backgrounds change every three levels: levels 1 to 3 use ilbg[0], 4 to 6
					// ilbg[1], 7 to 9 ilbg[2], and any other level ilbg[3].
					if (var__main_p_num == "1" || var__main_p_num == "2" || var__main_p_num == "3") {
						__main_form1.MyBitmap = this.Other.GetBitmapFromString(__main_ilbg[0]);
						__main_bool = true;
					}
					else if (var__main_p_num == "4" || var__main_p_num == "5" || var__main_p_num == "6") {
						__main_form1.MyBitmap = this.Other.GetBitmapFromString(__main_ilbg[1]);
						__main_bool = true;
					}
					else if (var__main_p_num == "7" || var__main_p_num == "8" || var__main_p_num == "9") {
						__main_form1.MyBitmap = this.Other.GetBitmapFromString(__main_ilbg[2]);
						__main_bool = true;
					}
					else {
						// Same handling of an empty level as above: it is retried as "0" and ends
						// with the default background.
						if (var__main_p_num == "") {
							var__main_p_num = "0";
							continue;}
						__main_form1.MyBitmap = this.Other.GetBitmapFromString(__main_ilbg[3]);
						__main_bool = true;
					}
					if (__main_bool || var__main_p_num != "") {
						break;
					}
					var__main_p_num = "0";
				} // loop end
				__main_btstart.Text = "Level " + var__main_now_level;
				__main_btstart.Visible = Boolean.Parse("true".ToLower(cul));
				return "";
			} catch (Exception ex) {
				ShowError(ex, "__main_level_set");
				return "";
			}
		}

		/// <summary>
		/// Tapping the intro picture hides it and prepares level 1; counters are already "0" from
		/// _globals, so level_start is not needed here.
		/// </summary>
		string __main_imgintro_click() {
			try {
				__main_imgintro.Visible = Boolean.Parse("false".ToLower(cul));
				__main_level_set();
				return "";
			} catch (Exception ex) {
				ShowError(ex, "__main_imgintro_click");
				return "";
			}
		}

		/// <summary>
		/// Registers every sub by name, then builds the form and its controls, image lists and
		/// timers. Each item is added to htControls under its own name, and child controls are
		/// added to the panel or form that contains them.
		/// </summary>
		void initialize() {
			htSubs.Add("__main_imgintro_click", new b4p.del0(__main_imgintro_click));
			htSubs.Add("__main_level_set", new b4p.del0(__main_level_set));
			htSubs.Add("__main_imgg8_click", new b4p.del0(__main_imgg8_click));
			htSubs.Add("__main_imgg7_click", new b4p.del0(__main_imgg7_click));
			htSubs.Add("__main_imgg3_click", new b4p.del0(__main_imgg3_click));
			htSubs.Add("__main_level_start", new b4p.del0(__main_level_start));
			htSubs.Add("__main_btnext_click", new b4p.del0(__main_btnext_click));
			htSubs.Add("__main_imgg10_click", new b4p.del0(__main_imgg10_click));
			htSubs.Add("__main_timeroff", new b4p.del0(__main_timeroff));
			htSubs.Add("__main_timer3_tick", new b4p.del0(__main_timer3_tick));
			htSubs.Add("__main_timer1_tick", new b4p.del0(__main_timer1_tick));
			htSubs.Add("__main_app_start", new b4p.del0(__main_app_start));
			htSubs.Add("__main_imgg5_click", new b4p.del0(__main_imgg5_click));
			htSubs.Add("__main_timer2_tick", new b4p.del0(__main_timer2_tick));
			htSubs.Add("__main_new_ghost", new b4p.del0(__main_new_ghost));
			htSubs.Add("__main_imgg9_click", new b4p.del0(__main_imgg9_click));
			htSubs.Add("__main_btcncl_click", new b4p.del0(__main_btcncl_click));
			htSubs.Add("__main_imgg1_click", new b4p.del0(__main_imgg1_click));
			htSubs.Add("__main_imgg4_click", new b4p.del0(__main_imgg4_click));
			htSubs.Add("__main_g_sound", new b4p.del1(__main_g_sound));
			htSubs.Add("__main_g_kill", new b4p.del1(__main_g_kill));
			htSubs.Add("__main_win_chk", new b4p.del0(__main_win_chk));
			htSubs.Add("__main_player_out", new b4p.del0(__main_player_out));
			htSubs.Add("__main_imgg6_click", new b4p.del0(__main_imgg6_click));
			htSubs.Add("__main_btstart_click", new b4p.del0(__main_btstart_click));
			htSubs.Add("__main_ghost_move", new b4p.del1(__main_ghost_move));
			htSubs.Add("__main_btagain_click", new b4p.del0(__main_btagain_click));
			htSubs.Add("__main_imgg2_click", new b4p.del0(__main_imgg2_click));
			htSubs.Add("__main_game_over", new b4p.del0(__main_game_over));
			// The form must exist first, since every visible control below is added to its
			// Controls or to a panel on it.
			__main_form1 = new Dbasic.EnhancedControls.CEnhancedForm(this);
			__main_form1.name = "__main_form1";
			__main_form1.Text = "HellGate";
			__main_form1.BackColor = System.Drawing.Color.FromArgb(0xFF, 0xDC, 0xDC, 0xDC);
			// Paints the form's graphics surface with its background colour across the full size.
			__main_form1.graphics.FillRectangle(new System.Drawing.SolidBrush(__main_form1.BackColor), 0, 0, __main_form1.Width, __main_form1.Height);
			__main_form1.AddEvents();
			htControls.Add("__main_form1", __main_form1);
			__main_imgintro = new Dbasic.EnhancedControls.CEnhancedImage(this);
			__main_imgintro.name = "__main_imgintro";
			__main_imgintro.Left = 0;
			__main_imgintro.Top = 0;
			__main_imgintro.Width = 240;
			__main_imgintro.Height = 320;
			__main_imgintro.BackColor = System.Drawing.Color.FromArgb(0xFF, 0xF5, 0xF5, 0xDC);
			__main_imgintro.Enabled = true;
			__main_imgintro.Visible = true;
			__main_imgintro.MyImageMode = "cCenterImage";
			// The intro picture is loaded from an embedded resource and covers the whole 240 by
			// 320 area.
			__main_imgintro.MyBitmap = this.Other.GetBitmapFromResource("b4p.hellgate.jpg");
			__main_imgintro.AddEvents();
			__main_form1.Controls.Add(__main_imgintro);
			htControls.Add("__main_imgintro", __main_imgintro);
			// Failure panel, hidden until timer3_tick finishes the game-over sequence; it holds
			// the retry and cancel buttons.
			__main_pnout = new Dbasic.EnhancedControls.CEnhancedPanel(this);
			__main_pnout.name = "__main_pnout";
			__main_pnout.Left = 40;
			__main_pnout.Top = 55;
			__main_pnout.Width = 165;
			__main_pnout.Height = 105;
			__main_pnout.BackColor = System.Drawing.Color.FromArgb(0xFF, 0xFF, 0x00, 0x00);
			__main_pnout.Enabled = true;
			__main_pnout.Visible = false;
			__main_pnout.AddEvents();
			__main_form1.Controls.Add(__main_pnout);
			htControls.Add("__main_pnout", __main_pnout);
			__main_btcncl = new Dbasic.EnhancedControls.CEnhancedButton(this);
			__main_btcncl.name = "__main_btcncl";
			__main_btcncl.Left = 95;
			__main_btcncl.Top = 50;
			__main_btcncl.Width = 65;
			__main_btcncl.Height = 45;
			__main_btcncl.Text = "\ud3ec\uae30";
			__main_btcncl.BackColor = System.Drawing.Color.FromArgb(0xFF, 0xFF, 0xFF, 0xFF);
			__main_btcncl.ForeColor = System.Drawing.Color.FromArgb(0xFF, 0xFF, 0x00, 0x00);
			__main_btcncl.Enabled = true;
			__main_btcncl.Visible = true;
			// Font size cannot be changed on an existing Font, so a new one is built keeping the
			// name and style.
			__main_btcncl.Font = new System.Drawing.Font(__main_btcncl.Font.Name, 9, __main_btcncl.Font.Style);
			__main_btcncl.AddEvents();
			__main_pnout.Controls.Add(__main_btcncl);
			htControls.Add("__main_btcncl", __main_btcncl);
			__main_label2 = new Dbasic.EnhancedControls.CEnhancedLabel(this);
			__main_label2.name = "__main_label2";
			__main_label2.Left = 15;
			__main_label2.Top = 10;
			__main_label2.Width = 130;
			__main_label2.Height = 25;
			__main_label2.Text = "\uc9c0\uc625\ubb38 \ud3d0\uc1c4 \uc2e4\ud328!!";
			__main_label2.BackColor = System.Drawing.Color.FromArgb(0xFF, 0xFF, 0x00, 0x00);
			__main_label2.ForeColor = System.Drawing.Color.FromArgb(0xFF, 0xFF, 0xFF, 0x00);
			__main_label2.Enabled = true;
			__main_label2.Visible = true;
			__main_label2.Font = new System.Drawing.Font(__main_label2.Font.Name, 10, __main_label2.Font.Style);
			__main_pnout.Controls.Add(__main_label2);
			htControls.Add("__main_label2", __main_label2);
			__main_btagain = new Dbasic.EnhancedControls.CEnhancedButton(this);
			__main_btagain.name = "__main_btagain";
			__main_btagain.Left = 5;
			__main_btagain.Top = 50;
			__main_btagain.Width = 80;
			__main_btagain.Height = 45;
			__main_btagain.Text = "\ub2e4\uc2dc\ub3c4\uc804";
			__main_btagain.BackColor = System.Drawing.Color.FromArgb(0xFF, 0xFF, 0xFF, 0xFF);
			__main_btagain.ForeColor = System.Drawing.Color.FromArgb(0xFF, 0xFF, 0x00, 0x00);
			__main_btagain.Enabled = true;
			__main_btagain.Visible = true;
			__main_btagain.Font = new System.Drawing.Font(__main_btagain.Font.Name, 9, __main_btagain.Font.Style);
			__main_btagain.AddEvents();
			__main_pnout.Controls.Add(__main_btagain);
			htControls.Add("__main_btagain", __main_btagain);
			// Next-level panel at the same place as the failure panel, hidden until win_chk shows
			// it.
			__main_pnnext = new Dbasic.EnhancedControls.CEnhancedPanel(this);
			__main_pnnext.name = "__main_pnnext";
			__main_pnnext.Left = 40;
			__main_pnnext.Top = 55;
			__main_pnnext.Width = 165;
			__main_pnnext.Height = 110;
			__main_pnnext.BackColor = System.Drawing.Color.FromArgb(0xFF, 0xFF, 0x00, 0x00);
			__main_pnnext.Enabled = true;
			__main_pnnext.Visible = false;
			__main_pnnext.AddEvents();
			__main_form1.Controls.Add(__main_pnnext);
			htControls.Add("__main_pnnext", __main_pnnext);
			__main_btnext = new Dbasic.EnhancedControls.CEnhancedButton(this);
			__main_btnext.name = "__main_btnext";
			__main_btnext.Left = 15;
			__main_btnext.Top = 45;
			__main_btnext.Width = 140;
			__main_btnext.Height = 50;
			__main_btnext.Text = "\ub2e4\uc74c\ub2e8\uacc4 \uc2dc\uc791";
			__main_btnext.BackColor = System.Drawing.Color.FromArgb(0xFF, 0xFF, 0xFF, 0xFF);
			__main_btnext.ForeColor = System.Drawing.Color.FromArgb(0xFF, 0xFF, 0x00, 0x00);
			__main_btnext.Enabled = true;
			__main_btnext.Visible = true;
			__main_btnext.Font = new System.Drawing.Font(__main_btnext.Font.Name, 9, __main_btnext.Font.Style);
			__main_btnext.AddEvents();
			__main_pnnext.Controls.Add(__main_btnext);
			htControls.Add("__main_btnext", __main_btnext);
			__main_label1 = new Dbasic.EnhancedControls.CEnhancedLabel(this);
			__main_label1.name = "__main_label1";
			__main_label1.Left = 15;
			__main_label1.Top = 10;
			__main_label1.Width = 100;
			__main_label1.Height = 25;
			__main_label1.Text = "\ubc29\uc5b4\uc131\uacf5!";
			__main_label1.BackColor = System.Drawing.Color.FromArgb(0xFF, 0xFF, 0x00, 0x00);
			__main_label1.ForeColor = System.Drawing.Color.FromArgb(0xFF, 0xFF, 0xFF, 0x00);
			__main_label1.Enabled = true;
			__main_label1.Visible = true;
			__main_label1.Font = new System.Drawing.Font(__main_label1.Font.Name, 10, __main_label1.Font.Style);
			__main_pnnext.Controls.Add(__main_label1);
			htControls.Add("__main_label1", __main_label1);
			// Image lists are plain ArrayLists of bitmaps; they are put in htControls too so they
			// can be found by name.
			__main_ilasura = new System.Collections.ArrayList();
			__main_ilasura.Add(this.Other.GetBitmapFromResource("b4p.a1.png"));
			__main_ilasura.Add(this.Other.GetBitmapFromResource("b4p.a2.png"));
			__main_ilasura.Add(this.Other.GetBitmapFromResource("b4p.a3.png"));
			__main_ilasura.Add(this.Other.GetBitmapFromResource("b4p.a4.png"));
			__main_ilasura.Add(this.Other.GetBitmapFromResource("b4p.a5.png"));
			htControls.Add("__main_ilasura", __main_ilasura);
			__main_ilskull = new System.Collections.ArrayList();
			__main_ilskull.Add(this.Other.GetBitmapFromResource("b4p.s1.png"));
			__main_ilskull.Add(this.Other.GetBitmapFromResource("b4p.s2.png"));
			__main_ilskull.Add(this.Other.GetBitmapFromResource("b4p.s3.png"));
			__main_ilskull.Add(this.Other.GetBitmapFromResource("b4p.s4.png"));
			__main_ilskull.Add(this.Other.GetBitmapFromResource("b4p.s5.png"));
			htControls.Add("__main_ilskull", __main_ilskull);
			// Game-over frames change every 150 ms, so the four steps after the first picture take
			// about 600 ms before the failure panel appears.
			__main_timer3 = new Dbasic.EnhancedControls.CEnhancedTimer(this);
			__main_timer3.name = "__main_timer3";
			__main_timer3.Enabled = false;
			__main_timer3.Interval = 150;
			__main_timer3.AddEvents();
			htControls.Add("__main_timer3", __main_timer3);
			__main_ilbg = new System.Collections.ArrayList();
			__main_ilbg.Add(this.Other.GetBitmapFromResource("b4p.bg1.jpg"));
			__main_ilbg.Add(this.Other.GetBitmapFromResource("b4p.bg2.jpg"));
			__main_ilbg.Add(this.Other.GetBitmapFromResource("b4p.bg3.jpg"));
			__main_ilbg.Add(this.Other.GetBitmapFromResource("b4p.bg4.jpg"));
			__main_ilbg.Add(this.Other.GetBitmapFromResource("b4p.g_over1.jpg"));
			__main_ilbg.Add(this.Other.GetBitmapFromResource("b4p.g_over2.jpg"));
			__main_ilbg.Add(this.Other.GetBitmapFromResource("b4p.g_over3.jpg"));
			__main_ilbg.Add(this.Other.GetBitmapFromResource("b4p.g_over4.jpg"));
			__main_ilbg.Add(this.Other.GetBitmapFromResource("b4p.g_over5.jpg"));
			htControls.Add("__main_ilbg", __main_ilbg);
			__main_ilghost = new System.Collections.ArrayList();
			__main_ilghost.Add(this.Other.GetBitmapFromResource("b4p.g1.png"));
			__main_ilghost.Add(this.Other.GetBitmapFromResource("b4p.g2.png"));
			__main_ilghost.Add(this.Other.GetBitmapFromResource("b4p.g3.png"));
			__main_ilghost.Add(this.Other.GetBitmapFromResource("b4p.g4.png"));
			__main_ilghost.Add(this.Other.GetBitmapFromResource("b4p.g5.png"));
			htControls.Add("__main_ilghost", __main_ilghost);
			__main_timer2 = new Dbasic.EnhancedControls.CEnhancedTimer(this);
			__main_timer2.name = "__main_timer2";
			__main_timer2.Enabled = false;
			__main_timer2.Interval = 300;
			__main_timer2.AddEvents();
			htControls.Add("__main_timer2", __main_timer2);
			__main_timer1 = new Dbasic.EnhancedControls.CEnhancedTimer(this);
			__main_timer1.name = "__main_timer1";
			__main_timer1.Enabled = false;
			__main_timer1.Interval = 500;
			__main_timer1.AddEvents();
			htControls.Add("__main_timer1", __main_timer1);
			// Start button, hidden with no caption until level_set sets "Level N" and shows it.
			__main_btstart = new Dbasic.EnhancedControls.CEnhancedButton(this);
			__main_btstart.name = "__main_btstart";
			__main_btstart.Left = 60;
			__main_btstart.Top = 95;
			__main_btstart.Width = 110;
			__main_btstart.Height = 70;
			__main_btstart.Text = "";
			__main_btstart.BackColor = System.Drawing.Color.FromArgb(0xFF, 0xD4, 0xD0, 0xC8);
			__main_btstart.ForeColor = System.Drawing.Color.FromArgb(0xFF, 0x00, 0x00, 0x00);
			__main_btstart.Enabled = true;
			__main_btstart.Visible = false;
			__main_btstart.Font = new System.Drawing.Font(__main_btstart.Font.Name, 9, __main_btstart.Font.Style);
			__main_btstart.AddEvents();
			__main_form1.Controls.Add(__main_btstart);
			htControls.Add("__main_btstart", __main_btstart);
			// The ten image buttons are created hidden; new_ghost sets their position and picture
			// when each spawns.
			__main_imgg8 = new Dbasic.EnhancedControls.CEnhancedImageButton(this);
			__main_imgg8.name = "__main_imgg8";
			__main_imgg8.Left = 80;
			__main_imgg8.Top = 205;
			__main_imgg8.Width = 100;
			__main_imgg8.Height = 100;
			__main_imgg8.Text = "";
			__main_imgg8.BackColor = System.Drawing.Color.FromArgb(0xFF, 0xD4, 0xD0, 0xC8);
			__main_imgg8.ForeColor = System.Drawing.Color.FromArgb(0xFF, 0x00, 0x00, 0x00);
			__main_imgg8.imageMode = "cStretchImage";
			__main_imgg8.Transparent = true;
			__main_imgg8.Enabled = true;
			__main_imgg8.Visible = false;
			__main_imgg8.Font = new System.Drawing.Font(__main_imgg8.Font.Name, 9, __main_imgg8.Font.Style);
			__main_imgg8.AddEvents();
			__main_form1.Controls.Add(__main_imgg8);
			htControls.Add("__main_imgg8", __main_imgg8);
			__main_imgg1 = new Dbasic.EnhancedControls.CEnhancedImageButton(this);
			__main_imgg1.name = "__main_imgg1";
			__main_imgg1.Left = 5;
			__main_imgg1.Top = 35;
			__main_imgg1.Width = 50;
			__main_imgg1.Height = 50;
			__main_imgg1.Text = "";
			__main_imgg1.BackColor = System.Drawing.Color.FromArgb(0xFF, 0xFF, 0xFF, 0xFF);
			__main_imgg1.ForeColor = System.Drawing.Color.FromArgb(0xFF, 0x00, 0x00, 0x00);
			__main_imgg1.imageMode = "cStretchImage";
			__main_imgg1.Transparent = true;
			__main_imgg1.Enabled = true;
			__main_imgg1.Visible = false;
			__main_imgg1.Font = new System.Drawing.Font(__main_imgg1.Font.Name, 9, __main_imgg1.Font.Style);
			__main_imgg1.AddEvents();
			__main_form1.Controls.Add(__main_imgg1);
			htControls.Add("__main_imgg1", __main_imgg1);
			__main_imgg2 = new Dbasic.EnhancedControls.CEnhancedImageButton(this);
			__main_imgg2.name = "__main_imgg2";
			__main_imgg2.Left = 5;
			__main_imgg2.Top = 90;
			__main_imgg2.Width = 50;
			__main_imgg2.Height = 50;
			__main_imgg2.Text = "";
			__main_imgg2.BackColor = System.Drawing.Color.FromArgb(0xFF, 0xD4, 0xD0, 0xC8);
			__main_imgg2.ForeColor = System.Drawing.Color.FromArgb(0xFF, 0x00, 0x00, 0x00);
			__main_imgg2.imageMode = "cStretchImage";
			__main_imgg2.Transparent = true;
			__main_imgg2.Enabled = true;
			__main_imgg2.Visible = false;
			__main_imgg2.Font = new System.Drawing.Font(__main_imgg2.Font.Name, 9, __main_imgg2.Font.Style);
			__main_imgg2.AddEvents();
			__main_form1.Controls.Add(__main_imgg2);
			htControls.Add("__main_imgg2", __main_imgg2);
			__main_imgg3 = new Dbasic.EnhancedControls.CEnhancedImageButton(this);
			__main_imgg3.name = "__main_imgg3";
			__main_imgg3.Left = 60;
			__main_imgg3.Top = 30;
			__main_imgg3.Width = 50;
			__main_imgg3.Height = 50;
			__main_imgg3.Text = "";
			__main_imgg3.BackColor = System.Drawing.Color.FromArgb(0xFF, 0xD4, 0xD0, 0xC8);
			__main_imgg3.ForeColor = System.Drawing.Color.FromArgb(0xFF, 0x00, 0x00, 0x00);
			__main_imgg3.imageMode = "cStretchImage";
			__main_imgg3.Transparent = true;
			__main_imgg3.Enabled = true;
			__main_imgg3.Visible = false;
			__main_imgg3.Font = new System.Drawing.Font(__main_imgg3.Font.Name, 9, __main_imgg3.Font.Style);
			__main_imgg3.AddEvents();
			__main_form1.Controls.Add(__main_imgg3);
			htControls.Add("__main_imgg3", __main_imgg3);
			__main_imgg10 = new Dbasic.EnhancedControls.CEnhancedImageButton(this);
			__main_imgg10.name = "__main_imgg10";
			__main_imgg10.Left = 5;
			__main_imgg10.Top = 205;
			__main_imgg10.Width = 100;
			__main_imgg10.Height = 100;
			__main_imgg10.Text = "";
			__main_imgg10.BackColor = System.Drawing.Color.FromArgb(0xFF, 0xD4, 0xD0, 0xC8);
			__main_imgg10.ForeColor = System.Drawing.Color.FromArgb(0xFF, 0x00, 0x00, 0x00);
			__main_imgg10.imageMode = "cStretchImage";
			__main_imgg10.Transparent = true;
			__main_imgg10.Enabled = true;
			__main_imgg10.Visible = false;
			__main_imgg10.Font = new System.Drawing.Font(__main_imgg10.Font.Name, 9, __main_imgg10.Font.Style);
			__main_imgg10.AddEvents();
			__main_form1.Controls.Add(__main_imgg10);
			htControls.Add("__main_imgg10", __main_imgg10);
			__main_imgg9 = new Dbasic.EnhancedControls.CEnhancedImageButton(this);
			__main_imgg9.name = "__main_imgg9";
			__main_imgg9.Left = 50;
			__main_imgg9.Top = 200;
			__main_imgg9.Width = 100;
			__main_imgg9.Height = 100;
			__main_imgg9.Text = "";
			__main_imgg9.BackColor = System.Drawing.Color.FromArgb(0xFF, 0xD4, 0xD0, 0xC8);
			__main_imgg9.ForeColor = System.Drawing.Color.FromArgb(0xFF, 0x00, 0x00, 0x00);
			__main_imgg9.imageMode = "cStretchImage";
			__main_imgg9.Transparent = true;
			__main_imgg9.Enabled = true;
			__main_imgg9.Visible = false;
			__main_imgg9.Font = new System.Drawing.Font(__main_imgg9.Font.Name, 9, __main_imgg9.Font.Style);
			__main_imgg9.AddEvents();
			__main_form1.Controls.Add(__main_imgg9);
			htControls.Add("__main_imgg9", __main_imgg9);
			__main_imgg7 = new Dbasic.EnhancedControls.CEnhancedImageButton(this);
			__main_imgg7.name = "__main_imgg7";
			__main_imgg7.Left = 100;
			__main_imgg7.Top = 210;
			__main_imgg7.Width = 50;
			__main_imgg7.Height = 50;
			__main_imgg7.Text = "";
			__main_imgg7.BackColor = System.Drawing.Color.FromArgb(0xFF, 0xD4, 0xD0, 0xC8);
			__main_imgg7.ForeColor = System.Drawing.Color.FromArgb(0xFF, 0x00, 0x00, 0x00);
			__main_imgg7.imageMode = "cStretchImage";
			__main_imgg7.Transparent = true;
			__main_imgg7.Enabled = true;
			__main_imgg7.Visible = false;
			__main_imgg7.Font = new System.Drawing.Font(__main_imgg7.Font.Name, 9, __main_imgg7.Font.Style);
			__main_imgg7.AddEvents();
			__main_form1.Controls.Add(__main_imgg7);
			htControls.Add("__main_imgg7", __main_imgg7);
			__main_imgg6 = new Dbasic.EnhancedControls.CEnhancedImageButton(this);
			__main_imgg6.name = "__main_imgg6";
			__main_imgg6.Left = 130;
			__main_imgg6.Top = 210;
			__main_imgg6.Width = 50;
			__main_imgg6.Height = 50;
			__main_imgg6.Text = "";
			__main_imgg6.BackColor = System.Drawing.Color.FromArgb(0xFF, 0xD4, 0xD0, 0xC8);
			__main_imgg6.ForeColor = System.Drawing.Color.FromArgb(0xFF, 0x00, 0x00, 0x00);
			__main_imgg6.imageMode = "cStretchImage";
			__main_imgg6.Transparent = true;
			__main_imgg6.Enabled = true;
			__main_imgg6.Visible = false;
			__main_imgg6.Font = new System.Drawing.Font(__main_imgg6.Font.Name, 9, __main_imgg6.Font.Style);
			__main_imgg6.AddEvents();
			__main_form1.Controls.Add(__main_imgg6);
			htControls.Add("__main_imgg6", __main_imgg6);
			__main_imgg5 = new Dbasic.EnhancedControls.CEnhancedImageButton(this);
			__main_imgg5.name = "__main_imgg5";
			__main_imgg5.Left = 140;
			__main_imgg5.Top = 195;
			__main_imgg5.Width = 50;
			__main_imgg5.Height = 50;
			__main_imgg5.Text = "";
			__main_imgg5.BackColor = System.Drawing.Color.FromArgb(0xFF, 0xD4, 0xD0, 0xC8);
			__main_imgg5.ForeColor = System.Drawing.Color.FromArgb(0xFF, 0x00, 0x00, 0x00);
			__main_imgg5.imageMode = "cStretchImage";
			__main_imgg5.Transparent = true;
			__main_imgg5.Enabled = true;
			__main_imgg5.Visible = false;
			__main_imgg5.Font = new System.Drawing.Font(__main_imgg5.Font.Name, 9, __main_imgg5.Font.Style);
			__main_imgg5.AddEvents();
			__main_form1.Controls.Add(__main_imgg5);
			htControls.Add("__main_imgg5", __main_imgg5);
			__main_imgg4 = new Dbasic.EnhancedControls.CEnhancedImageButton(this);
			__main_imgg4.name = "__main_imgg4";
			__main_imgg4.Left = 175;
			__main_imgg4.Top = 185;
			__main_imgg4.Width = 50;
			__main_imgg4.Height = 50;
			__main_imgg4.Text = "";
			__main_imgg4.BackColor = System.Drawing.Color.FromArgb(0xFF, 0xD4, 0xD0, 0xC8);
			__main_imgg4.ForeColor = System.Drawing.Color.FromArgb(0xFF, 0x00, 0x00, 0x00);
			__main_imgg4.imageMode = "cStretchImage";
			__main_imgg4.Transparent = true;
			__main_imgg4.Enabled = true;
			__main_imgg4.Visible = false;
			__main_imgg4.Font = new System.Drawing.Font(__main_imgg4.Font.Name, 9, __main_imgg4.Font.Style);
			__main_imgg4.AddEvents();
			__main_form1.Controls.Add(__main_imgg4);
			htControls.Add("__main_imgg4", __main_imgg4);
			// Full-area picture used for the game-over sequence; hidden until player_out shows it.
			__main_imgend = new Dbasic.EnhancedControls.CEnhancedImage(this);
			__main_imgend.name = "__main_imgend";
			__main_imgend.Left = 0;
			__main_imgend.Top = 0;
			__main_imgend.Width = 240;
			__main_imgend.Height = 320;
			__main_imgend.BackColor = System.Drawing.Color.FromArgb(0xFF, 0xFF, 0xFF, 0xFF);
			__main_imgend.Enabled = true;
			__main_imgend.Visible = false;
			__main_imgend.MyImageMode = "cNormalImage";
			__main_imgend.AddEvents();
			__main_form1.Controls.Add(__main_imgend);
			htControls.Add("__main_imgend", __main_imgend);
		}

		/// <summary>
		/// Delegate shapes for subs by argument count; every sub takes and returns strings, and
		/// only del0 and del1 are used in this program's registrations.
		/// </summary>
		public delegate string del0();
		public delegate string del1(string a);
		public delegate string del2(string a, string b);
		public delegate string del3(string a, string b, string c);
	}
}
