using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Sample04_Translucency
{
	/// <summary>
	/// This form is based on F-IN-BOX .NET component
	/// and can play flash movie with translucency
	/// </summary>
	public class MyTranslucencyForm : f_in_box__lib.f_in_box__form
	{
		/// <summary>
		/// Helper variable for moving the window
		/// on the desktop
		/// </summary>
		private int m_nX;
		/// <summary>
		/// Helper variable for moving the window
		/// on the desktop
		/// </summary>
		private int m_nY;
		/// <summary>
		/// Helper variable for moving the window
		/// on the desktop
		/// </summary>
		private int m_nLeft;
		/// <summary>
		/// Helper variable for moving the window
		/// on the desktop
		/// </summary>
		private int m_nTop;

		/// <summary>
		/// Instance of context menu for this window
		/// </summary>
		private ContextMenu m_ContextMenu = new ContextMenu();

		/// <summary>
		/// Constructor
		/// </summary>
		public MyTranslucencyForm()
		{
			// Make the form visible
			Visible = true;

			// Set text of the form
			this.Text = "You can create cool semitransparent forms with F-IN-BOX!";

			// Each menu item is wired to its handler before it is added; the order of the Add
			// calls sets the order shown in the menu.
			// Create "Minimize" item of context menu
			MenuItem itemMinimize = new MenuItem();
			itemMinimize.Text = "Minimize";
			itemMinimize.Click += new EventHandler(this.OnMenuMinimize);
			m_ContextMenu.MenuItems.Add(itemMinimize);
			
			// Create "Close" item of context menu
			MenuItem itemClose = new MenuItem();
			itemClose.Text = "Close";
			itemClose.Click += new EventHandler(this.OnMenuClose);
			// Close ends the application only because Main passes this form to Application.Run.
			m_ContextMenu.MenuItems.Add(itemClose);
			
			// Create a separator
			m_ContextMenu.MenuItems.Add("-");
			
			// Create "More about F-IN-BOX" item of context menu
			MenuItem itemAbout = new MenuItem();
			itemAbout.Text = "More about F-IN-BOX .NET Edition";
			itemAbout.Click += new EventHandler(this.OnMenuAbout);
			m_ContextMenu.MenuItems.Add(itemAbout);
			
			// Create "Buy license" item of context menu
			MenuItem itemOrder = new MenuItem();
			itemOrder.Text = "Buy license";
			itemOrder.Click += new EventHandler(this.OnMenuOrder);
			// Both web items start the default handler for a URL through Process.Start, so nothing
			// happens inside the form itself.
			m_ContextMenu.MenuItems.Add(itemOrder);

			// Attach created context menu to the form
			ContextMenu = m_ContextMenu;

			// Make some stuff that is stipulated for the form
			// that we are editing with visual editor 
			InitializeComponent();
		}

		/// <summary>
		/// This callback is invoked when user presses mouse button down on the window
		/// </summary>
		/// <param name="e">Event parameters</param>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			// Save current mouse coordinates
			// The anchor is the pointer position in screen coordinates, so later moves can be
			// measured against it even after the window itself has moved.
			m_nX = Left + e.X;
			m_nY = Top + e.Y;
			// Save window position
			m_nLeft = Left;
			m_nTop = Top;

			// Capture mouse pointer
			// all mouse events will be sent to the window
			// even if mouse pointer will be moved outside of the window
			// Capture keeps mouse-move events coming after the pointer leaves the window, so a
			// fast drag does not drop the window behind.
			Capture = true;

			// Invoke handler from parent class
			base.OnMouseDown(e);
		}

		/// <summary>
		/// This callback is invoked when user moves mouse pointer over the window
		/// </summary>
		/// <param name="e">Event parameters</param>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			// If window captured mouse
			if (Capture)
			{
				// Move window
				// Left + e.X is the current pointer position on screen, so the window is shifted
				// by the pointer's offset from the anchor. Example: anchor at 150 with Left 100;
				// if the pointer reaches screen X 170, Left becomes 100 + 20 = 120.
				Left = m_nLeft + ( Left + e.X - m_nX );
				Top = m_nTop + ( Top + e.Y - m_nY );
			}

			// Invoke handler from parent class
			base.OnMouseMove(e);
		}

		/// <summary>
		/// This callback is invoked when user releases mouse button
		/// </summary>
		/// <param name="e">Event parameters</param>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			// Release captured mouse
			Capture = false;

			// Invoke handler from parent class
			base.OnMouseUp(e);
		}

		/// <summary>
		/// This callback is invoked when user clicks "Minimize"
		/// from context menu
		/// </summary>
		/// <param name="Sender">Sender of event</param>
		/// <param name="e">Event parameters</param>
		private void OnMenuMinimize(object Sender, EventArgs e)
		{
			// Minimize form
			this.WindowState = FormWindowState.Minimized;
		}

		/// <summary>
		/// This callback is invoked when user clicks "Close" item
		/// on context menu
		/// </summary>
		/// <param name="Sender"></param>
		/// <param name="e"></param>
		private void OnMenuClose(object Sender, EventArgs e)
		{
			// Close this application
			Close();
		}

		/// <summary>
		/// This callback is invoked when user clicks
		/// "More about F-IN-BOX .NET Edition" item on context menu
		/// </summary>
		/// <param name="Sender"></param>
		/// <param name="e"></param>
		private void OnMenuAbout(object Sender, EventArgs e)
		{
			// Visit web page
			System.Diagnostics.Process.Start("http://www.component-vendor.example/dotnet/");
		}

		/// <summary>
		/// This callback is invoked when user click
		/// "Buy license" item
		/// </summary>
		/// <param name="Sender"></param>
		/// <param name="e"></param>
		private void OnMenuOrder(object Sender, EventArgs e)
		{
			// Visit order page
			System.Diagnostics.Process.Start("http://www.component-vendor.example/dotnet/order.html");
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(300, 300);
			this.Name = "MyTranslucencyForm";
		}
	}
}
