namespace Dbasic {
	/// <summary>
	/// Runtime helpers that the generated subs call through b4p.Other: embedded bitmaps, image
	/// list entries and sounds.
	/// </summary>
	public class Other {
		public Other(b4p b4p) {
		}

		/// <summary>
		/// The bitmap embedded in the program under this name, such as "b4p.bg1.jpg". It is copied
		/// to 32 bits a pixel: under Mono a JPEG kept as decoded shows blank in an image control.
		/// </summary>
		public System.Drawing.Bitmap GetBitmapFromResource(string name) {
			return new System.Drawing.Bitmap(System.Drawing.Image.FromStream(typeof(b4p).Assembly.GetManifestResourceStream(name)));
		}

		/// <summary>
		/// An image list entry as a bitmap; "" gives no image.
		/// </summary>
		public System.Drawing.Bitmap GetBitmapFromString(object entry) {
			return entry as System.Drawing.Bitmap;
		}

		/// <summary>
		/// Plays a .wav file without waiting for it. Load comes first, so a missing file throws
		/// here, in the calling sub, and not on a pool thread.
		/// </summary>
		public void Sound(string path) {
			System.Media.SoundPlayer player = new System.Media.SoundPlayer(path);
			player.Load();
			player.Play();
		}
	}

	/// <summary>
	/// The type of b4p.numbersCompare.
	/// </summary>
	public class CCompareNumbers {
	}

	/// <summary>
	/// A stream the program keeps open in b4p.htStreams; CloseProgram closes each one.
	/// </summary>
	public interface IStream {
		void Close();
	}
}
