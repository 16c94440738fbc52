/*
 * Horizontal slider that maps a cursor position onto a value between the Min and Max extra
 * parameters and shows it as a filled bar or as two cropped images. Pressing the child button
 * hooks the move and up handlers; each move rewrites Value and calls Invalidate, and OnPaint then
 * redraws the fill, moves the button to match Value and optionally prints the text. Value is the
 * only state shared between dragging and painting, held as a string. While the object is selected
 * the button is disabled and Value is reset to the minimum.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DashSett
{
    //класс - слайдбар
    internal class SlideBar : DashObj
    {
        /// <summary>
        /// Set true on every drag move and cleared on mouse up.
        /// </summary>
        public bool OnChange = false; //определяет, изменилось ли значение (переключателя в демонстрационном режиме)

        /// <summary>
        /// Child button used as the draggable thumb; OnPaint resets its size, color and position on
        /// every paint.
        /// </summary>
        private System.Windows.Forms.Button Slider = new System.Windows.Forms.Button();

        public SlideBar()
        {
            TypeObject = TypeObjectEn.SlideBar;
            TagTypes.Add(TypeTagEn.Float);
            TagTypes.Add(TypeTagEn.Int);
            DoubleBuffered = true;
            TagUses = true;

            // Extra indices are read by position: 0 min, 1 max, 2 show text, 3 use images, 4 image
            // shown above the value, 5 image shown below it.
            NumOfExtraParamtrs = 6; //количество дополнительных параметров
            ExtraParametrName.Add("Min Amount");
            ExtraParametrName.Add("Max Amount");
            ExtraParametrName.Add("Show value");
            ExtraParametrName.Add("Use Image");
            ExtraParametrName.Add("Image 1");
            ExtraParametrName.Add("Image 2");
            ExtraParametrValue.Add(0);
            ExtraParametrValue.Add(100);
            ExtraParametrValue.Add("true");
            ExtraParametrValue.Add("false");
            ExtraParametrValue.Add(null);
            ExtraParametrValue.Add(null);
            TypeExtraParametr.Add(TypeParametrEn.Numeric);
            TypeExtraParametr.Add(TypeParametrEn.Numeric);
            TypeExtraParametr.Add(TypeParametrEn.Bool);
            TypeExtraParametr.Add(TypeParametrEn.Bool);
            TypeExtraParametr.Add(TypeParametrEn.Image);
            TypeExtraParametr.Add(TypeParametrEn.Image);

            // Color indices: 0 background, 1 and 2 gradient ends, 3 thumb, 4 text.
            NumOfColorParamtrs = 5;
            ColorParametrName.Add("Back color");
            ColorParametrName.Add("Min color");
            ColorParametrName.Add("Max color");
            ColorParametrName.Add("Slider color");
            ColorParametrName.Add("Text color");
            ColorParametrValue.Add(Color.Gray);
            ColorParametrValue.Add(Color.Blue);
            ColorParametrValue.Add(Color.Blue);
            ColorParametrValue.Add(Color.White);
            ColorParametrValue.Add(Color.White);

            // Overrides the base default width and height (indices 2 and 3) with 150x30.
            ParametrValue[2] = 150;
            ParametrValue[3] = 30;

            Slider.FlatStyle = FlatStyle.Flat;
            Slider.Cursor = Cursors.NoMoveHoriz;
            Slider.BackColor = ColorParametrValue[3];
            // Uses the control's current Size, not ParametrValue; the first paint replaces this
            // with a width of Size.Width / 16.
            Slider.Size = new System.Drawing.Size(Size.Height / 4, Size.Height);
            Slider.Location = new Point((Size.Width / 2) - (Size.Height / 8), 0);
            Controls.Add(Slider);

            // Only the press is subscribed here; the move and up handlers are attached on each
            // press so dragging happens only while the button is held.
            Slider.MouseDown += new MouseEventHandler(Slider_MouseDown);
        }

        public SlideBar(Color DefaultBackColor) : this()
        {
            // Runs after the parameterless constructor, so it overrides only the background color
            // slot.
            this.ColorParametrValue[0] = DefaultBackColor;
        }

        void Slider_MouseDown(object sender, MouseEventArgs e)
        {
            Slider.MouseMove += new MouseEventHandler(Slider_MouseMove);
            Slider.MouseUp += new MouseEventHandler(Slider_MouseUp);
        }
        void Slider_MouseMove(object sender, MouseEventArgs e)
        {
            // Reads the global cursor position in this control's coordinates rather than e.X,
            // which is relative to the thumb button.
            Point PointLocal = PointToClient(Cursor.Position);
            int NewLocation = PointLocal.X;
            int SliderBtnWidth = this.Size.Width / 16;
            if (PointLocal.X < 0) { NewLocation = 0; }
            if (PointLocal.X > this.Size.Width - SliderBtnWidth) { NewLocation = this.Size.Width - SliderBtnWidth; }
            // Clamped to the travel range 0..Width - thumb width and scaled to 0..1000. For Width
            // 160 the thumb is 10, so cursor X 75 gives 75 / 150 * 1000 = 500 and X 200 clamps to
            // 150, giving 1000.
            float MouseCoord = ((float)(NewLocation) / (float)(this.Size.Width - SliderBtnWidth)) * 1000;

            float minAmount = float.Parse(ExtraParametrValue[0].ToString());
            float maxAmount = float.Parse(ExtraParametrValue[1].ToString());
            // With min 0 and max 100, 500 maps to 50. Value is rounded to two decimals and
            // formatted with the current culture, matching the float.Parse calls in OnPaint.
            float ResultValue = minAmount + (MouseCoord / 1000) * (maxAmount - minAmount);
            Value = Math.Round(ResultValue, 2).ToString();

            OnChange = true;

            Invalidate();
        }
        void Slider_MouseUp(object sender, MouseEventArgs e)
        {
            // Removing a new delegate for the same method and target detaches the handler added on
            // press, so the next drag starts clean.
            Slider.MouseMove -= new MouseEventHandler(Slider_MouseMove);
            OnChange = false;

            Slider.MouseUp -= new MouseEventHandler(Slider_MouseUp);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics graf = e.Graphics;
            graf.SmoothingMode = SmoothingMode.AntiAlias;
            // Clears to color parameter 0, not BackColor; the selection border still uses
            // BackColor.
            graf.Clear(ColorParametrValue[0]);
            if (ParametrValue[6].ToString() == "true")
            {
                graf.DrawImage((Image)ParametrValue[7], 0, 0, Size.Width, Size.Height); //отрисовка бэка
            }

            
            // Any parse failure (for example a non-numeric Value) skips the fill, thumb placement
            // and text, but the border below is still drawn.
            try
            {
                int SliderBtnWidth = this.Size.Width / 16;

                float MinAmount = float.Parse(ExtraParametrValue[0].ToString());
                float MaxAmount = float.Parse(ExtraParametrValue[1].ToString());
                // Position on a 0..1000 scale: Value 25 with min 0 and max 100 gives 250.
                float CurrentAmount = (float.Parse(Value) - MinAmount) / (MaxAmount - MinAmount) * 1000; //достаем текущее (процентное) значение

                Color Color1 = ColorParametrValue[1];
                Color Color2 = ColorParametrValue[2];
                Color SliderColor = ColorParametrValue[3];
                Color TextColor = ColorParametrValue[4];

                if (ExtraParametrValue[3].ToString() == "true") //если включено использование картинок
                {
                    // When images are enabled but either is missing, no fill is drawn at all.
                    if (ExtraParametrValue[4] != null && ExtraParametrValue[5] != null)
                    {
                        try
                        {
                            //отрисавываем изображения
                            DrawImages(graf, MinAmount, MaxAmount, float.Parse(Value), (Image)ExtraParametrValue[4], (Image)ExtraParametrValue[5]);
                        }
                        catch { }
                    }
                }
                else
                {
                    //---определяем контуры отрисовки---
                    DrawBar(graf, MinAmount, MaxAmount, float.Parse(Value), Color1, Color2);
                }
                //---

                Slider.BackColor = SliderColor;
                Slider.Size = new System.Drawing.Size(this.Size.Width / 16, this.Size.Height);
                // Same scale as the drag handler: 250 / 1000 * (160 - 10) = 37, so the thumb's
                // left edge sits at x 37.
                int X = (int)((float)(CurrentAmount) / (float)1000 * (float)(this.Size.Width - SliderBtnWidth));
                int Y = 0;
                Slider.Location = new Point(X, Y);

                if (ExtraParametrValue[2].ToString() == "true") //если видимость текста -> включено
                    DrawText(graf, this.Size.Width, this.Size.Height, TextColor, this.Value);
            }
            catch
            {
            }

            UpdateSelectedBorder(this, graf);

            // Setting Value here does not invalidate the control; the reset thumb position appears
            // on the next paint.
            if(ObjectSelected == true) //если объект выделен
            {
                Slider.Enabled = false;
                Value = ExtraParametrValue[0].ToString();
            }
            else { Slider.Enabled = true; }
        }

        private void DrawBar(Graphics graf, float minAmount, float maxAmount, float Amount, Color Color1, Color Color2) //метод - отрисовывает полосу прогресса
        {
            int Width1 = this.Size.Width; //ширина прогрессбара
            int Height1 = this.Size.Height; //высота прогрессбара
            // размещение прогрессбара - в зависимости от (текущее - минимальное) / (максимальное - минимальное)
            float Resize = (Amount - minAmount) / (maxAmount - minAmount);

            Point Location1 = new Point(0, 0);
            // The gradient spans the whole width, so the color at the bar's right end reflects the
            // current value.
            Brush StatusBrush1 = new LinearGradientBrush(new Point(0, 0), new Point(Width1, 0), Color1, Color2);

            Size Zise1 = new System.Drawing.Size((int)(Width1 * Resize), Height1);
            Rectangle MyRectangle1 = new Rectangle(Location1, Zise1);

            graf.FillRectangle(StatusBrush1, MyRectangle1);
            StatusBrush1.Dispose();
        }
        private void DrawCircleRect(Graphics graf, int Width_, int Height_, Color MinColor, Color MaxColor) //метод - отрисовывает бэк
        {
            //---закругленный прямоугольник---
            //слева
            Point Location11 = new Point(0, 0);
            // Draws two circles of diameter Height / 2, centered vertically, joined by a rectangle
            // from Height / 4 to Width - Height / 4. For 150x30 the circles sit at x 0 and 135
            // with y 7, and the rectangle starts at x 7 with width 135.
            Point Location12 = new Point(Width_, 0);
            Brush StatusBrush11 = new LinearGradientBrush(Location11, Location12, MinColor, MaxColor);

            Point Location1 = new Point(0, Height_ / 4);
            Size Zise1 = new System.Drawing.Size(Height_ / 2, Height_ / 2);
            Rectangle MyRectangle1 = new Rectangle(Location1, Zise1);
            graf.FillEllipse(StatusBrush11, MyRectangle1);

            //справа
            Point Location2 = new Point(Width_ - (Height_ / 2), Height_ / 4);
            Size Zise2 = new System.Drawing.Size(Height_ / 2, Height_ / 2);
            Rectangle MyRectangle2 = new Rectangle(Location2, Zise2);
            graf.FillEllipse(StatusBrush11, MyRectangle2);

            //соединим кружки
            Point Location3 = new Point(Height_ / 4, Height_ / 4);
            Size Zise3 = new System.Drawing.Size(Width_ - (Height_ / 2), Height_ / 2);
            Rectangle MyRectangle3 = new Rectangle(Location3, Zise3);
            graf.FillRectangle(StatusBrush11, MyRectangle3);
        }
        private void DrawText(Graphics graf, int Width_, int Height_, Color TextColor, string Text) //метод - рисует текст индикации
        {
            // Font size in points is a quarter of the height; for a height of 30 it is 7, drawn at
            // (Width / 2 - 7, 7).
            int font_size = Height_ / 4;
            Font fnt = new Font("Impact", font_size);
            SolidBrush textBrush = new SolidBrush(TextColor);

            PointF draw_here = new Point((Width_ / 2) - font_size, font_size);
            graf.DrawString(Text, fnt, textBrush, draw_here);
            fnt.Dispose();
            textBrush.Dispose();
        }
        private void DrawImages(Graphics graf, float minAmount, float maxAmount, float Amount, Image Image1, Image Image2)
        {
            int ControlWidth = this.Size.Width; //ширина
            int ControlHeight = this.Size.Height; //высота
            float Resize = (Amount - minAmount) / (maxAmount - minAmount);

            // When the filled width truncates to zero, Image1 is drawn alone over the whole
            // control.
            if ((int)(ControlWidth * Resize) != 0)
            {
                //---отрисовка обрезанного изображения Image2
                Point Location1 = new Point(0, 0);
                Size Size1 = new System.Drawing.Size((int)(ControlWidth * Resize), ControlHeight);
                Rectangle Sourc = new Rectangle(Location1, Size1);
                // Both images are cast to Bitmap and scaled to the control size before cropping; a
                // failed cast throws and is swallowed by the caller's catch.
                Bitmap Img2 = (Bitmap)Image2;
                using (Bitmap bmp_source1 = new Bitmap(Img2, this.Size))
                using (Bitmap CrouppedImg = bmp_source1.Clone(Sourc, bmp_source1.PixelFormat))
                    graf.DrawImage(CrouppedImg, 0, 0, Size1.Width, Size1.Height);
                //---

                //---отрисовка обрезанного изображения Image1
                Size Size2 = new System.Drawing.Size(ControlWidth - Size1.Width, ControlHeight);
                // Image1 fills the rest, starting where Image2 ends: for width 150 and a fraction
                // of 0.4, Image2 covers 0..60 and Image1 covers 60..150.
                Point Location2 = new Point(Size1.Width, 0);
                Rectangle Sourc2 = new Rectangle(Location2, Size2);
                Bitmap Img1 = (Bitmap)Image1;
                using (Bitmap bmp_source2 = new Bitmap(Img1, this.Size))
                using (Bitmap CrouppedImg2 = bmp_source2.Clone(Sourc2, bmp_source2.PixelFormat))
                    graf.DrawImage(CrouppedImg2, Location2.X, 0, Size2.Width, Size2.Height);
                //---
            }
            else { graf.DrawImage(Image1, 0, 0, this.Size.Width, this.Size.Height); }
        }
    }
}
