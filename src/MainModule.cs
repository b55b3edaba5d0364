using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using f_in_box__lib;
using System.Reflection;

namespace Sample04_Translucency
{
	/// <summary>
	/// MainModule contains a single method entry point.
	/// When the executable is loaded, the CLR looks for a static
	/// Main method and executes it.
	/// </summary>
	public class MainModule
	{
		/// <summary>
		/// Any player library has to be loaded before the first form derived from f_in_box__form is
		/// created, because the form depends on the player being available.
		/// </summary>
		public static void Main() 
		{
			// Check whether Flash is installed
			if(Global.IsFlashInstalled == false)
			{

				// Flash OCX file name: 64-Bit version or 32-Bit version
				string strOCX = IntPtr.Size == 8 ? "Flash64_32_0_0_371.ocx" : "Flash32_32_0_0_371.ocx";

				// Open Flash OCX file located next to the executable
				using(System.IO.FileStream fs = System.IO.File.Open(
						System.IO.Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), strOCX),
					   System.IO.FileMode.Open)
				)
				{
					// Create an instance of AxCode class that loads Flash from the file
					AxCode.Default = new AxCode( fs );
				}
			}
			
			// Check if transparent mode can be activated
			if (!Global.IsTransparentModeAvailable)
			{
				// Without transparent mode the form cannot render its see-through areas, so the
				// program exits instead of showing an opaque window.
				System.Windows.Forms.MessageBox.Show("Transparent mode is not available");
				return;
			}

			// Create an instance of our window class
			MyTranslucencyForm myForm = new MyTranslucencyForm();
			{
				// Open embedded resource
				System.IO.Stream embeddedResStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("Sample04_Translucency.Embedded_Movies.movie.swf");

				// Load movie to control from STREAM
				myForm.PutMovieFromStream(embeddedResStream);

				// Setup form size
				// The size is set after the movie is loaded and before centering, because the
				// centering math reads Width and Height.
				myForm.Width  = 400;
				myForm.Height = 400;

				// Setup form position
				// Centering uses the primary screen's working area without its origin. Example:
				// with a 1920 wide area and a 400 wide form, Left = 960 - 200 = 760.
				myForm.Left   = Screen.PrimaryScreen.WorkingArea.Width  / 2 - myForm.Width / 2;
				myForm.Top    = Screen.PrimaryScreen.WorkingArea.Height / 2 - myForm.Height / 2;

				// Optional, because flash movie's property "Play" is "true" by default
				myForm.FlashMethod_Play();

				// Show form
				myForm.Show();

				// Run message loop
				Application.Run(myForm);
			}
		}
	}
}
