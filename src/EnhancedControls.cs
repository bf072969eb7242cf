namespace Dbasic.EnhancedControls {
	/// <summary>
	/// Joins controls to the subs in b4p.htSubs and finds controls by their names.
	/// </summary>
	public class CEnhancedObject {
		private b4p b4p;
		/// <summary>
		/// Objects that are not controls, each to its name.
		/// </summary>
		public System.Collections.Hashtable htShemotAzamim = new System.Collections.Hashtable();

		public CEnhancedObject(b4p b4p) {
			this.b4p = b4p;
		}

		/// <summary>
		/// The object that initialize stored in htControls for this module and name.
		/// </summary>
		public object GetControlStringOrRef(string module, string name) {
			return b4p.htControls["__" + module + "_" + name];
		}

		/// <summary>
		/// Runs the sub subName on every eventName event of the control.
		/// </summary>
		public void AddRunTimeEvent(object control, string name, string eventName, string subName) {
			System.Delegate sub = (System.Delegate)b4p.htSubs[subName];
			control.GetType().GetEvent(eventName).AddEventHandler(control, new System.EventHandler(delegate { sub.DynamicInvoke(); }));
		}

		/// <summary>
		/// Joins Click to the sub name + "_click" and Tick to name + "_tick", where htSubs holds
		/// them. Every control's AddEvents comes here.
		/// </summary>
		public void AddEvents(object control, string name) {
			foreach (string eventName in new string[] { "Click", "Tick" }) {
				string subName = name + "_" + eventName.ToLower(b4p.cul);
				if (b4p.htSubs.Contains(subName)) {
					AddRunTimeEvent(control, name, eventName, subName);
				}
			}
		}
	}

	public interface IEnhancedControl {
		void AddRunTimeEvent(string eventName, string subName);
	}

	/// <summary>
	/// A form with its own drawing surface, shown as its background.
	/// </summary>
	public class CEnhancedForm : System.Windows.Forms.Form {
		public b4p b4p;
		public string name;
		public System.Drawing.Graphics graphics;

		public CEnhancedForm(b4p b4p) {
			this.b4p = b4p;
			BackgroundImage = new System.Drawing.Bitmap(240, 320);
			BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			graphics = System.Drawing.Graphics.FromImage(BackgroundImage);
			FormClosed += delegate {
				if (this == b4p.mainForm) {
					b4p.CloseProgram();
				}
			};
		}

		/// <summary>
		/// Draws a background on the form's surface.
		/// </summary>
		public System.Drawing.Bitmap MyBitmap {
			set {
				graphics.DrawImage(value, 0, 0, value.Width, value.Height);
				Invalidate(true);
			}
		}

		public void AddEvents() {
			b4p.CEnhancedObject.AddEvents(this, name);
		}

		/// <summary>
		/// The first form shown becomes the main form, which the b4p constructor runs.
		/// </summary>
		public void show() {
			if (b4p.mainForm == null) {
				b4p.mainForm = this;
				b4p.shownForm = this;
			}
			else {
				Show();
			}
		}

		public void close() {
			Close();
		}
	}

	public class CEnhancedImage : System.Windows.Forms.PictureBox {
		private b4p b4p;
		public string name;

		public CEnhancedImage(b4p b4p) {
			this.b4p = b4p;
		}

		public System.Drawing.Bitmap MyBitmap {
			set { Image = value; }
		}

		/// <summary>
		/// "cCenterImage", "cStretchImage" or "cNormalImage".
		/// </summary>
		public string MyImageMode {
			set {
				if (value == "cCenterImage") {
					SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
				}
				else if (value == "cStretchImage") {
					SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
				}
				else {
					SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
				}
			}
		}

		public void AddEvents() {
			b4p.CEnhancedObject.AddEvents(this, name);
		}
	}

	/// <summary>
	/// An image that is tapped like a button.
	/// </summary>
	public class CEnhancedImageButton : CEnhancedImage {
		public CEnhancedImageButton(b4p b4p) : base(b4p) {
		}

		public string imageMode {
			set { MyImageMode = value; }
		}

		/// <summary>
		/// True lets the form behind show instead of BackColor.
		/// </summary>
		public bool Transparent {
			set {
				if (value) {
					BackColor = System.Drawing.Color.Transparent;
				}
			}
		}
	}

	public class CEnhancedPanel : System.Windows.Forms.Panel {
		private b4p b4p;
		public string name;

		public CEnhancedPanel(b4p b4p) {
			this.b4p = b4p;
		}

		public void AddEvents() {
			b4p.CEnhancedObject.AddEvents(this, name);
		}
	}

	public class CEnhancedButton : System.Windows.Forms.Button {
		private b4p b4p;
		public string name;

		public CEnhancedButton(b4p b4p) {
			this.b4p = b4p;
		}

		public void AddEvents() {
			b4p.CEnhancedObject.AddEvents(this, name);
		}
	}

	public class CEnhancedLabel : System.Windows.Forms.Label {
		public string name;

		public CEnhancedLabel(b4p b4p) {
		}
	}

	/// <summary>
	/// A timer whose Tick runs the sub name + "_tick".
	/// </summary>
	public class CEnhancedTimer : System.Windows.Forms.Timer {
		private b4p b4p;
		public string name;

		public CEnhancedTimer(b4p b4p) {
			this.b4p = b4p;
		}

		public void AddEvents() {
			b4p.CEnhancedObject.AddEvents(this, name);
		}
	}
}
