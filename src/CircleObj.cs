using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DashSett
{
    /// <summary>
    /// A circle outline whose line width scales with the editor's zoom: the drawn width against the
    /// stored width.
    /// </summary>
    class CircleObj : DashObj
    {
        //Параметры по умолчанию

        public CircleObj()
        {

            TypeObject = TypeObjectEn.Circle;

            // Painting into an off-screen buffer stops flicker on repaint.
            DoubleBuffered = true;  //не мигает внешность свойства


            //PARAMETRS

            NumOfExtraParamtrs = 1;
            ExtraParametrName.Add("Line Width");
            ExtraParametrValue.Add(3);
            TypeExtraParametr.Add(TypeParametrEn.Numeric);

            NumOfColorParamtrs = 2;
            ColorParametrName.Add("Back Color");
            ColorParametrName.Add("Line Color");
            ColorParametrValue.Add(Color.Black);
            ColorParametrValue.Add(Color.DarkGray);




            // Indexes 2 and 3 are the reference width and height; OnPaint divides the current
            // width by [2] to get the scale.
            ParametrValue[2] = 80;     //x
            ParametrValue[3] = 80;



        }

        /// <summary>
        /// Runs the default constructor first, then overrides only the back colour.
        /// </summary>
        public CircleObj(Color DefaultBackColor)
            : this()
        {
            ColorParametrValue[0] = DefaultBackColor;
        }




        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics grfx = e.Graphics;
            grfx.SmoothingMode = SmoothingMode.AntiAlias;   //Сглаживание

            //Прорисовка фона
            grfx.Clear(ColorParametrValue[0]);

            //Картинка
            if (ParametrValue[6].ToString() == "true")
            {
                grfx.DrawImage((Image)ParametrValue[7], 0, 0, Size.Width, Size.Height);
            }


            //Коэфициент масштабирования относительно эталонного чертежа
            int XBase = int.Parse(ParametrValue[2].ToString());
            int XNow = Size.Width;
            // Scale factor, e.g. width 160 over reference 80 gives 2, so a line width of 3 draws
            // as 6.
            float kMash = (float)XNow / (float)XBase;


            //Есть бордер
            int BorderWidth = 0;
            try { BorderWidth = int.Parse(ExtraParametrValue[0].ToString()); } catch { }
            if (BorderWidth > 0)
            {
                // A zero or negative width, or one that is not an integer string, draws no
                // outline at all.
                DrawCircle(grfx, Size.Width, Size.Height, (int)(BorderWidth * kMash), ColorParametrValue[1]);
            }

            //Если кнопка выбрана - отображаем специфичный бордер для "Редактирования"
            UpdateSelectedBorder(this, grfx);
        }
        private void DrawCircle(Graphics graf, int Width_, int Height_, int BorderWidth, Color BorderColor)
        {

            SolidBrush brshBORDER = new SolidBrush(BorderColor);
            Pen pnBORDER = new Pen(brshBORDER, BorderWidth);
            // The rectangle is inset by half the pen width so the whole stroke stays inside the
            // control.
            graf.DrawEllipse(pnBORDER, BorderWidth / 2, BorderWidth / 2, Width_ - BorderWidth, Height_ - BorderWidth);
            pnBORDER.Dispose();
            brshBORDER.Dispose();
        }

    }

}
