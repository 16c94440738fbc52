/*
 * Draws a filled rectangle with a coloured border. OnPaint parses the border width from the single
 * extra parameter and passes it, with the border and panel colours, to DrawPanel.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace DashSett
{
    class PanelPlate : DashObj
    {
        
        public PanelPlate()
        {
            TypeObject = TypeObjectEn.Panel;           

            DoubleBuffered = true;

            NumOfExtraParamtrs = 1;
            ExtraParametrName.Add("Border Width");
            ExtraParametrValue.Add(5);
            TypeExtraParametr.Add(TypeParametrEn.Numeric);

            NumOfColorParamtrs = 2;
            ColorParametrName.Add("Border Color");
            ColorParametrName.Add("Panel Color");
            ColorParametrValue.Add(Color.Black);
            ColorParametrValue.Add(Color.Gray);

            ParametrValue[2] = 80; ParametrValue[3] = 100;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics formGraphics = e.Graphics; //формируем область для "рисования"

            // The border width is parsed on every paint. A non-integer value draws the thinnest
            // border.
            int BorderWidth = 0;
            try { BorderWidth = int.Parse(ExtraParametrValue[0].ToString()); } catch { }
            DrawPanel(formGraphics,
                this.Size.Width, this.Size.Height, 
                BorderWidth,
                ColorParametrValue[0],
                ColorParametrValue[1]);

            UpdateSelectedBorder(this, formGraphics);
        }

        /// <summary>
        /// Fills first so the border lies on top. The pen is centred on the rectangle's edge, so
        /// only about half of BorderWidth falls inside the control. The right and bottom edges, at
        /// Width_ and Height_, sit one pixel past the last visible column and row.
        /// </summary>
        private void DrawPanel(Graphics graf, int Width_, int Height_, int BorderWidth,
            Color BorderColor, Color PanelColor)
        {
            SolidBrush PanelBrush = new SolidBrush(PanelColor);
            Rectangle r = new Rectangle(0, 0, Width_, Height_);
            graf.FillRectangle(PanelBrush, r);

            SolidBrush BorderBrush = new SolidBrush(BorderColor);
            Pen PenLine = new Pen(BorderBrush, BorderWidth);
            graf.DrawRectangle(PenLine, 0, 0, Width_, Height_);
            PenLine.Dispose();
            BorderBrush.Dispose();
            PanelBrush.Dispose();
        }

    }
}
