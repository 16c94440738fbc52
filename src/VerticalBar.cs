/*
 * Draws a vertical level gauge that fills upward from the bottom in proportion to a value between
 * Min Amount and Max Amount. OnPaint re-reads the range on every paint and takes the value from
 * the tag text, or from the middle of the range in demonstrate mode. It then draws a gradient bar
 * or a split of two pictures before the selection border.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DashSett
{
    class VerticalBar : DashObj
    {
        /// <summary>
        /// Overwritten from the extra parameters on every paint, so these initial values matter
        /// only until then.
        /// </summary>
        float minAmount = 0, maxAmount = 100; // min and max amounts 
        /// <summary>
        /// Keeps the last value that parsed from the tag text when a later parse fails.
        /// </summary>
        float Value_ = 50;
        /// <summary>
        /// Set from outside; while true, OnPaint ignores the tag text and shows the middle of the
        /// range.
        /// </summary>
        public bool DemonstrateMode = false; //режим демонстрации, когда выбраные картинки         

        public VerticalBar() : base()
        {
            TypeObject = TypeObjectEn.VerticalBar;                        
            TagTypes.Add(TypeTagEn.Float);
            TagTypes.Add(TypeTagEn.Int);                        
            DoubleBuffered = true;
            TagUses = true;

            NumOfExtraParamtrs = 5;
            // Names, values and types are parallel lists, and OnPaint reads values by position (0
            // min, 1 max, 2 use image, 3 and 4 images), so their order must stay fixed.
            ExtraParametrName.Add("Min Amount");
            ExtraParametrName.Add("Max Amount");
            ExtraParametrName.Add("Use Image");
            ExtraParametrName.Add("Image 1");
            ExtraParametrName.Add("Image 2");

            ExtraParametrValue.Add(0);
            ExtraParametrValue.Add(100);
            // Use Image is stored as text and OnPaint compares it with "true", so any other text
            // means the gradient bar.
            ExtraParametrValue.Add("false");
            ExtraParametrValue.Add(null);
            ExtraParametrValue.Add(null);

            TypeExtraParametr.Add(TypeParametrEn.Numeric);
            TypeExtraParametr.Add(TypeParametrEn.Numeric);
            TypeExtraParametr.Add(TypeParametrEn.Bool);
            TypeExtraParametr.Add(TypeParametrEn.Image);
            TypeExtraParametr.Add(TypeParametrEn.Image);

            NumOfColorParamtrs = 3;
            // Index 0 clears the background; OnPaint passes index 2 as the top gradient colour and
            // index 1 as the bottom.
            ColorParametrName.Add("Back color");
            ColorParametrName.Add("Level Min color");
            ColorParametrName.Add("Level Max color");

            ColorParametrValue.Add(Color.Gray);
            ColorParametrValue.Add(Color.Blue);
            ColorParametrValue.Add(Color.LightBlue);

            ParametrValue[2] = 40;
            ParametrValue[3] = 100;
        }

        public VerticalBar(Color DefaultBackColor)
            : this()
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

            minAmount = float.Parse(ExtraParametrValue[0].ToString());
            maxAmount = float.Parse(ExtraParametrValue[1].ToString());
            if (DemonstrateMode)
            {//если режим анимации, то отрисовываем в произвольной точке
                // Example: range 0 to 100 gives 50, and range 20 to 60 gives 40.
                Value_ = (maxAmount - minAmount) / 2 + minAmount;
            }
            else
            {
                try
                {
                    Value_ = float.Parse(Value);
                }
                catch
                {
                }
            }

            if (ExtraParametrValue[2].ToString() == "true")
            {
                // Image mode draws only when both images are set; an error while cropping is
                // caught, leaving just the background for that frame.
                if ((ExtraParametrValue[3] != null) && (ExtraParametrValue[4] != null))
                {
                    try
                    {
                        DrawImages(g, minAmount, maxAmount, Value_, (Image)ExtraParametrValue[3], (Image)ExtraParametrValue[4]);
                    }
                    catch
                    {
                    }
                }
            }
            else
            {
                DrawBar(g, minAmount, maxAmount, Value_, ColorParametrValue[2], ColorParametrValue[1]);
            }

            UpdateSelectedBorder(this, g);
        }

        /// <summary>
        /// The gradient spans the full control height from Color1 at the top to Color2 at the
        /// bottom, so the filled part shows the lower slice of it rather than the whole blend.
        /// </summary>
        void DrawBar(Graphics graf, float minAmount, float maxAmount, float Amount, Color Color1, Color Color2)
        {
            int Width_ = Size.Width;
            int Height_ = Size.Height;
            float AmountRelative = (Amount - minAmount) / (maxAmount - minAmount);
            // Example: height 100 and value 25 in 0 to 100 give a rectangle starting at y 75 with
            // height 25.
            Point Point_ = new Point(0, Height_ - (int)(Height_ * AmountRelative));
            Brush Brush1 = new LinearGradientBrush(new Point(0, 0), new Point(0, Height_), Color1, Color2);            
            System.Drawing.Size size = new Size(Width_, (int)(Height_ * AmountRelative));
            Rectangle Rect = new Rectangle(Point_, size);            
            graf.FillRectangle(Brush1, Rect);
            Brush1.Dispose();
        }

        /// <summary>
        /// Image 2 fills the lower, filled part and Image 1 the upper, empty part; each is scaled
        /// to the control, and the matching strip is cut out and drawn at the same place.
        /// </summary>
        void DrawImages(Graphics graf, float minAmount, float maxAmount, float Amount, Image Image1, Image Image2)
        {
            int Width_ = Size.Width;
            int Height_ = Size.Height;

            float AmountRelative = (Amount - minAmount) / (maxAmount - minAmount);
            // When the level fills no whole pixel only Image 1 is drawn. Values outside the range
            // give a clone rectangle outside the bitmap, and the caller's catch drops that frame.
            if ((int)(Height_ * AmountRelative) != 0)
            {
                // Example: height 100 and a relative amount of 0.3 take rows 70 to 99 from Image 2
                // and rows 0 to 69 from Image 1.
                Point point1 = new Point(0, Height_ - (int)(Height_ * AmountRelative));
                Size size1 = new Size(Width_, (int)(Height_ * AmountRelative));
                Rectangle rec1 = new Rectangle(point1, size1);

                //захват обрезанных кусков картинок
                Bitmap img1 = Image2 as Bitmap;

                // The using blocks dispose the scaled copy and the cut-out strip once it is drawn.
                using (Bitmap Img1 = new Bitmap(img1, Size))
                using (Bitmap cropped1 = Img1.Clone(rec1, Img1.PixelFormat))
                {
                    //рисуем захваченные куски картинок
                    graf.DrawImage(cropped1, point1.X, point1.Y, size1.Width, size1.Height);
                }

                Size size2 = new Size(Width_, Height_ - size1.Height);
                Point point2 = new Point(0, 0);
                Rectangle rec2 = new Rectangle(point2, size2);
                //захват обрезанных кусков картинок
                Bitmap img2 = Image1 as Bitmap;

                using (Bitmap Img2 = new Bitmap(img2, Size))
                using (Bitmap cropped2 = Img2.Clone(rec2, Img2.PixelFormat))
                {
                    //рисуем захваченные куски картинок                                
                    graf.DrawImage(cropped2, point2.X, point2.Y, size2.Width, size2.Height);
                }
            }
            else
            {
                graf.DrawImage(Image1, 0, 0, Size.Width, Size.Height);
            }
        }
    }
}
