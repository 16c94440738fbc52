/*
 * Draws a vertical level bar with a draggable button on it, so the control both shows Value and
 * writes it. Dragging converts the pointer height to an amount, stores it in Value and
 * invalidates. OnPaint parses Value back and places the button with the inverse formula, so the
 * button's top follows the pointer. The bar is a bottom-up gradient or two spliced images, chosen
 * by extra-parameter entries read by index.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace DashSett
{
    class VerticalSlider : DashObj
    {
        /// <summary>
        /// True while a drag is moving the button; cleared on mouse release.
        /// </summary>
        public bool OnChange = false;
        /// <summary>
        /// Child button used as the drag handle. OnPaint resets its colour, size and position on
        /// every paint.
        /// </summary>
        System.Windows.Forms.Button Slider = new System.Windows.Forms.Button();

        public VerticalSlider()
        {
            TypeObject = TypeObjectEn.VerticalSlider;
            TagTypes.Add(TypeTagEn.Float);
            TagTypes.Add(TypeTagEn.Int);

            DoubleBuffered = true;
            TagUses = true;

            // Extra-parameter indices: 0 and 1 the amounts, 2 the show-value switch, 3 the image
            // switch (switches stored as text), 4 and 5 the images for the unfilled upper part and
            // the filled lower part.
            NumOfExtraParamtrs = 6;
            ExtraParametrName.Add("Min Amount"); ExtraParametrName.Add("Max Amount");
            ExtraParametrName.Add("Show value");
            ExtraParametrName.Add("Use Image");
            ExtraParametrName.Add("Image 1");
            ExtraParametrName.Add("Image 2");
            ExtraParametrValue.Add(0); ExtraParametrValue.Add(100);
            ExtraParametrValue.Add("true");
            ExtraParametrValue.Add("false");
            ExtraParametrValue.Add(null);
            ExtraParametrValue.Add(null);
            TypeExtraParametr.Add(TypeParametrEn.Numeric); TypeExtraParametr.Add(TypeParametrEn.Numeric);
            TypeExtraParametr.Add(TypeParametrEn.Bool); TypeExtraParametr.Add(TypeParametrEn.Bool);
            TypeExtraParametr.Add(TypeParametrEn.Image);
            TypeExtraParametr.Add(TypeParametrEn.Image);


            // Colour 0 is the background, 1 and 2 the top and bottom of the bar gradient, 3 the
            // button and 4 the value text.
            NumOfColorParamtrs = 5;
            ColorParametrName.Add("Back color");
            ColorParametrName.Add("Min color");
            ColorParametrName.Add("Max color");
            ColorParametrName.Add("Slider color");
            ColorParametrName.Add("Text color");
            ColorParametrValue.Add(Color.Gray);
            ColorParametrValue.Add(Color.LightBlue);
            ColorParametrValue.Add(Color.Blue);
            ColorParametrValue.Add(Color.White);
            ColorParametrValue.Add(Color.White);

            ParametrValue[2] = 30; ParametrValue[3] = 150;

            Slider.FlatStyle = FlatStyle.Flat;
            Slider.Cursor = Cursors.NoMoveVert;
            Slider.BackColor = ColorParametrValue[3];
            // Sized from the control's size at construction; OnPaint replaces this with Width by
            // Height/16.
            Slider.Size = new Size(this.Size.Width, this.Size.Width / 4);
            Slider.Location = new Point(0, this.Size.Height / 2- this.Size.Width / 8);
            Controls.Add(Slider);
            Slider.MouseDown += new MouseEventHandler(this.Slider_MouseDown);
        }
        public VerticalSlider(Color DefaultBackColor) : this()
        {
            ColorParametrValue[0] = DefaultBackColor;
        }

        /// <summary>
        /// Move and release handlers are attached only while the button is pressed and are removed
        /// on release, so pointer motion without a press changes nothing. Removing with a new
        /// delegate works because delegates for the same method and instance compare equal.
        /// </summary>
        private void Slider_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Slider.MouseMove += new MouseEventHandler(this.Slider_MouseMove);
            Slider.MouseUp += new MouseEventHandler(this.Slider_MouseUp);
        }
        private void Slider_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // The handler's e is relative to the button, which moves, so the screen pointer is
            // converted to this control's coordinates instead.
            Point local = this.PointToClient(Control.MousePosition);
            int Y = local.Y;
            // Y is clamped to 0..Height - Height/16 so the whole button stays inside; for Height
            // 150 that is 0..141.
            int SliderWidth = this.Size.Height / 16;
            if (local.Y < 0) Y = 0;
            if (local.Y > this.Size.Height - SliderWidth) Y = this.Size.Height - SliderWidth;

            // Measures the position in thousandths of the range with the top at 1000. Y 47 of 141
            // gives 1000 - 333.3 = 666.7, which on 0..100 becomes 66.67 after rounding to two
            // places.
            float AmountRelative = 1000 - (float)Y / (float)(this.Size.Height - SliderWidth) * 1000.0F; // от 0 до 1000
            float minAmount = float.Parse(ExtraParametrValue[0].ToString());
            float maxAmount = float.Parse(ExtraParametrValue[1].ToString());
            float Amount = minAmount + AmountRelative/1000.0F * (maxAmount - minAmount);
            Value = Math.Round(Amount, 2).ToString();
            OnChange = true;
            // Repaint so OnPaint moves the button and redraws the bar from the new Value.
            this.Invalidate();
        }
        private void Slider_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Slider.MouseMove -= new MouseEventHandler(this.Slider_MouseMove);
            OnChange = false;
            Slider.MouseUp -= new MouseEventHandler(this.Slider_MouseUp);
        }
        /// <summary>
        /// Fills upward from the bottom edge, so relative 0.5 in a 150-pixel control fills rows
        /// 75..149. The gradient spans the full height, Color1 at the top and Color2 at the bottom,
        /// so colours stay fixed in place.
        /// </summary>
        private void DrawBar(Graphics graf, float minAmount, float maxAmount, float Amount,
                                            Color Color1, Color Color2)
        {
            int width = this.Size.Width;
            int height = this.Size.Height;

            float AmountRelative = (Amount - minAmount) / (maxAmount - minAmount);

            Point UpLeftPoint = new Point(0, height - (int)(height * AmountRelative));
            Brush brush = new LinearGradientBrush(new Point(0, 0), new Point(0, height), Color1, Color2);
            Size ParratSize = new Size(width, (int)(height * AmountRelative));
            Rectangle r = new Rectangle(UpLeftPoint, ParratSize);
            graf.FillRectangle(brush, r);
            brush.Dispose();
        }
        /// <summary>
        /// Writes Text at the left edge just above the vertical middle in a font of Height/12
        /// points; for Height 150, that is size 12 at y 63.
        /// </summary>
        private void DrawText(Graphics graf, int Width_, int Height_, Color TextColor, string Text)
        {
            int TextHeight = Height_ / 12;
            Font TextFont = new Font("Impact", TextHeight);
            SolidBrush FontBrush = new SolidBrush(TextColor);
            Point TextPoint = new Point(0, Height_ / 2 - TextHeight);
            graf.DrawString(Text, TextFont, FontBrush, TextPoint);
            TextFont.Dispose();
            FontBrush.Dispose();
        }
        /// <summary>
        /// Shows the bottom fraction of Image2 for the filled part and the top remainder of Image1
        /// above it. Both images are first scaled to the control size so the cuts line up in
        /// control pixels.
        /// </summary>
        private void DrawImages(Graphics graf, float minAmount, float maxAmount, float Amount,
                                            Image Image1, Image Image2)
        {
            int width = this.Size.Width;
            int height = this.Size.Height;

            float AmountRelative = (Amount - minAmount) / (maxAmount - minAmount);
            // When the fill has no whole pixel a zero-height Clone would fail, so Image1 is drawn
            // over the whole control instead.
            if ((int)(height * AmountRelative) != 0)
            {
                Point UpLeftPoint = new Point(0, height - (int)(height * AmountRelative));
                Size ParratSize = new Size(width, (int)(height * AmountRelative));
                Rectangle r = new Rectangle(UpLeftPoint, ParratSize);
                Bitmap Bitmap2 = Image2 as Bitmap;
                using (Bitmap CutImage = new Bitmap(Bitmap2, this.Size))
                using (Bitmap CutOffImage = CutImage.Clone(r, CutImage.PixelFormat))
                    graf.DrawImage(CutOffImage, UpLeftPoint.X, UpLeftPoint.Y, ParratSize.Width, ParratSize.Height);

                Size ParratSize2 = new Size(width, height - ParratSize.Height);
                Point UpLeftPoint2 = new Point(0, 0);
                Rectangle r2 = new Rectangle(UpLeftPoint2, ParratSize2);
                Bitmap Bitmap1 = Image1 as Bitmap;
                using (Bitmap CutImage1 = new Bitmap(Bitmap1, this.Size))
                using (Bitmap CutOffImage1 = CutImage1.Clone(r2, CutImage1.PixelFormat))
                    graf.DrawImage(CutOffImage1, UpLeftPoint2.X, UpLeftPoint2.Y, ParratSize2.Width, ParratSize2.Height);
            }
            else
            {
                graf.DrawImage(Image1, 0, 0, this.Size.Width, this.Size.Height);
            }
        }
        
        protected override void OnPaint(PaintEventArgs e)
        {

            base.OnPaint(e);
            Graphics formGraphics = e.Graphics;
            formGraphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            formGraphics.Clear(ColorParametrValue[0]);

            if (ParametrValue[6].ToString() == "true")
            { 
                formGraphics.DrawImage((Image)ParametrValue[7], 0, 0, this.Size.Width, this.Size.Height);
            }

            // One try wraps all parsing. A non-numeric Value or amount skips the bar, button
            // placement and text for this paint, leaving just the background and border.
            try
            {
                int SliderWidth = this.Size.Height / 16;
                float minAmount = float.Parse(ExtraParametrValue[0].ToString());
                float maxAmount = float.Parse(ExtraParametrValue[1].ToString());
                // Value mapped to thousandths of the range, the same scale the drag handler uses.
                float Amount = (float.Parse(this.Value) - minAmount) / (maxAmount - minAmount)* 1000;

                Color Color1 = ColorParametrValue[1];
                Color Color2 = ColorParametrValue[2];
                Color SliderColor = ColorParametrValue[3];

                Color TextColor = ColorParametrValue[4];

                if (ExtraParametrValue[3].ToString() == "true")
                {
                    if (ExtraParametrValue[4] != null && ExtraParametrValue[5] != null)
                    {
                        try
                        {
                            DrawImages(formGraphics, minAmount, maxAmount, float.Parse(Value),
                                (Image) ExtraParametrValue[4],
                                (Image) ExtraParametrValue[5]);
                        }
                        catch { }
                    }
                }
                else
                {
                    DrawBar(formGraphics, minAmount, maxAmount, float.Parse(Value), Color1, Color2);
                }
                Slider.BackColor = SliderColor;
                Slider.Size = new Size(this.Size.Width, this.Size.Height / 16);

                int X2 = 0;
                // Inverse of the drag mapping. Amount 666.7 with Height 150 gives 0.3333 * 141,
                // about 47, truncated to 46, within a pixel of the pointer's Y.
                int Y2 = (int)((1000-Amount)/1000.0F * (this.Size.Height - SliderWidth));

                Slider.Location = new Point(X2, Y2);

                if (ExtraParametrValue[2].ToString() == "true")
                {
                    DrawText(formGraphics, Size.Width, Size.Height, TextColor, Value);
                }
            }
            catch{}
            
            UpdateSelectedBorder(this, formGraphics);

            // While the object is selected the button cannot be dragged and Value is reset to the
            // Min Amount text; this paint has already drawn the previous value.
            if (ObjectSelected)
            {
                Slider.Enabled = false;
                Value = ExtraParametrValue[0].ToString();
            }
            else
            {
                Slider.Enabled = true;
            }
        }
    }
}
