using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Dbasic;
using Dbasic.EnhancedControls;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The game started as Main starts it, on an STA thread of its own. Everything that touches it
/// runs on the form's thread.
/// </summary>
public sealed class Game : IDisposable {
	private readonly Thread thread;
	public readonly CEnhancedForm Form;

	public Game() {
		thread = new Thread(() => new b4p(new string[0]));
		thread.IsBackground = true;
		thread.SetApartmentState(ApartmentState.STA);
		thread.Start();
		for (int i = 0; i < 500 && Form == null; i++) {
			Thread.Sleep(20);
			try {
				Form = Application.OpenForms.OfType<CEnhancedForm>().FirstOrDefault(f => f.IsHandleCreated && f.Visible);
			} catch (InvalidOperationException) {
			}
		}
		Assert.NotNull(Form);
	}

	public b4p B4p { get { return Form.b4p; } }

	/// <summary>
	/// Runs on the form's thread; a sub that stops on a dialog fails the test instead of blocking it.
	/// </summary>
	public T Run<T>(Func<T> get) {
		if (!Form.InvokeRequired) {
			return get();
		}
		IAsyncResult result = Form.BeginInvoke(get);
		Assert.True(result.AsyncWaitHandle.WaitOne(10000), "the game did not answer");
		return (T)Form.EndInvoke(result);
	}

	public void Run(Action action) {
		Run(() => { action(); return true; });
	}

	public T Get<T>(string name) {
		return Run(() => (T)B4p.htControls["__main_" + name]);
	}

	public Control Control(string name) {
		return Get<Control>(name);
	}

	public bool Visible(string name) {
		return Run(() => Control(name).Visible);
	}

	public Bitmap Image(string name) {
		return Run(() => (Bitmap)((PictureBox)Control(name)).Image);
	}

	public Bitmap ImageList(string name, int index) {
		return Run(() => (Bitmap)Get<ArrayList>(name)[index]);
	}

	/// <summary>
	/// A tap: the control's own Click event, as a mouse click raises it.
	/// </summary>
	public void Tap(string name) {
		Raise(name, "OnClick");
	}

	public void Tick(string timer, int times = 1) {
		for (int i = 0; i < times; i++) {
			Raise(timer, "OnTick");
		}
	}

	private void Raise(string name, string method) {
		Run(() => {
			object target = Get<object>(name);
			target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, new object[] { EventArgs.Empty });
		});
	}

	public void Sub(string name) {
		Run(() => ((Delegate)B4p.htSubs["__main_" + name]).DynamicInvoke());
	}

	public void WaitFor(Func<bool> condition, int ms = 20000) {
		for (int waited = 0; !Run(condition); waited += 20) {
			Assert.True(waited < ms, "timed out");
			Thread.Sleep(20);
		}
	}

	public int[] Intervals() {
		return Run(() => new[] { Get<System.Windows.Forms.Timer>("timer1").Interval, Get<System.Windows.Forms.Timer>("timer2").Interval });
	}

	public Color Background() {
		return Run(() => ((Bitmap)Form.BackgroundImage).GetPixel(10, 10));
	}

	/// <summary>
	/// A monster left alone until the round ends and the fail panel shows.
	/// </summary>
	public void Lose() {
		Sub("new_ghost");
		Tick("timer2", 4);
		Tick("timer3", 5);
	}

	/// <summary>
	/// ShowError's message box, a form of its own under Mono, whose buttons are named by their
	/// answers; the last one opened, where one error led to another.
	/// </summary>
	public Form Dialog() {
		return Run(() => Application.OpenForms.Cast<Form>().LastOrDefault(f => !(f is CEnhancedForm)));
	}

	public void Answer(Form dialog, DialogResult result) {
		Run(() => dialog.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == result.ToString()).PerformClick());
	}

	public bool Ended(int ms) {
		return thread.Join(ms);
	}

	public void Dispose() {
		for (int i = 0; i < 50 && thread.IsAlive; i++) {
			try {
				Form dialog = Dialog();
				if (dialog != null) {
					Answer(dialog, DialogResult.No);
				}
				else {
					Run(() => Form.Close());
				}
			} catch (Exception) {
			}
			thread.Join(200);
		}
		Assert.False(thread.IsAlive, "the game did not end");
	}
}
