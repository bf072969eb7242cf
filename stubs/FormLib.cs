// Stand-in for the FormLib add-on, which no registry serves. It holds only what src/b4p.cs calls:
// the constructor and FullScreen.
namespace FormLib {
	public class FormLib {
		private System.Windows.Forms.Form form;

		public FormLib(System.Windows.Forms.Form form, object caller) {
			this.form = form;
		}

		/// <summary>
		/// With both flags true, as the game passes them, the form loses its border and covers the
		/// screen. The bounds are set to the screen's, since Maximized alone leaves the form at its
		/// own size where no window manager runs.
		/// </summary>
		public void FullScreen(bool first, bool second) {
			if (first && second) {
				form.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
				form.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
				form.Bounds = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
			}
		}
	}
}
