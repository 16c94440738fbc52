/*
 * Shows a bound tag's value as text in a rectangular border. OnPaint copies Value into Value_,
 * clears to the back color and draws the optional image. It then draws the text and a border whose
 * width scales with current width over reference width, and finally the selection border. Extra
 * parameter 1, the border width, also sets the text's left offset.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DashSett
{
    class TextIndicator : DashObj
    {
        //Параметры по умолчанию

        public String Value_ = "999.99";


        public TextIndicator()
        {

            TypeObject = TypeObjectEn.TextIndicator;
            TagTypes.Add(TypeTagEn.Float);
            TagTypes.Add(TypeTagEn.Int);
            TagTypes.Add(TypeTagEn.String);

            DoubleBuffered = true;  //не мигает внешность свойства

            //ADDITIONAL PARAMETRS
            NumOfExtraParamtrs = 2;
            ExtraParametrName.Add("Read only");
            ExtraParametrName.Add("Border width");
            ExtraParametrValue.Add("true");
             ExtraParametrValue.Add(3);
            TypeExtraParametr.Add(TypeParametrEn.Bool);
            TypeExtraParametr.Add(TypeParametrEn.Numeric);

            TagUses = true;

            NumOfColorParamtrs = 3;
            ColorParametrName.Add("Back color");
            ColorParametrName.Add("Text color");
            ColorParametrName.Add("Border color");
            ColorParametrValue.Add(Color.Black);
            ColorParametrValue.Add(Color.Black);
            ColorParametrValue.Add(Color.DarkGray);

            ParametrValue[2] = 100;  //x
            ParametrValue[3] = 30;   //y
        }

        public TextIndicator(Color DefaultBackColor)
            : this()
        {
            ColorParametrValue[0] = DefaultBackColor;
        }



        protected override void OnPaint(PaintEventArgs e)
        {
            // DrawText reads Value_, so the copy must come before drawing.
            Value_ = this.Value;

            base.OnPaint(e);
            Graphics grfx = e.Graphics;
            grfx.SmoothingMode = SmoothingMode.AntiAlias;   //Сглаживание

            //Прорисовка фона
            grfx.Clear(ColorParametrValue[0]);

            //Картинка
            if (ParametrValue[6].ToString() == "true")
            {
                // If the image parameter is not an Image, the cast fails and the image is skipped.
                try
                {
                    grfx.DrawImage((Image)ParametrValue[7], 0, 0, Size.Width, Size.Height);
                }
                catch { }
            }



            //Прорисовка текста

            try
            {
                // Example: reference width 100 and current width 200 give kMash 2, so border width
                // 3 draws 6 px wide.
                int XBase = int.Parse(ParametrValue[2].ToString());
                int XNow = Size.Width;
                float kMash = (float)XNow / (float)XBase;

                // The text offset uses the unscaled width: at kMash 2 the text starts 3 px in
                // while the border is 6 px. If this value will not parse, neither text nor border
                // is drawn.
                int ShiftX = int.Parse(ExtraParametrValue[1].ToString());
                DrawText(grfx, ShiftX, ColorParametrValue[1]);

                //Есть бордер
                int BorderWidth = int.Parse(ExtraParametrValue[1].ToString());
                // Zero or negative widths draw no border.
                if (BorderWidth > 0)
                {
                    DrawBorder(grfx, Size.Width, Size.Height, (int)(BorderWidth * kMash), ColorParametrValue[2]);
                }
            }
            catch { }



            //Если кнопка выбрана - отображаем специфичный бордер для "Редактирования"
            UpdateSelectedBorder(this, grfx);


        }
        private void DrawText(Graphics graf, int ShiftX, Color TextColor)
        {
            Font Fnt = new Font("Impact", Size.Height / 2);

            // For height 30 the font is 15 and the text starts 3 px down, both by integer
            // division.
            Point ShiftPoint = new Point(ShiftX, Size.Height / 8);
            SolidBrush brshFont = new SolidBrush(TextColor);


            graf.DrawString(Value_, Fnt, brshFont, ShiftPoint);
        }
        private void DrawBorder(Graphics graf, int Width_, int Height_, int BorderWidth, Color BorderColor)
        {
            //Оботка по краям

            SolidBrush brshBORDER = new SolidBrush(BorderColor);
            Pen pnBORDER = new Pen(brshBORDER, BorderWidth);
            // The rectangle is inset by half the pen width, so the whole stroke stays inside the
            // control: a 6 px pen on 100 x 30 draws a 94 x 24 rectangle at (3, 3).
            graf.DrawRectangle(pnBORDER, BorderWidth / 2, BorderWidth / 2, Width_ - BorderWidth, Height_ - BorderWidth);
        }
    }

}
