/*
 * Draws a filled rectangle with an optional border whose width scales with the control. OnPaint
 * clears to the back colour and draws the optional background image. It then scales Line Width by
 * the ratio of the current width to the reference width, has DrawBorder stroke it, and draws the
 * selection border last.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DashSett
{
    class RectangleObj : DashObj
    {
        public RectangleObj() : base()
        {           
            TypeObject = TypeObjectEn.Rectangle;                                                
            DoubleBuffered = true;
            NumOfExtraParamtrs = 1;
            ExtraParametrName.Add("Line Width");                        
            ExtraParametrValue.Add(3);
            TypeExtraParametr.Add(TypeParametrEn.Numeric);

            NumOfColorParamtrs = 2;
            ColorParametrName.Add("Back Color");
            ColorParametrName.Add("Line Color");
            ColorParametrValue.Add(Color.Black);
            ColorParametrValue.Add(Color.DarkGray);
            // Index 2 is the reference width that OnPaint divides the current width by to scale
            // the line.
            ParametrValue[2] = 80;
            ParametrValue[3] = 80;
        }

        public RectangleObj(Color DefaultBackColor) : this()
        { // конструктор при выборе параметра и инициализации
            ColorParametrValue[0] = DefaultBackColor;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            g.Clear(ColorParametrValue[0]); //back color
            if (ParametrValue[6].ToString() == "true")
            {
                g.DrawImage((System.Drawing.Image)ParametrValue[7], 0, 0, Size.Width, Size.Height); //back image
            }
            int BaseWidth = int.Parse(ParametrValue[2].ToString());
            int CurrentWidth = Size.Width;
            // Example: reference width 80, control width 160 and Line Width 3 give proc 2 and a
            // 6-pixel border.
            float proc = (float)CurrentWidth / (float)BaseWidth;

            int BorderWidth = 0;
            try { BorderWidth = int.Parse(ExtraParametrValue[0].ToString()); } catch { }
            // A border width of zero or below, or one that is not an integer string, draws no
            // border.
            if (BorderWidth > 0)
            {
                DrawBorder(g, Size.Width, Size.Height, (int)(BorderWidth * proc), ColorParametrValue[1]);
            }

            UpdateSelectedBorder(this, g);
        }

        void DrawBorder(Graphics graf, int Width_, int Height_, int BorderWidth, Color BorderColor)
        {
            SolidBrush drawLineBrush = new SolidBrush(BorderColor);
            Pen Pen_ = new Pen(drawLineBrush, BorderWidth);
            // The pen is centred on the path, so the rectangle is inset by half its width; a
            // 6-pixel pen on a 100 by 50 control draws at (3, 3) with size 94 by 44, putting the
            // outer edge on the bounds.
            graf.DrawRectangle(Pen_, BorderWidth / 2, BorderWidth / 2, Width_ - BorderWidth, Height_ - BorderWidth);
            Pen_.Dispose();
            drawLineBrush.Dispose();
        }
    }
}
