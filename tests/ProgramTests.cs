/*
 * Runs the program's entry point with real command lines and drives it through timed steps inside
 * its own message loop. The tests check the message boxes, the full-screen screensaver's look and
 * exit on input, and the preview's embedding in a host window. Run is the hub: each test hands it
 * actions that a timer fires in turn, and afterwards learns whether the program quit before being
 * shut down. Input goes through the xdotool command and pixels are read with CopyFromScreen, so an
 * X display is required; the preview test also calls Xlib directly.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;

// The program's forms share one display and one message loop: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ObtaVel.Tests
{
    public class ProgramTests
    {
        /// <summary>
        /// Runs Program.Main as a user's command line does. The steps run in turn inside the
        /// program's message loop, one every 700 ms; whatever is still open after the last is
        /// closed. Returns whether the program ended by itself.
        /// </summary>
        static bool Run(string[] args, params Action[] steps)
        {
            // Index of the next step, shared with the tick handler through the closure.
            int next = 0;
            // Stays true when Main returns before the steps run out, because the shutdown branch
            // below is then never reached.
            bool endedByItself = true;
            // An assertion failing inside a step is kept here rather than leaving the handler, so
            // the loop can still be shut down and the exception rethrown once Main has returned.
            Exception failure = null;
            var timer = new Timer { Interval = 700 };
            timer.Tick += (sender, e) =>
            {
                try
                {
                    // Each tick runs exactly one step and returns, so with two steps they run near
                    // 700 ms and 1400 ms and the shutdown comes near 2100 ms.
                    if (next < steps.Length)
                    {
                        steps[next++]();
                        return;
                    }
                }
                catch (Exception ex)
                {
                    failure = ex;
                }
                // Reached on the tick after the last step or when a step threw; stopping first
                // keeps the shutdown from running twice.
                timer.Stop();
                endedByItself = false;
                // The list is copied because closing a form removes it from OpenForms during the
                // loop.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    form.Close();
                Application.Exit();
            };
            // Started before Main, but a Windows Forms timer ticks only once Main's message loop
            // is pumping.
            timer.Start();
            try
            {
                // The assembly holding ScreensaverForm is the program itself; args is wrapped as
                // Main's single string[] parameter.
                typeof(ScreensaverForm).Assembly.EntryPoint.Invoke(null, new object[] { args });
            }
            finally
            {
                timer.Dispose();
            }
            // Capture keeps the step's original stack trace when rethrowing.
            if (failure != null)
                ExceptionDispatchInfo.Capture(failure).Throw();
            return endedByItself;
        }

        /// <summary>
        /// Waits for xdotool to exit, so the input has been sent before the step returns.
        /// </summary>
        static void XDoTool(string arguments)
        {
            using (var process = Process.Start(new ProcessStartInfo("xdotool", arguments) { UseShellExecute = false }))
                process.WaitForExit();
        }

        static ScreensaverForm[] OpenScreensavers()
        {
            return Application.OpenForms.OfType<ScreensaverForm>().ToArray();
        }

        /// <summary>
        /// Copies a single screen pixel into a 1×1 bitmap and reads it back.
        /// </summary>
        static Color ScreenPixel(int x, int y)
        {
            using (var bitmap = new Bitmap(1, 1))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                    g.CopyFromScreen(x, y, 0, 0, new Size(1, 1));
                return bitmap.GetPixel(0, 0);
            }
        }

        /// <summary>The caption and the text of the message box that the program shows.</summary>
        static string ShownMessage(string[] args)
        {
            string message = null;
            bool ended = Run(args, () =>
            {
                // Single also asserts that the message box is the only open form.
                Form box = Application.OpenForms.Cast<Form>().Single();
                // Joins the values of the box type's own private string fields, so the text is
                // found without knowing the field names.
                message = box.Text + ": " + string.Join(" ", box.GetType()
                    .GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .Where(field => field.FieldType == typeof(string))
                    .Select(field => field.GetValue(box)));
            });
            // A message box waits to be closed, so the program ending by itself means no message
            // was shown.
            Assert.False(ended, "the message should stay until it is closed");
            return message;
        }

        /// <summary>
        /// Each row gives the expected text and then the arguments; the "/X" row expects the
        /// argument quoted in lower case.
        /// </summary>
        [Theory]
        [InlineData("Sorry, this screensaver has no configurations.")]
        [InlineData("Sorry, this screensaver has no configurations.", "/c")]
        [InlineData("Sorry, this screensaver has no configurations.", "/c:1234")]
        [InlineData("Sorry, but the expected window handle was not provided.", "/p")]
        [InlineData("Sorry, but the command line argument \"/x\" is not valid.", "/X")]
        public void ShowsItsMessage(string expected, params string[] args)
        {
            string message = ShownMessage(args);
            Assert.StartsWith("Ralrivo Screensaver: ", message);
            Assert.Contains(expected, message);
        }

        [Fact]
        public void FullScreen_CoversTheScreen_FadesInTheDial_AndAKeyPressEndsIt()
        {
            Rectangle screen = Screen.PrimaryScreen.Bounds;
            int centreX = screen.Width / 2, centreY = screen.Height / 2;
            // The dial is checked as 75% of the shorter side: on 1920×1080 the centre is (960,
            // 540) and halfDial is 405.
            int halfDial = (int)(Math.Min(screen.Width, screen.Height) * 0.75 / 2);
            int earlier = -1, later = -1;

            bool ended = Run(new[] { "/s" },
                () =>
                {
                    ScreensaverForm form = Assert.Single(OpenScreensavers());
                    Assert.Equal(screen, form.Bounds);
                    Assert.Equal(FormBorderStyle.None, form.FormBorderStyle);
                    Assert.True(form.TopMost);
                },
                () => earlier = ScreenPixel(centreX, centreY).R,
                () =>
                {
                    later = ScreenPixel(centreX, centreY).R;
                    // With 1920×1080, x = 561 lies just inside the dial and must match the centre,
                    // while x = 549 just outside it and the corner must have no red.
                    Assert.Equal(later, ScreenPixel(centreX - halfDial + 6, centreY).R);
                    Assert.Equal(0, ScreenPixel(centreX - halfDial - 6, centreY).R);
                    Assert.Equal(0, ScreenPixel(2, 2).R);
                    // The program should exit on this key before the next tick, leaving ended
                    // true.
                    XDoTool("key a");
                });

            Assert.True(ended, "a key press should end the screensaver");
            Assert.InRange(earlier, 1, later - 1);
            // Red must stay at most 127 and above the earlier sample.
            Assert.InRange(later, earlier + 1, 127);
        }

        /// <summary>
        /// A click ends the screensaver, a 5-pixel move does not, and a 6-pixel move does; the
        /// click format has no placeholders, so its offsets are ignored.
        /// </summary>
        [Theory]
        [InlineData(true, "click 1")]
        [InlineData(false, "mousemove {0} {1}", 5, 0)]
        [InlineData(true, "mousemove {0} {1}", 0, 6)]
        public void FullScreen_EndsOnAClickOrAMoveOfMoreThanFivePixels(bool ends, string input, int dx = 0, int dy = 0)
        {
            // Absolute moves, which the X server does not accelerate as it does relative ones.
            Point start = Point.Empty;
            bool ended = Run(new[] { "/s" },
                () =>
                {
                    // The settling move shifts one pixel on each axis, which must itself stay
                    // under the threshold.
                    start = Cursor.Position + new Size(1, 1);
                    XDoTool(string.Format("mousemove {0} {1}", start.X, start.Y));
                },
                () => XDoTool(string.Format(input, start.X + dx, start.Y + dy)));

            Assert.Equal(ends, ended);
        }

        [Fact]
        public void HandSweep_EasesForwardOntoItsTarget()
        {
            using (var form = new ScreensaverForm(new Rectangle(0, 0, 804, 804)))
            {
                // The method is private, so it is reached by reflection with boxed doubles.
                MethodInfo rotation = typeof(ScreensaverForm).GetMethod("computeAnimationRotation", BindingFlags.Instance | BindingFlags.NonPublic);
                Func<double, double, double, float> rotate = (start, target, ratio) => (float)rotation.Invoke(form, new object[] { start, target, ratio });

                // The ease is symmetric about 0.5: 0.2 and 0.8 give 0.032 and 0.968, which sum to
                // 1.
                Assert.Equal(0.5, form.easeInOut(0.5), 6);
                Assert.Equal(0.032, form.easeInOut(0.2), 6);
                Assert.Equal(0.968, form.easeInOut(0.8), 6);
                // A target behind the start is reached going forward, a full turn on.
                Assert.Equal(420f, rotate(300, 60, 1));
                // Halfway from 300 to the unwrapped target 420 is 360.
                Assert.Equal(360f, rotate(300, 60, 0.5));
                // Ratio 0 returns the start even when the target is already ahead.
                Assert.Equal(300f, rotate(300, 420, 0));
            }
        }

        /// <summary>
        /// Xlib calls that create a host pane, as a preview host would, and walk the window tree.
        /// </summary>
        [DllImport("libX11.so.6")]
        static extern IntPtr XOpenDisplay(IntPtr name);
        [DllImport("libX11.so.6")]
        static extern IntPtr XDefaultRootWindow(IntPtr display);
        [DllImport("libX11.so.6")]
        static extern IntPtr XCreateSimpleWindow(IntPtr display, IntPtr parent, int x, int y, uint width, uint height, uint border, UIntPtr borderColour, UIntPtr background);
        [DllImport("libX11.so.6")]
        static extern int XMapWindow(IntPtr display, IntPtr window);
        [DllImport("libX11.so.6")]
        static extern int XSync(IntPtr display, bool discard);
        [DllImport("libX11.so.6")]
        static extern int XQueryTree(IntPtr display, IntPtr window, out IntPtr root, out IntPtr parent, out IntPtr children, out uint count);
        [DllImport("libX11.so.6")]
        static extern int XGetGeometry(IntPtr display, IntPtr window, out IntPtr root, out int x, out int y, out uint width, out uint height, out uint border, out uint depth);
        [DllImport("libX11.so.6")]
        static extern int XCloseDisplay(IntPtr display);

        /// <summary>
        /// Of XQueryTree's results only the parent is used.
        /// </summary>
        static IntPtr ParentOf(IntPtr display, IntPtr window)
        {
            IntPtr root, parent, children;
            uint count;
            XQueryTree(display, window, out root, out parent, out children, out count);
            return parent;
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void Preview_LiesInThePaneAndIgnoresInput(bool joined)
        {
            IntPtr display = XOpenDisplay(IntPtr.Zero);
            // The pane is a 320×240 child of the root at (20, 30), with no border.
            IntPtr pane = XCreateSimpleWindow(display, XDefaultRootWindow(display), 20, 30, 320, 240, 0, UIntPtr.Zero, UIntPtr.Zero);
            XMapWindow(display, pane);
            // Flushes the requests so the pane exists on the server before the program is given
            // its id.
            XSync(display, false);
            // The decimal window id, as the command line passes it.
            string id = pane.ToString();

            try
            {
                // The id is passed either joined to "/p:" or as a separate argument.
                bool ended = Run(joined ? new[] { "/p:" + id } : new[] { "/p", id },
                    () =>
                    {
                        ScreensaverForm form = Assert.Single(OpenScreensavers());
                        // The form's window sits inside another window, and that window must be a
                        // direct child of the pane.
                        IntPtr topLevel = ParentOf(display, form.Handle);
                        Assert.Equal(pane, ParentOf(display, topLevel));
                        IntPtr root;
                        int x, y;
                        uint width, height, border, depth;
                        XGetGeometry(display, topLevel, out root, out x, out y, out width, out height, out border, out depth);
                        // Geometry is relative to the parent, so the preview must fill the pane
                        // from its origin.
                        Assert.Equal(new Rectangle(0, 0, 320, 240), new Rectangle(x, y, (int)width, (int)height));
                        // Sends a click, a key and a 40-pixel move; the next step asserts the
                        // preview is still open.
                        XDoTool("mousemove 100 100 click 1 key a mousemove_relative 0 40");
                    },
                    () => Assert.Single(OpenScreensavers()));

                Assert.False(ended, "input should not end the preview");
            }
            finally
            {
                // Closing the connection also destroys the pane that was created on it.
                XCloseDisplay(display);
            }
        }
    }
}
