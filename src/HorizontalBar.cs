/*
 * Draws a horizontal level bar whose filled width tracks the numeric value between two
 * configurable amounts. The fill is either a left-to-right colour gradient or a splice of two
 * images. OnPaint reads the amounts, colours and image switch from the inherited parameter lists
 * by the indices the constructor sets, then calls one of the two helpers.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace DashSett
{
    class HorizontalBar : DashObj
    {
        private float minAmount = 0;
        private float maxAmount = 100;
        private float Value_ = 50;
        /// <summary>
        /// When set, OnPaint ignores Value and shows the midpoint of the range, so 0..100 gives 50.
        /// </summary>
        public bool DemonstrateMode = false;

        public HorizontalBar()
        {
            TypeObject = TypeObjectEn.HorizontalBar;
            TagTypes.Add(TypeTagEn.Float);
            TagTypes.Add(TypeTagEn.Int);

            DoubleBuffered = true;
            TagUses = true;

            // Extra-parameter indices: 0 and 1 the amounts, 2 the image switch as text, 3 and 4
            // the unfilled and filled images, which stay null until chosen.
            NumOfExtraParamtrs = 5;
            ExtraParametrName.Add("Min Amount"); ExtraParametrName.Add("Max Amount");
            ExtraParametrName.Add("Use Image");
            ExtraParametrName.Add("Image 1");
            ExtraParametrName.Add("Image 2");
            ExtraParametrValue.Add(0); ExtraParametrValue.Add(100);
            ExtraParametrValue.Add("false");
            ExtraParametrValue.Add(null);
            ExtraParametrValue.Add(null);
            TypeExtraParametr.Add(TypeParametrEn.Numeric); TypeExtraParametr.Add(TypeParametrEn.Numeric);
            TypeExtraParametr.Add(TypeParametrEn.Bool); 
            TypeExtraParametr.Add(TypeParametrEn.Image);
            TypeExtraParametr.Add(TypeParametrEn.Image);

            // Colour 0 is the background, and 1 and 2 are the left and right ends of the bar
            // gradient.
            NumOfColorParamtrs = 3;
            ColorParametrName.Add("Back color");
            ColorParametrName.Add("Level Min color");
            ColorParametrName.Add("Level Max color");
            ColorParametrValue.Add(Color.Gray);
            ColorParametrValue.Add(Color.Blue);
            ColorParametrValue.Add(Color.LightBlue);

            ParametrValue[2] = 100; ParametrValue[3] = 30; 
        }
        public HorizontalBar(Color DefaultBackColor) : this()
        {
            ColorParametrValue[0] = DefaultBackColor;
        }

        protected override void OnPaint(PaintEventArgs e)
        {

            base.OnPaint(e);
            Graphics formGraphics = e.Graphics; //формируем область для "рисования"
            formGraphics.SmoothingMode = SmoothingMode.AntiAlias;
            formGraphics.Clear(ColorParametrValue[0]);

            if (ParametrValue[6].ToString() == "true")
            {
                formGraphics.DrawImage((Image)ParametrValue[7], 0, 0, this.Size.Width, this.Size.Height);
            }

            minAmount = float.Parse(ExtraParametrValue[0].ToString());
            maxAmount = float.Parse(ExtraParametrValue[1].ToString());
            if (DemonstrateMode)
            {
                Value_ = (maxAmount - minAmount) / 2 + minAmount;
            }
            else
            {
                // A non-numeric Value leaves Value_ at its previous reading (50 before the first
                // parse).
                try
                {
                    Value_ = float.Parse(this.Value);
                }
                catch { }
            }
            
            if (ExtraParametrValue[2].ToString() == "true")
            {
                // In image mode with either image missing, no level is drawn at all, only the
                // background.
                if (ExtraParametrValue[3] != null && ExtraParametrValue[4] != null)
                {
                    try
                    {
                        DrawImages(formGraphics, minAmount, maxAmount, Value_,
                            (Image)ExtraParametrValue[3],
                            (Image)ExtraParametrValue[4]);
                    }
                    catch { }
                }
            }
            else
            {
                DrawBar(formGraphics, minAmount, maxAmount, Value_,
                    ColorParametrValue[1],
                    ColorParametrValue[2]);
            }

            UpdateSelectedBorder(this, formGraphics);
        }

        /// <summary>
        /// The fill width is width * relative, truncated, so value 30 on 0..100 in a 100-pixel
        /// control fills 30 pixels. The gradient brush spans the full width, so each colour stays
        /// at a fixed position instead of stretching with the fill.
        /// </summary>
        private void DrawBar(Graphics graf, float minAmount, float maxAmount, float Amount,
                                            Color Color1, Color Color2)
        {
            int width = this.Size.Width;
            int height = this.Size.Height;

            float AmountRelative = (Amount - minAmount) / (maxAmount - minAmount);

            Point UpLeftPoint = new Point(0, 0);
            Brush brush = new LinearGradientBrush(new Point(0, 0), new Point(width,0), Color1, Color2);
            Size ParratSize = new Size((int)(width * AmountRelative), height);
            Rectangle r = new Rectangle(UpLeftPoint, ParratSize);
            graf.FillRectangle(brush, r);
            brush.Dispose();
        }
        /// <summary>
        /// Shows the left fraction of Image2 for the filled part and the matching right part of
        /// Image1 for the rest. Both images are first scaled to the control size so the cuts line
        /// up. At 0.3 in a 100-wide control, this takes x 0..29 from Image2 and x 30..99 from
        /// Image1.
        /// </summary>
        private void DrawImages(Graphics graf, float minAmount, float maxAmount, float Amount,
                                            Image Image1, Image Image2)
        {
            int width = this.Size.Width;
            int height = this.Size.Height;

            float AmountRelative = (Amount - minAmount) / (maxAmount - minAmount);
            // A fill of no whole pixel would make a zero-width Clone, so Image1 alone covers the
            // control.
            if ((int)(width * AmountRelative) != 0)
            {
                Point UpLeftPoint = new Point(0, 0); Size ParratSize = new Size((int)(width * AmountRelative), height);
                Rectangle r = new Rectangle(UpLeftPoint, ParratSize);
                // An image that is not a Bitmap yields null here, and building the scaled copy
                // from it fails. OnPaint's catch around this call then skips the level.
                Bitmap Bitmap2 = Image2 as Bitmap;
                using (Bitmap CutImage = new Bitmap(Bitmap2, this.Size))
                using (Bitmap CutOffImage = CutImage.Clone(r, CutImage.PixelFormat))
                    graf.DrawImage(CutOffImage, UpLeftPoint.X, UpLeftPoint.Y, ParratSize.Width, ParratSize.Height);

                Size ParratSize2 = new Size(width - ParratSize.Width, height); Point UpLeftPoint2 = new Point(ParratSize.Width, 0);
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


    }
}
