/*
 * Tests drive the translucency form as a user would and check the results. One test runs the
 * program's Main on its own STA thread, waits for the form to appear, reads its state through
 * Invoke and then closes it. The others build the form directly and either feed it mouse events
 * through a subclass or click its context-menu items by text.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Sample04_Translucency.Tests
{
	public class FormTests
	{
		/// <summary>
		/// Gives the test the form's protected mouse handlers
		/// </summary>
		private class DraggedForm : MyTranslucencyForm
		{
			/// <summary>
			/// Builds a single left-button click at client coordinates with no wheel delta.
			/// </summary>
			private static MouseEventArgs At(int x, int y)
			{
				return new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);
			}

			public void Press(int x, int y) { OnMouseDown(At(x, y)); }
			public void MoveTo(int x, int y) { OnMouseMove(At(x, y)); }
			public void Release(int x, int y) { OnMouseUp(At(x, y)); }
		}

		private static void ClickMenuItem(Form form, string text)
		{
			// First throws if no item has that text, which fails the test.
			form.ContextMenu.MenuItems.Cast<MenuItem>().First(item => item.Text == text).PerformClick();
		}

		[Fact]
		public void MainShowsTheFormCentredOnThePrimaryScreen()
		{
			Exception error = null;
			Thread main = new Thread(() => { try { MainModule.Main(); } catch (Exception e) { error = e; } });
			// Windows Forms needs a single-threaded apartment.
			main.SetApartmentState(ApartmentState.STA);
			main.Start();

			MyTranslucencyForm form = null;
			// Polls up to 100 times, 100 ms apart, until the form exists and has a handle, since
			// Invoke needs one.
			for (int i = 0; i < 100 && (form == null || !form.IsHandleCreated); i++)
			{
				Thread.Sleep(100);
				form = Application.OpenForms.OfType<MyTranslucencyForm>().FirstOrDefault();
			}
			Assert.NotNull(form);

			// Invoke runs once Main has reached its message loop
			bool visible = (bool)form.Invoke(new Func<bool>(() => form.Visible));
			Rectangle bounds = (Rectangle)form.Invoke(new Func<Rectangle>(() => form.Bounds));
			Rectangle area = Screen.PrimaryScreen.WorkingArea;
			Assert.True(visible);
			// A 1920 by 1040 working area gives (760, 320, 400, 400).
			Assert.Equal(new Rectangle(area.Width / 2 - 200, area.Height / 2 - 200, 400, 400), bounds);

			form.Invoke(new MethodInvoker(form.Close));
			// Join waits up to ten seconds for Main to return after the close.
			Assert.True(main.Join(10000));
			Assert.Null(error);
		}

		[Fact]
		public void DraggingMovesTheWindowByThePointersOffsetUntilRelease()
		{
			using (DraggedForm form = new DraggedForm())
			{
				form.Left = 100;
				form.Top = 100;

				form.Press(50, 50);
				// An offset of (20, 10) from the press moves the form from (100, 100) to (120,
				// 110).
				form.MoveTo(70, 60);
				Assert.Equal(new Point(120, 110), form.Location);

				form.Release(70, 60);
				form.MoveTo(90, 90);
				Assert.Equal(new Point(120, 110), form.Location);
			}
		}

		[Fact]
		public void MinimizeItemMinimizesTheForm()
		{
			using (MyTranslucencyForm form = new MyTranslucencyForm())
			{
				ClickMenuItem(form, "Minimize");
				// The window manager carries out the request; its answer comes as window events
				for (int i = 0; i < 50 && form.WindowState != FormWindowState.Minimized; i++)
				{
					Thread.Sleep(100);
					Application.DoEvents();
				}
				Assert.Equal(FormWindowState.Minimized, form.WindowState);
			}
		}

		[Fact]
		public void CloseItemClosesTheForm()
		{
			MyTranslucencyForm form = new MyTranslucencyForm();
			bool closed = false;
			form.FormClosed += (sender, e) => closed = true;

			ClickMenuItem(form, "Close");
			// Passes only if PerformClick raised FormClosed before returning.
			Assert.True(closed);
		}
	}
}
