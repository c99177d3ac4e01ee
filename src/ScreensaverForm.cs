/*
 * Draws an animated watch face as a Windows Forms screensaver, either full screen or inside the
 * preview window handed over by the screensaver dialog. A 15 ms timer invalidates the form, and
 * each Paint reads the clock and computes rotation angles for a date disc, a small seconds hand,
 * the hour hand and the minute hand. Those angles come from the time elapsed since startingTime: a
 * fade in from black, then a fade from lit to dim artwork, then an eased sweep of the hands from a
 * fixed pose to the current time. After that the hands follow the clock directly. HandleResize
 * must have run before painting, since every position and size it sets comes from the client size.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using ObtaVel.Properties;
using System.Drawing.Imaging;

namespace ObtaVel
{
    public class ScreensaverForm : Form
    {
        private const int FORCE_DAY = 0;
        private const int FORCE_LUMINOVA = 1;
        private const int CYCLE_DAY_NIGHT = 2;
        private const int LUMINOVA_MODE = 1;

        /// <summary>
        /// Reference size of the watch; every size and offset below is given in these units, and
        /// HandleResize multiplies them all by the same scale.
        /// </summary>
        const int WATCH_SIZE = 804;

        const int SECOND_SIZE = 196;
        /// <summary>
        /// Centre of the small seconds sub-dial, 145 reference units left of the watch centre, on
        /// the same height.
        /// </summary>
        const int SECOND_X_OFFSET = -145;
        const int SECOND_Y_OFFSET = 0;

        /// <summary>
        /// Seconds since midnight: 7:00 is 25200 and 20:00 is 72000.
        /// </summary>
        const float DAY_START = 7 * 3600;
        const float DAY_END = 20 * 3600;
        const int DAY_TRANSITION_DURATION = 10 * 60;

        const float WATCH_SCALE = 0.75f;

        const int MAX_LUMINOVA = 178;   // 70% of 255
        /// <summary>
        /// Alpha of the black overlay when luminosity is 0; at luminosity 1 the overlay alpha is 0.
        /// </summary>
        const int MAX_DARKNESS = 178;

        const int TIMER_INTERVAL = 15;
        /// <summary>
        /// Not const, because Paint sets it again on every frame from the day of the month.
        /// </summary>
        float ANIMATION_POSITIONING_DURATION = 10 * 1000;
        /// <summary>
        /// The fade from black and the fade from lit to dim each last 3000 ms, and the positioning
        /// sweep follows them.
        /// </summary>
        const float ANIMATION_APPEARING_DURATION = 3000;
        const float ANIMATION_LUMINOVA_DURATION = 3000;

        /// <summary>
        /// Starts empty, so the first MouseMove only records a position. A point at exactly (0,0)
        /// also counts as empty.
        /// </summary>
        Point mouseLocation;
        Timer clockTimer = null;
        private int watchX, watchY, watchSize;
        private int secondX, secondY, secondSize;
        private double scale;
        bool previewMode = false;
        private bool animating = true;
        /// <summary>
        /// Set in InitializeComponent, so the animation clock starts when the form is constructed,
        /// not when it is first shown.
        /// </summary>
        DateTime startingTime;
        private Image data;
        private Image quadranteBg;
        private Image quadrante;
        private Image quadranteAcceso;
        private Image lancettaSecondi;
        private Image lancettaSecondiAcceso;
        private Image pernoPiccolo;
        private Image pernoPiccoloAcceso;
        private Image lancettaMinuti;
        private Image lancettaMinutiAcceso;
        private Image lancettaOre;
        private Image lancettaOreAcceso;
        private Image pernoGrande;
        private Image pernoGrandeAcceso;
        private Image quadranteCompletoAcceso;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Full-screen constructor: the form takes the bounds it is given, and input ends the
        /// application.
        /// </summary>
        public ScreensaverForm(Rectangle Bounds)
        {
            InitializeComponent();
            this.Bounds = Bounds;
        }

        /// <summary>
        /// Preview constructor: the form is embedded in the dialog's preview window, and
        /// previewMode makes the input handlers ignore all events.
        /// </summary>
        public ScreensaverForm(IntPtr PreviewWndHandle)
        {
            InitializeComponent();

            SetParent(this.Handle, PreviewWndHandle);
            // Index -16 is the window-style slot and 0x40000000 is the child-window style bit,
            // OR-ed into the existing style.
            SetWindowLong(this.Handle, -16, new IntPtr(GetWindowLong(this.Handle, -16) | 0x40000000));

            // make this a child window, so when the select screensaver dialog closes, this will also close
            Rectangle parentRect;
            GetClientRect(PreviewWndHandle, out parentRect);
            // Fills the whole client area of the preview window, starting from its top-left
            // corner.
            Size = parentRect.Size;

            Location = new Point(0, 0);

            previewMode = true;
        }

        [DllImport("user32.dll", EntryPoint = "SetParent")]
        private static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hWndNewParent);

        [DllImport("user32.dll", EntryPoint = "SetWindowLong")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, IntPtr dwNewLong);

        [DllImport("user32.dll", EntryPoint = "GetWindowLong", SetLastError = true)]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        [DllImport("user32.dll")]
        static extern bool GetClientRect(IntPtr hWnd, out Rectangle lpRect);

        /// <summary>
        /// Repaints on each timer tick. The form is double buffered, so these frequent full
        /// repaints do not flicker.
        /// </summary>
        private void OnTick(object sender, EventArgs e)
        {
            Invalidate();  // Trigger repaint
        }

        private static DateTime GetNow()
        {
            return System.DateTime.Now;
        }

        private void HandleResize()
        {
            // Fits the watch into the shorter side at 75%. For a 1920x1080 client, scale =
            // 1080/804*0.75 ≈ 1.0075, so watchSize = 810, secondX = 960 - 146 = 814 and secondSize
            // = 197.
            scale = (double)Math.Min(ClientSize.Width, ClientSize.Height) / WATCH_SIZE * WATCH_SCALE;

            watchX = ClientSize.Width / 2;
            watchY = ClientSize.Height / 2;

            watchSize = (int)(WATCH_SIZE * scale);

            secondX = watchX + (int)(SECOND_X_OFFSET * scale);
            secondY = watchY + (int)(SECOND_Y_OFFSET * scale);

            secondSize = (int)(SECOND_SIZE * scale);
        }

        private float computeAnimationRotation(double startAngle, double targetAngle, double ratio)
        {
            // Makes the sweep always go forward in angle. For start 300 and target 90, the target
            // becomes 450, and at an eased ratio of 0.5 the result is 375.
            if (targetAngle < startAngle)
            {
                targetAngle += 360;
            }
            // The ratio stays below 1 while animating, because animation ends once posTime reaches
            // the positioning duration.
            return (float)(startAngle + (targetAngle - startAngle) * easeInOut(ratio));
        }

        public double easeInOut(double t)
        {
            // Cubic ease: both halves give 0.5 at t = 0.5, t = 0.25 gives 0.0625 and t = 0.75
            // gives 0.9375.
            return t < 0.5
                ? 4 * t * t * t  // Ease-in
                : (t - 1) * (2 * t - 2) * (2 * t - 2) + 1; // Ease-out
        }

        /// <summary>
        /// Caches every bitmap from the resources once, so Paint draws from fields and never loads
        /// images.
        /// </summary>
        private void ScreensaverForm_Load(object sender, EventArgs e)
        {

            data = Resources.data;
            quadranteBg = Resources.quadrante_bg;
            quadrante = Resources.quadrante;
            quadranteAcceso = Resources.quadrante_acceso;

            lancettaMinuti = Resources.minuti;
            lancettaSecondi = Resources.piccoli_secondi;
            lancettaSecondiAcceso = Resources.piccoli_secondi_acceso;

            pernoPiccolo = Resources.perno_piccolo;
            pernoPiccoloAcceso = Resources.perno_piccolo_acceso;

            lancettaMinuti = Resources.minuti;
            lancettaMinutiAcceso = Resources.minuti_acceso;

            lancettaOre = Resources.ora;
            lancettaOreAcceso = Resources.ora_acceso;

            pernoGrande = Resources.perno_grande;
            pernoGrandeAcceso = Resources.perno_grande_acceso;

            quadranteCompletoAcceso = Resources.quadrante_completo_acceso;

            // Computes the layout before the first Paint; after that, Resize keeps it current.
            HandleResize();
            if (!previewMode)
            {
                // Only the full-screen saver hides the cursor and stays above other windows; the
                // preview leaves the dialog alone.
                Cursor.Hide();
                TopMost = true;
            }

            // Force refresh every 15ms, perhaps there is a better
            // solution to this
            clockTimer = new Timer();
            // 15 ms gives about 66 repaints per second.
            clockTimer.Interval = TIMER_INTERVAL;
            clockTimer.Tick += OnTick;
            clockTimer.Start();
        }

        private void ScreensaverForm_MouseClick(object sender, MouseEventArgs e)
        {
            if (previewMode)
                return;

            // Any click ends the whole application, not just this form.
            Application.Exit();
        }

        private void ScreensaverForm_MouseMove(object sender, MouseEventArgs e)
        {
            if (previewMode)
                return;

            // Exits only when the mouse moves more than 5 pixels on either axis since the last
            // event, so small jitter is ignored.
            if (!mouseLocation.IsEmpty)
            {
                // Terminate if mouse is moved a significant distance.
                if (Math.Abs(mouseLocation.X - e.X) > 5 || Math.Abs(mouseLocation.Y - e.Y) > 5)
                    Application.Exit();
            }

            // Update current mouse location.
            mouseLocation = e.Location;
        }

        private void ScreensaverForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (previewMode)
                return;

            // Any key ends the application, outside preview mode.
            Application.Exit();
        }

        private void ScreensaverForm_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            DateTime now = GetNow();
            // Time since construction, which decides the animation phase for this frame.
            float elapsedMs = (float)(now - startingTime).TotalMilliseconds;
            // Number of extra full turns the minute hand makes during the sweep: day 10 gives 5,
            // and days 1 to 3 give 1.
            int dayGapCoeff = Math.Max(now.Day / 2, 1);
            // The sweep lasts longer later in the month: day 10 gives 3500 ms, so animation ends
            // 9500 ms after start.
            ANIMATION_POSITIONING_DURATION = 500 + 300 * now.Day;
            animating = (elapsedMs < ANIMATION_APPEARING_DURATION + ANIMATION_LUMINOVA_DURATION + ANIMATION_POSITIONING_DURATION);

            float dayAngle;
            float minuteAngle;
            float secondAngle;
            float hourAngle;

            if (animating)
            {
                Console.WriteLine("animating");
                // Time into the positioning phase; it stays negative or zero during the first 6000
                // ms of fades.
                float posTime = elapsedMs - (ANIMATION_APPEARING_DURATION + ANIMATION_LUMINOVA_DURATION);
                if (posTime <= 0)
                {
                    // Fixed starting pose shown during both fades: date disc and seconds at 0,
                    // minute hand at 54 degrees, hour hand at 300 degrees.
                    dayAngle = 0.0f;
                    secondAngle = 0.0f;
                    minuteAngle = 54.0f;
                    hourAngle = 300.0f;
                }
                else
                {
                    // Goes from 0 to just under 1 across the sweep.
                    float posRatio = posTime / ANIMATION_POSITIONING_DURATION;
                    Console.WriteLine("position ratio: " + posRatio);
                    // The target itself grows with posRatio, so the date disc angle equals its
                    // final angle times posRatio times easeInOut(posRatio).
                    float targetDayAngle = 360 * (now.Day - 1) / 31f * posRatio;
                    dayAngle = computeAnimationRotation(0, targetDayAngle, posRatio);

                    float targetSecondAngle = 360 * (now.Second * 1000 + now.Millisecond) / (float)(60 * 1000);
                    secondAngle = computeAnimationRotation(0, targetSecondAngle, posRatio);

                    float startMinuteAngle = 54.0f;
                    float targetMinuteAngle = 360 * (now.Minute * 60000 + now.Second * 1000 + now.Millisecond) / (float)(60 * 60 * 1000);
                    // The added turns always keep the target above 54, so the wrap in
                    // computeAnimationRotation never applies here. For example, day 10 at :15
                    // sweeps from 54 to 90 + 1800 degrees.
                    minuteAngle = computeAnimationRotation(startMinuteAngle, targetMinuteAngle + 360 * dayGapCoeff, posRatio);

                    float startHourAngle = 300.0f;
                    // Hour hand over a 12-hour dial. For example, 15:30 gives 465 degrees, the
                    // same position as 105. The millisecond count stays within int range for all
                    // hours up to 23.
                    float targetHourAngle = 360f * (now.Hour * 3600 * 1000 + now.Minute * 60000 + now.Second * 1000 + now.Millisecond) / (12 * 3600 * 1000);
                    hourAngle = computeAnimationRotation(startHourAngle, targetHourAngle, posRatio);
                }
            }
            else
            {
                // Steady state: the date disc steps by 1/31 of a turn per day, so day 1 is 0 and
                // day 16 is about 174.2 degrees.
                dayAngle = 360 * (now.Day - 1) / 31f;
                secondAngle = 360 * (now.Second * 1000 + now.Millisecond) / (float)(60 * 1000);
                minuteAngle = 360 * (now.Minute * 60000 + now.Second * 1000 + now.Millisecond) / (float)(60 * 60 * 1000);
                hourAngle = 360f * (now.Hour * 3600 * 1000 + now.Minute * 60000 + now.Second * 1000 + now.Millisecond) / (12 * 3600 * 1000);
            }

            Console.WriteLine(now.Second * 1000 + now.Millisecond);

            int halfWatchSize = watchSize / 2;

            int halfSecondSize = secondSize / 2;



            // Time of day in seconds. For example, 19:55:30.5 gives 71730.5.
            float timeSeconds = (now.Hour * 60 + now.Minute) * 60 + now.Second + now.Millisecond / 1000.0f;
            int transitionDuration = 5 * 60;

            float luminosity;
            // Full light between 7:05 and 19:55. The ramps use half-widths of 300 s, but they
            // divide by the 600 s DAY_TRANSITION_DURATION, so 7:00 gives (25200 - 24900)/600 =
            // 0.5.
            if (timeSeconds >= DAY_START + transitionDuration && timeSeconds <= DAY_END - transitionDuration)
            {
                luminosity = 1f;
            }
            else if (timeSeconds > DAY_START - transitionDuration && timeSeconds < DAY_START + transitionDuration)
            {
                luminosity = (timeSeconds - (DAY_START - transitionDuration)) / DAY_TRANSITION_DURATION;
            }
            else if (timeSeconds > DAY_END - transitionDuration && timeSeconds < DAY_END + transitionDuration)
            {
                luminosity = 1 - (timeSeconds - (DAY_END - transitionDuration)) / DAY_TRANSITION_DURATION;
            }
            else
            {
                luminosity = 0f;
            }
            luminosity = 0f;

            // Positive only during the first 3000 ms.
            double fadeInDuration = ANIMATION_APPEARING_DURATION - elapsedMs;
            Brush fadeBrush = null;
            if (animating && fadeInDuration >= 0)
            {
                // animating first black screen
                double progress = fadeInDuration / ANIMATION_APPEARING_DURATION;
                // Black overlay drawn last, with alpha running from 255 down to 0. At 750 ms,
                // progress is 0.75 and alpha is 191.
                fadeBrush = new SolidBrush(Color.FromArgb((int)(255 * progress), 0, 0, 0));
                // With luminosity 1, the dim artwork is drawn under an invisible darkness overlay,
                // and the lit overlays get alpha 0.
                luminosity = 1.0f;

            }
            else
            {
                double darknessFade = ANIMATION_APPEARING_DURATION + ANIMATION_LUMINOVA_DURATION - elapsedMs;
                // Second phase, from 3000 to 6000 ms. With a starting luminosity of 0, 4500 ms
                // gives 1500/3000 = 0.5, so the overlay alpha is 89 and the lit images are drawn
                // at half opacity.
                if (animating && darknessFade >= 0)
                {
                    // it goes from full black to approximately the luminosity we were starting to animte
                    // from if at the beginning we would have been before the day transition (i.e the luminosity
                    // would have been 0)
                    luminosity = (float)(darknessFade * (1 - luminosity) / ANIMATION_APPEARING_DURATION);
                } // else nothing changes
            }

            Brush darknessBrush = null;
            ImageAttributes drawProps = null;

            // When luminosity is 0 or below, both objects stay null and only the fully lit images
            // are drawn. When luminosity is above 0, the lit images are drawn over the dim ones
            // with alpha scaled by 1 - luminosity.
            if (luminosity > 0)
            {
                // Draw black overlay
                darknessBrush = new SolidBrush(Color.FromArgb(((int)((1 - luminosity) * MAX_DARKNESS)) << 24));

                // Fade effect over non luminova images
                // 255 opaque
                // 0 denotes fully translucent
                ColorMatrix matrix = new ColorMatrix(new float[][]{

                    new float[]{1,0,0,0,0}, // this stands for RED color
                    new float[]{0,1,0,0,0}, // this stands for GREEN  color
                    new float[]{0,0,1,0,0}, // this stands for BLUE color
                    new float[]{0,0,0,(1-luminosity),0},   // this stands for Alpha color
                    new float[]{0,0,0,0,1}  // no color change

                });

                // The matrix only changes the alpha channel and applies to bitmaps drawn with
                // these attributes.
                drawProps = new ImageAttributes();
                drawProps.SetColorMatrix(matrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
            }
            // Rotates the date disc about the watch centre. Because this comes before the shift by
            // half the size, the image turns around its own centre.
            g.TranslateTransform(watchX, watchY);
            g.RotateTransform(dayAngle);
            g.TranslateTransform(-halfWatchSize, -halfWatchSize);
            g.DrawImage(data, 0, 0, watchSize, watchSize);
            // Reset transformation matrix
            // to prevent rotations to stack up
            g.ResetTransform();

            // The dial does not rotate, so it only needs a shift to its top-left corner.
            g.TranslateTransform(watchX - halfWatchSize, watchY - halfWatchSize);


            // The two checks are always null together, since both objects are created in the same
            // branch.
            if (darknessBrush == null || drawProps == null)
            {
                // We need to draw the  luminous quadrant
                g.DrawImage(quadranteCompletoAcceso, 0, 0, watchSize, watchSize);
            }
            else
            {
                // Draw dimmed  quadrant first
                // Draw background
                g.DrawImage(quadranteBg, 0, 0, watchSize, watchSize);
                // Non luminous hour indicator
                g.DrawImage(quadrante, 0, 0, watchSize, watchSize);

                // Darkens the whole client area over the disc and the dim dial, but not over the
                // lit dial drawn after it.
                g.FillRectangle(darknessBrush, this.ClientRectangle);
                // Draw illuminated hour indicator

                g.DrawImage(quadranteAcceso, new Rectangle(0, 0, watchSize, watchSize), 0, 0, quadranteAcceso.Width, quadranteAcceso.Height, GraphicsUnit.Pixel, drawProps);

            }
            // reset transformation matrix
            g.ResetTransform();

            // Pivots the small hand about the sub-dial centre computed in HandleResize.
            g.TranslateTransform(secondX, secondY);
            g.RotateTransform(secondAngle);
            g.TranslateTransform(-halfSecondSize, -halfSecondSize);

            // Each moving part after this uses the same pattern: the lit bitmap alone, or the dim
            // bitmap with the lit bitmap blended on top.
            if (drawProps == null)
            { // need to draw luminous version
                g.DrawImage(lancettaSecondiAcceso, 0, 0, secondSize, secondSize);
            }
            else
            {
                // Draw dim version
                g.DrawImage(lancettaSecondi, 0, 0, secondSize, secondSize);
                // Second hand
                g.DrawImage(lancettaSecondiAcceso, new Rectangle(0, 0, secondSize, secondSize), 0, 0, lancettaSecondiAcceso.Width, lancettaSecondiAcceso.Height, GraphicsUnit.Pixel, drawProps);
            }
            // Reset transformation matrix
            // to prevent rotations to stack up
            g.ResetTransform();

            // The small pivot cap is drawn after its hand so that it covers the hand's axis.
            g.TranslateTransform(secondX - halfSecondSize, secondY - halfSecondSize);
            if (drawProps == null)
            {
                // need to draw luminous version
                g.DrawImage(pernoPiccoloAcceso, 0, 0, secondSize, secondSize);
            }
            else
            {
                g.DrawImage(pernoPiccolo, 0, 0, secondSize, secondSize);
                g.DrawImage(pernoPiccoloAcceso, new Rectangle(0, 0, secondSize, secondSize), 0, 0, pernoPiccoloAcceso.Width, pernoPiccoloAcceso.Height, GraphicsUnit.Pixel, drawProps);
            }

            // reset transformation matrix
            g.ResetTransform();

            // center to the  origin -> rotate and reset origin
            g.TranslateTransform(watchX, watchY);
            // Hour hand first, so the minute hand drawn next lies above it.
            g.RotateTransform(hourAngle);
            g.TranslateTransform(-halfWatchSize, -halfWatchSize);

            if (drawProps == null)
            {
                g.DrawImage(lancettaOreAcceso, 0, 0, watchSize, watchSize);
            }
            else
            {
                // Draw dim version
                g.DrawImage(lancettaOre, 0, 0, watchSize, watchSize);
                // Main hand
                g.DrawImage(lancettaOreAcceso, new Rectangle(0, 0, watchSize, watchSize), 0, 0, lancettaOreAcceso.Width, lancettaOreAcceso.Height, GraphicsUnit.Pixel, drawProps);
            }


            // reset transformation matrix
            g.ResetTransform();


            // center to the  origin -> rotate and reset origin
            g.TranslateTransform(watchX, watchY);
            // Minute hand about the watch centre.
            g.RotateTransform(minuteAngle);
            g.TranslateTransform(-halfWatchSize, -halfWatchSize);
            if (drawProps == null)
            {
                g.DrawImage(lancettaMinutiAcceso, 0, 0, watchSize, watchSize);
            }
            else
            {
                // Draw dim version
                g.DrawImage(lancettaMinuti, 0, 0, watchSize, watchSize);
                // Main hand
                g.DrawImage(lancettaMinutiAcceso, new Rectangle(0, 0, watchSize, watchSize), 0, 0, lancettaMinutiAcceso.Width, lancettaMinutiAcceso.Height, GraphicsUnit.Pixel, drawProps);
            }

            // reset transformation matrix
            g.ResetTransform();

            // The large pivot cap is drawn last among the watch parts so it covers both main
            // hands.
            g.TranslateTransform(watchX - halfWatchSize, watchY - halfWatchSize);
            // perno grande
            if (drawProps == null)
            {
                g.DrawImage(pernoGrandeAcceso, 0, 0, watchSize, watchSize);
            }
            else
            {
                g.DrawImage(pernoGrande, 0, 0, watchSize, watchSize);
                g.DrawImage(pernoGrandeAcceso, new Rectangle(0, 0, watchSize, watchSize), 0, 0, pernoGrandeAcceso.Width, pernoGrandeAcceso.Height, GraphicsUnit.Pixel, drawProps);
            }
            // Reset transformation matrix
            // to prevent rotations to stack up
            g.ResetTransform();



            // The fade overlay is drawn last so that it covers every layer.
            if (fadeBrush != null)
            {
                g.FillRectangle(fadeBrush, this.ClientRectangle);
                fadeBrush.Dispose();
            }
            // The darkness brush and drawProps exist only together, so disposing both under this
            // one check covers every case.
            if (drawProps != null)
            {
                darknessBrush.Dispose();
                drawProps.Dispose();
            }

        }


        /// <summary>
        /// Keeps the positions and sizes in step with the client area.
        /// </summary>
        private void ScreensaverForm_Resize(object sender, EventArgs e)
        {
            HandleResize();
        }

        /// <summary>
        /// Disposes the designer container when there is one, then lets Form release the window.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.startingTime = GetNow();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(795, 510);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Name = "ScreensaverForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "ScreensaverForm";
            this.Load += new System.EventHandler(this.ScreensaverForm_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ScreensaverForm_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ScreensaverForm_KeyDown);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ScreensaverForm_MouseClick);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ScreensaverForm_MouseMove);
            this.Resize += new System.EventHandler(this.ScreensaverForm_Resize);
            this.ResumeLayout(false);
        }

        #endregion


    }
}
