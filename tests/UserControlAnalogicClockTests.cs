/*
 * Checks the clock control in two ways: by rendering it to a bitmap and sampling pixels along each
 * hand's expected angle, and by running it on a live form for 3.5 seconds while counting Paint
 * events.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ControlAnalogicClock;
using Xunit;

namespace ControlAnalogicClock.Tests
{
    public class UserControlAnalogicClockTests
    {
        // Each hand is solid 20 px out from the center (90,90); the hour hand ends at 40.
        const int RADIUS = 20;

        [Fact]
        public void DrawsTheCurrentTime()
        {
            UserControlAnalogicClock clock = new UserControlAnalogicClock();
            Assert.Equal(new Size(256, 240), clock.Size);
            Bitmap bitmap = new Bitmap(256, 240);
            DateTime before, after;
            // Retries until the render starts and ends within the same second, so the time sampled
            // matches what was drawn.
            do
            {
                before = DateTime.Now;
                clock.DrawToBitmap(bitmap, new Rectangle(0, 0, 256, 240));
                after = DateTime.Now;
            } while (before.Second != after.Second);

            // Angles run clockwise from twelve in radians; for example, 15 seconds gives pi/2.
            double ps = 2 * Math.PI * after.Second / 60.0;
            double pm = 2 * Math.PI * (after.Minute + after.Second / 60.0) / 60.0;
            double ph = 2 * Math.PI * (after.Hour + after.Minute / 60.0) / 12.0;
            AssertHand(bitmap, ps, Color.Red);
            // Hands within 0.3 rad of another are skipped, since an overlapping hand could cover
            // the sampled pixel.
            if (!Near(pm, ps))
                AssertHand(bitmap, pm, Color.DarkGray);
            if (!Near(ph, ps) && !Near(ph, pm))
                AssertHand(bitmap, ph, Color.Black);
        }

        [Fact]
        public void RepaintsEverySecond()
        {
            Form form = new Form();
            UserControlAnalogicClock clock = new UserControlAnalogicClock();
            int paints = 0;
            clock.Paint += delegate { paints++; };
            form.Controls.Add(clock);
            Timer close = new Timer();
            // One repaint a second gets at least three chances in 3.5 seconds.
            close.Interval = 3500;
            close.Tick += delegate { form.Close(); };
            close.Start();
            Application.Run(form);
            close.Dispose();
            Assert.True(paints >= 3, "painted " + paints + " times");
        }

        static bool Near(double a, double b)
        {
            // Wraps around the circle, so 0.1 and 2pi-0.1 count as 0.2 apart.
            double d = Math.Abs(a - b) % (2 * Math.PI);
            return Math.Min(d, 2 * Math.PI - d) < 0.3;
        }

        static void AssertHand(Bitmap bitmap, double angle, Color color)
        {
            // Screen y grows downward, so at angle 0 the sample is (90,70).
            int x = 90 + (int)Math.Round(RADIUS * Math.Sin(angle));
            int y = 90 - (int)Math.Round(RADIUS * Math.Cos(angle));
            Assert.Equal(color.ToArgb(), bitmap.GetPixel(x, y).ToArgb());
        }
    }
}
