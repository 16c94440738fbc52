/*
 * Draws a horizontal progress bar that fills from the left in proportion to Level, taken as a
 * percentage.
 */
using System.Windows.Forms;
using System.Drawing;

namespace DashSett
{
    class UploadBar : Control
    {

        public int Level = 0;
        public Color LevelColor1 = System.Drawing.Color.DeepSkyBlue;
        public Color LevelColor2 = System.Drawing.Color.Blue;


        public UploadBar()
        {
            this.DoubleBuffered = true;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics graf = e.Graphics;

            // Level 37 on a 200-pixel bar fills 74 pixels; values above 100 give a fill wider than
            // the control.
            int LevelWidth = (int)(this.Size.Width / 100f * Level);
            int LevelHeight = this.Size.Height;

            // The gradient spans the whole control diagonally, so the colours stay fixed in place
            // as the fill grows.
            Brush RectBrush = new System.Drawing.Drawing2D.LinearGradientBrush(new Point(0, 0), new Point(this.Size.Width, this.Size.Height), LevelColor1, LevelColor2);


            Rectangle GR1 = new Rectangle(0, 0, LevelWidth, LevelHeight);
            graf.FillRectangle(RectBrush, GR1);
            RectBrush.Dispose();
        }
    }
}
