/*
 * Draws a text label with an optional border, taking its string from base parameter entry 4 on
 * every paint. OnPaint scales the border width by the ratio of the current width to the reference
 * width, then calls DrawText and DrawBorder. Any parse failure skips both, but the selection
 * border is still drawn.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DashSett
{
    class Text : DashObj
    {
        /// <summary>
        /// Overwritten from ParametrValue[4] at the start of every paint, so a value set here
        /// directly lasts only until the next repaint.
        /// </summary>
        public string Value = "Def";

        public Text()
        {
            TypeObject = TypeObjectEn.Text;

            this.DoubleBuffered = true;

            NumOfExtraParamtrs = 1;

            ExtraParametrName.Add("Border width");


            ExtraParametrValue.Add(0);


            TypeExtraParametr.Add(TypeParametrEn.Numeric);


            NumOfColorParamtrs = 3;

            ColorParametrName.Add("Back color");
            ColorParametrName.Add("Text color");
            ColorParametrName.Add("Border color");

            ColorParametrValue.Add(Color.Black);
            ColorParametrValue.Add(Color.Black);
            ColorParametrValue.Add(Color.DarkGray);

            ParametrValue[2] = 100;
            ParametrValue[3] = 30;

        }

        /// <summary>
        /// Конструктор - создает текст определенного цвета задника
        /// </summary>
        public Text(Color DefaultBackColor)
            : this()
        {
            ColorParametrValue[0] = DefaultBackColor;
        }

        #region Paint event
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Graphics graf = e.Graphics;

            graf.SmoothingMode = SmoothingMode.AntiAlias;

            graf.Clear(ColorParametrValue[0]);

            if (ParametrValue[6].ToString() == "true")
            {
                graf.DrawImage((Image)ParametrValue[7], 0, 0, Size.Width, Size.Height);
            }


            Value = ParametrValue[4].ToString();

            int BackWidthIndicator, CurrWidthIndicator;
            float MagW;

            try
            {
                BackWidthIndicator = int.Parse(ParametrValue[2].ToString());
                CurrWidthIndicator = Size.Width;
                // MagW scales drawing with the control: reference width 100 and current width 200
                // give 2, so a border of 3 becomes a 6 pixel pen.
                MagW = (float)CurrWidthIndicator / (float)BackWidthIndicator;


                int BorderWidth = int.Parse(ExtraParametrValue[0].ToString());

                // The text is shifted right by the unscaled border width so it starts past the
                // border.
                DrawText(graf, BorderWidth, ColorParametrValue[1]);

                if (BorderWidth > 0) DrawBorder(graf, Size.Width, Size.Height, (int)(BorderWidth * MagW), ColorParametrValue[2]);
            }
            catch { }

            UpdateSelectedBorder(this, graf);

        }
        #endregion

        /// <summary>
        /// Font size is half the height and the top offset an eighth of it: height 30 gives size 15
        /// drawn at y 3.
        /// </summary>
        private void DrawText(Graphics graf, int ShiftX, Color TextColor)
        {

            Font F = new Font("Impact", Size.Height / 2);

            Point P = new Point(ShiftX, Size.Height / 8);

            SolidBrush Brush = new SolidBrush(TextColor);

            graf.DrawString(Value, F, Brush, P);
            F.Dispose();
            Brush.Dispose();
        }

        private void DrawBorder(Graphics graf, int Width_, int Height_, int BorderWidth, Color BorderColor)
        {
            SolidBrush Brush = new SolidBrush(BorderColor);
            Pen P = new Pen(Brush, BorderWidth);

            // A pen is centered on its path, so insetting by half its width keeps the stroke
            // inside the control: width 6 draws at (3, 3) with size Width-6 by Height-6.
            graf.DrawRectangle(P, BorderWidth / 2, BorderWidth / 2, Width_ - BorderWidth, Height_ - BorderWidth);
            P.Dispose();
            Brush.Dispose();

        }
    }
}
