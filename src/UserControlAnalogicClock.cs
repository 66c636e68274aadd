using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace ControlAnalogicClock
{
    public class UserControlAnalogicClock : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Never read; the origin is moved to CLOCK_WIDTH/2, CLOCK_HEIGHT/2 instead.
        /// </summary>
        const int MIDX = 60;	// Midpoint of clock
        const int MIDY = 60;
        const int CLOCK_WIDTH = 180;    // size of Forms area
        const int CLOCK_HEIGHT = 180;

        // timer that triggers the redraw of the clock
        System.Windows.Forms.Timer timer1 = new System.Windows.Forms.Timer();


        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public UserControlAnalogicClock()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // This overrides the 184×184 size that InitializeComponent sets.
            this.Size = new Size(256, 240);
            this.Paint += new PaintEventHandler(Clock_Paint);
            timer1.Enabled = true;
            timer1.Interval = 1000;
            timer1.Start();
            timer1.Tick += new EventHandler(Timer_Tick);
            // Together, these styles make every paint go through Clock_Paint, off-screen, which stops
            // flicker on the once-per-second Invalidate.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
                timer1.Dispose();
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(UserControlAnalogicClock));
            	// 
            	// $this
            	// 
            	this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
	            this.Name = "UserControlAnalogicClock";
	            this.Size = new System.Drawing.Size(184, 184);
        }
        #endregion

        private void Timer_Tick(object sender, EventArgs e)
        {
            if (sender.Equals(timer1))
                Invalidate();
        }

        #region SELF Programmed Methods
        #region PAINT
        private static void Clock_Paint(System.Object sender, System.Windows.Forms.PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            //Moves the coordinate system origin
            g.TranslateTransform(CLOCK_WIDTH / 2, CLOCK_HEIGHT / 2, MatrixOrder.Append);
            //Reference time
            int hour, min, sec;
            DateTime now = DateTime.Now;
            hour = now.Hour;
            min = now.Minute;
            sec = now.Second;
            //Defines colors to be used in the creation of hands
            SolidBrush blackBrush = new SolidBrush(Color.Black);
            SolidBrush greyBrush = new SolidBrush(Color.DarkGray);
            Pen secPen = new Pen(Color.Red, 2);

            //-----------------------------------------------------------------------
            //Calculates the position of the hands. 
            double ps, pm, ph;
            // Angles run clockwise from twelve o'clock. The tip of a hand at angle a is (r·sin a,
            // −r·cos a), with y flipped because screen y grows downward. At 15 seconds that gives
            // (50, 0).
            ps = 2 * System.Math.PI  * sec / 60.0;
            pm = 2 * System.Math.PI  * (min + sec / 60.0) / 60.0;
            // The hour angle counts hours from 0 to 23, so 14:30 gives (14 + 0.5) / 12 of a turn,
            // which is 2.5 pi and lands in the same place as 2:30. The hour hand moves by whole
            // minutes only, while the minute hand also moves with the seconds.
            ph = 2 * System.Math.PI  * (hour + min / 60.0) / 12.0;

            Point CENTER = new Point(0, 0);  //Dot with coordinates (0,0) which is the center of the clock

            //-----------------------------------------------------------------------
            //Creates the hour hand. The hour hand is composed by three points
            GraphicsPath hourHand = new GraphicsPath();
            // The tip plus two base points, 5 pixels each side of the center along the line at
            // right angles to the hand. The tip is repeated at the end to close the shape.
            Point[] hourHandPoints = {
 new Point((int) (40 * System.Math.Sin(ph)), (int) (-40 * System.Math.Cos(ph))), new Point((int) (-5 * System.Math.Cos(ph)),
    (int) (-5 * System.Math.Sin(ph))), new Point((int) (5 * System.Math.Cos(ph)), (int) (5 * System.Math.Sin(ph))), new Point((int) (40 * System.Math.Sin(ph)), (int) (-40 * System.Math.Cos(ph)))
            };
            hourHand.AddPolygon(hourHandPoints);
            g.FillPath(blackBrush, hourHand);
            // A disc of radius 5 covers the center where the hand bases meet.
            g.FillEllipse(blackBrush, -5, -5, 10, 10);
            //-----------------------------------------------------------------------
            //Similarly, the previos raciocionio is used to the minite hand
            GraphicsPath minuteHand = new GraphicsPath();
            Point[] minuteHandPoints = {
 new Point((int) (50 * System.Math.Sin(pm)), (int) (-50 * System.Math.Cos(pm))), new Point((int) (-5 * System.Math.Cos(pm)),
    (int) (-5 * System.Math.Sin(pm))), new Point((int) (5 * System.Math.Cos(pm)), (int) (5 * System.Math.Sin(pm))), new Point((int) (50 * System.Math.Sin(pm)), (int) (-50 * System.Math.Cos(pm)))
            };
            minuteHand.AddPolygon(minuteHandPoints);
            g.FillPath(greyBrush, minuteHand);
            g.FillEllipse(greyBrush, -5, -5, 10, 10);

            // The second hand has no shape; it is a single 2-pixel line of length 50.
            Point secondHandTip = new Point((int) (50 * System.Math.Sin(ps)), (int) (-50 * System.Math.Cos(ps)));
            g.DrawLine(secPen, CENTER, secondHandTip);
            //-----------------------------------------------------------------------
            //Releases the resources
            blackBrush.Dispose();
            greyBrush.Dispose();
            secPen.Dispose();
            hourHand.Dispose();
            minuteHand.Dispose();
        }
        #endregion
        #endregion
    }
}
