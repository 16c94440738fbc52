using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace DashSett
{
    /// <summary>
    /// Dashing object - Pipe
    /// </summary>
    class Pipe : DashObj
    {
        /// <summary>
        /// Creat a new Pipe object
        /// </summary>
        public Pipe()
        {
            // The parameter lists are filled in index order; OnPaint reads colour 0 and colour 1
            // by position.
            TypeObject = TypeObjectEn.Pipe;
            DoubleBuffered = true;
            NumOfExtraParamtrs = 0;
            NumOfColorParamtrs = 2;
            ColorParametrName.Add("Color1");
            ColorParametrName.Add("Color2");
            ColorParametrValue.Add(Color.Gray);
            ColorParametrValue.Add(Color.Black);
            // Slots 2 and 3 of ParametrValue are given fixed starting values of 10 and 100.
            ParametrValue[2] = 10;
            ParametrValue[3] = 100;
        }
        /// <summary>
        /// Virtual method paint - Pipe
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // The base paint runs first, and the selection border is drawn last so that it stays
            // on top of the gradient.
            base.OnPaint(e);
            Graphics graf = e.Graphics;
            DrawPipe(graf, Size.Width, Size.Height, ColorParametrValue[0], ColorParametrValue[1]);
            UpdateSelectedBorder(this, graf);   //Updates selected objects' borders
        }
        /// <summary>
        /// Realization draw scheme for Color Pipe control
        /// </summary>
        /// <param name="graf">Graphics</param>
        /// <param name="Width_">Control width</param>
        /// <param name="Height_">Control height</param>
        /// <param name="Color1">First color</param>
        /// <param name="Color2">Second color</param>
        private void DrawPipe(Graphics graf, int Width_, int Height_, Color Color1, Color Color2)
        {
            // A pipe of no width or height has nothing to draw and no gradient to make.
            if (Width_ == 0 || Height_ == 0) return;
            // A wide or square pipe gets a vertical gradient from top to bottom; a taller one gets
            // a horizontal gradient from left to right. Either way Color1 is on the near edge, so
            // the shading lies across the pipe.
            if (Width_ >= Height_)
            {
                // The brush and the rectangle both start at the origin, so the gradient spans
                // exactly the control. A height of 0 gives two equal points, which
                // LinearGradientBrush does not accept.
                LinearGradientBrush MyBrush = new LinearGradientBrush(new Point(0, 0), new Point(0, Height_), Color1, Color2);
                Rectangle ColorPipe = new Rectangle(0, 0, Width_, Height_);
                graf.FillRectangle(MyBrush, ColorPipe);
                MyBrush.Dispose();
            }
            else
            {
                LinearGradientBrush MyBrush = new LinearGradientBrush(new Point(0, Height_), new Point(Width_, Height_), Color1, Color2);
                Rectangle ColorPipe = new Rectangle(0, 0, Width_, Height_);
                graf.FillRectangle(MyBrush, ColorPipe);
                MyBrush.Dispose();
            }
        }
    }
}
