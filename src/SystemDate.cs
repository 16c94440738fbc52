/*
 * Draws today's date as text, in one of five formats chosen by extra parameter 0. OnPaint clears
 * to the back color, draws the optional image, then the date, then the selection border. The date
 * is recomputed only when the control repaints.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DashSett
{
    class SystemDate : DashObj
    {
        //Параметры по умолчанию


        public SystemDate()
        {

            TypeObject = TypeObjectEn.SystemDate;

            DoubleBuffered = true;  //не мигает внешность свойства


            //PARAMETRS

            NumOfExtraParamtrs = 1;
            // The name says 0 to 4. Any other value, or a string that differs, such as "01", keeps
            // the placeholder text.
            ExtraParametrName.Add("Type{0..4}");
            ExtraParametrValue.Add(0);
            TypeExtraParametr.Add(TypeParametrEn.Numeric);

            NumOfColorParamtrs = 2;
            ColorParametrName.Add("Back color");
            ColorParametrName.Add("Text color");
            ColorParametrValue.Add(Color.Black);
            ColorParametrValue.Add(Color.White);




            ParametrValue[2] = 150;     //x
            ParametrValue[3] = 30;



        }

        public SystemDate(Color DefaultBackColor)
            : this()
        {
            ColorParametrValue[0] = DefaultBackColor;
        }



        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics grfx = e.Graphics;

            //Прорисовка фона
            grfx.Clear(ColorParametrValue[0]);

            //Картинка
            if (ParametrValue[6].ToString() == "true")
            {
                grfx.DrawImage((Image)ParametrValue[7], 0, 0, Size.Width, Size.Height);
            }



            //Прорисовка текста

            try
            {
                // Any drawing error is swallowed, so the selection border below is still drawn.
                DrawDate(grfx, ColorParametrValue[1]);
            }
            catch { }

            //Если кнопка выбрана - отображаем специфичный бордер для "Редактирования"
            UpdateSelectedBorder(this, grfx);


        }
        private void DrawDate(Graphics graf, Color TextColor)
        {
            // Font size is half the control height, truncated by integer division: height 30 gives
            // 15, height 31 also gives 15.
            Font Fnt = new Font("Impact", Size.Height / 2);

            Point LocalPoint = new Point(0, 0);
            SolidBrush brshFont = new SolidBrush(TextColor);


            String DateString = "<date>";

            // The format is chosen by comparing strings, so a numeric 0 and the string "0" both
            // match. Month names follow the current culture.
            if (ExtraParametrValue[0].ToString() == "0")
            {
                DateString = System.DateTime.Now.ToString("dd MMMM yyyy");
            }
            if (ExtraParametrValue[0].ToString() == "1")
            {
                DateString = System.DateTime.Now.ToString("dd.MM.yyyy");
            }
            if (ExtraParametrValue[0].ToString() == "2")
            {
                DateString = System.DateTime.Now.ToString("dd.MM.yy");
            }
            if (ExtraParametrValue[0].ToString() == "3")
            {
                // Formats 3 and 4 put the month before the day.
                DateString = System.DateTime.Now.ToString("MM.dd.yyyy");
            }
            if (ExtraParametrValue[0].ToString() == "4")
            {
                DateString = System.DateTime.Now.ToString("MM.dd.yy");
            }

            graf.DrawString(DateString, Fnt, brshFont, LocalPoint);
            Fnt.Dispose();
            brshFont.Dispose();
        }



    }

}
