/*
 * Draws a two-state switch control bound to a boolean tag, reading all its settings from the
 * parameter lists it fills in its constructor. On every paint, OnPaint sets OnState from the tag
 * value and flips it when the Inverse parameter is "true". It then either draws one of two
 * user-loaded images or builds a pill-shaped track, a round knob and a caption through
 * DrawCircleRect, DrawState and DrawText. A small corner button, shown while the object is
 * selected, gets a context menu on its first mouse press. Its items open a file dialog, store the
 * chosen bitmap in the On-Image or Off-Image slot and repaint.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DashSett
{
    class Switch : DashObj
    {
        /// <summary>
        /// Small settings button that OnPaint places in the bottom-right corner; it carries the
        /// image context menu.
        /// </summary>
        System.Windows.Forms.Button SettButton = new System.Windows.Forms.Button();
        /// <summary>
        /// Last known tag state; OnPaint changes it only when Value is exactly "1" or "0", so any
        /// other value leaves the previous state shown.
        /// </summary>
        public bool OnState = false;

        /// <summary>
        /// Kept as fields so ContextMenuStrip_ItemClicked can tell the clicked item apart by
        /// reference.
        /// </summary>
        ToolStripMenuItem OnImageMenuItem = new ToolStripMenuItem("Add On Image");
        ToolStripMenuItem OffImageMenuItem = new ToolStripMenuItem("Add Off Image");

        public Switch()
        {
            TypeObject = TypeObjectEn.Switch;

            TagTypes.Add(TypeTagEn.Bool);

            this.DoubleBuffered = true;

            TagUses = true;

            // The name, value and type lists below are parallel: index n of each describes the
            // same parameter. OnPaint and the image loaders read them by fixed index (0 Inverse, 1
            // On-Text, 2 Off-Text, 3 Use Image, 4 On-Image, 5 Off-Image), so reordering the Add
            // calls changes what each slot means.
            NumOfExtraParamtrs = 6;

            ExtraParametrName.Add("Inverse");
            ExtraParametrName.Add("On-Text");
            ExtraParametrName.Add("Off-Text");
            ExtraParametrName.Add("Use Image");
            ExtraParametrName.Add("On-Image");
            ExtraParametrName.Add("Off-Image");

            ExtraParametrValue.Add("false");
            ExtraParametrValue.Add("ON");
            ExtraParametrValue.Add("OFF");
            ExtraParametrValue.Add("false");
            // Image slots start null; in this class they are filled by AddOnImage and AddOffImage.
            ExtraParametrValue.Add(null);
            ExtraParametrValue.Add(null);



            TypeExtraParametr.Add(TypeParametrEn.Bool);
            TypeExtraParametr.Add(TypeParametrEn.String);
            TypeExtraParametr.Add(TypeParametrEn.String);
            TypeExtraParametr.Add(TypeParametrEn.Bool);
            TypeExtraParametr.Add(TypeParametrEn.Image);
            TypeExtraParametr.Add(TypeParametrEn.Image);

            
            // Color indices read in OnPaint: 0 background, 1 on track, 2 off track, 3 knob, 4
            // text.
            NumOfColorParamtrs = 5;
            ColorParametrName.Add("Back color");
            ColorParametrName.Add("OnState color");
            ColorParametrName.Add("OffState color");
            ColorParametrName.Add("Button color");
            ColorParametrName.Add("Text color");

            ColorParametrValue.Add(Color.Black);
            ColorParametrValue.Add(Color.Green);
            ColorParametrValue.Add(Color.Black);
            ColorParametrValue.Add(Color.White);
            ColorParametrValue.Add(Color.White);

            // Index 2 is the entry Text and TrandChart divide Size.Width by to get their scale;
            // here it and index 3 get 140 and 50.
            ParametrValue[2] = 140;
            ParametrValue[3] = 50;

            Controls.Add(SettButton);
            // The handler only builds the context menu, on the first press; see
            // SettButton_MouseDown.
            SettButton.MouseDown += new MouseEventHandler(SettButton_MouseDown);
        }


        public Switch(Color DefaultBackColor)
            : this()
        {
            // Runs after the parameterless constructor, so only the background color differs from
            // the defaults.
            ColorParametrValue[0] = DefaultBackColor;
        }

        private void SettButton_MouseDown(object sender, MouseEventArgs e)
        {
            // Builds the menu once: after the first press the strip is set and this returns early,
            // which also keeps ItemClicked from being subscribed more than once.
            if (SettButton.ContextMenuStrip != null) return;
            ContextMenuStrip cm = new ContextMenuStrip();
            cm.Items.AddRange(new ToolStripMenuItem[] { OnImageMenuItem, OffImageMenuItem });

            SettButton.ContextMenuStrip = cm;
            SettButton.ContextMenuStrip.ItemClicked += new ToolStripItemClickedEventHandler(ContextMenuStrip_ItemClicked);
        }

        void ContextMenuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Compares the clicked item with the stored menu items by reference; each item maps to
            // one loader.
            if (e.ClickedItem == OnImageMenuItem)
            {
                AddOnImage();
            }

            if (e.ClickedItem == OffImageMenuItem)
            {
                AddOffImage();
            }
        }

        private void AddOnImage()
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Image Files(*.BMP;*.JPG;*.GIF;*.PNG)|*.BMP;*.JPG;*.GIF;*.PNG|All files (*.*)|*.*";
            ofd.Title = "Load image an PNG File";

            // The dialog result is not checked; a cancelled dialog leaves FileName empty, so the
            // block below is skipped and the stored image stays.
            ofd.ShowDialog();
            if (ofd.FileName != "")
            {
                Bitmap Img;
                // A file that Bitmap cannot open shows a message and returns, keeping the previous
                // On-Image.
                try { Img = new Bitmap(ofd.FileName); }
                catch { MessageBox.Show("Enter value is not corrected!"); return; }

                // Slot 4 is the On-Image that OnPaint draws when FillState is true and Use Image
                // is "true"; Invalidate makes the new bitmap appear at once.
                ExtraParametrValue[4] = Img;

                Invalidate();
            }
        }


        private void AddOffImage()
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Image Files(*.BMP;*.JPG;*.GIF;*.PNG)|*.BMP;*.JPG;*.GIF;*.PNG|All files (*.*)|*.*";
            ofd.Title = "Load image an PNG File";

            ofd.ShowDialog();
            if (ofd.FileName != "")
            {
                Bitmap Img;
                try { Img = new Bitmap(ofd.FileName); }
                catch { MessageBox.Show("Enter value is not corrected!"); return; }

                // Slot 5 is the Off-Image, drawn when FillState is false; cancel and load failure
                // behave as in AddOnImage.
                ExtraParametrValue[5] = Img;

                

                Invalidate();
            }
        }




        #region Paint event
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Graphics graf = e.Graphics;

            graf.SmoothingMode = SmoothingMode.AntiAlias;

            graf.Clear(ColorParametrValue[0]);

            // The optional background image from the base parameters is drawn first, stretched to
            // the control, so everything below paints over it.
            if (ParametrValue[6].ToString() == "true")
            {
                graf.DrawImage((Image)ParametrValue[7], 0, 0, Size.Width, Size.Height);
            }

            if (Value == "1")
            {
                OnState = true;
            }
            if (Value == "0")
            {
                OnState = false;
            }

            Color OnStateColor = ColorParametrValue[1];
            Color OffStateColor = ColorParametrValue[2];
            Color ButtonColor = ColorParametrValue[3];
            Color TextColor = ColorParametrValue[4];

            // FillState is the state actually drawn; with Inverse "true" a tag value of "1" draws
            // the off look.
            bool FillState;

            //если инверсия, то вычисляем инверсный  State
            if (ExtraParametrValue[0].ToString() == "true") FillState = !OnState; else FillState = OnState;


            // Use Image mode replaces the track, knob and caption entirely with the stretched
            // image for the drawn state.
            if (ExtraParametrValue[3].ToString() == "true")
            {
                Image Img;

                // If the chosen slot is still null, DrawImage throws and the empty catch leaves
                // just the background for that state.
                try
                {
                    if (FillState)
                    {
                        Img = (Image)ExtraParametrValue[4];

                        graf.DrawImage(Img, 0, 0, Size.Width, Size.Height);
                    }
                    else
                    {
                        Img = (Image)ExtraParametrValue[5];

                        graf.DrawImage(Img, 0, 0, Size.Width, Size.Height);
                    }
                }
                catch { }
            }
            else
            {
                if (FillState) DrawCircleRect(graf, Size.Width, Size.Height, OnStateColor);
                else DrawCircleRect(graf, Size.Width, Size.Height, OffStateColor);

                // Draw order matters: the track first, then the knob and caption on top of it.
                DrawState(graf, Size.Width, Size.Height, ButtonColor, FillState);

                DrawText(graf, Size.Width, Size.Height, TextColor, ExtraParametrValue[1].ToString(), ExtraParametrValue[2].ToString(), FillState);
            }

            // The selection border and settings button are handled in both drawing modes.
            UpdateSelectedBorder(this, graf);

            if (ObjectSelected) SettButton.Visible = true;
            else SettButton.Visible = false;

            // The button is repositioned on every paint so it stays 15 pixels inside the
            // bottom-right corner after a resize.
            SettButton.Size = new Size(15, 15);
            SettButton.Location = new Point(Size.Width - 15, Size.Height - 15);
        }
        #endregion

        /// <summary>
        /// Fills a pill shape: two height-sized circles at the ends joined by a rectangle between
        /// their centers. For 140 by 50 the circles sit at x 0 and x 90, each 50 wide, and the
        /// rectangle starts at x 25 and is 90 wide, ending at x 115, so the shape spans 0 to 140
        /// with round ends.
        /// </summary>
        private void DrawCircleRect(Graphics graf, int Width_, int Height_, Color RectColor)
        {
            SolidBrush Brush = new SolidBrush(RectColor);

            //Левая окружность
            Point Pnt1 = new Point(0, 0);
            Size Sz1 = new Size(Height_, Height_);
            Rectangle R1 = new Rectangle(Pnt1, Sz1);
            graf.FillEllipse(Brush, R1);
            //Правая окржность
            Point Pnt2 = new Point(Width_ - Height_, 0);
            Size Sz2 = new Size(Height_, Height_);
            Rectangle R2 = new Rectangle(Pnt2, Sz2);
            graf.FillEllipse(Brush, R2);

            //Центральный прямоугольник
            Point Pnt3 = new Point(Height_ / 2, 0);
            Size Sz3 = new Size(Width_ - Height_, Height_);
            Rectangle R3 = new Rectangle(Pnt3, Sz3);
            graf.FillRectangle(Brush, R3);
            Brush.Dispose();

        }

        /// <summary>
        /// Draws the round knob 80 percent of the height across, inset by 10 percent: for height 50
        /// it is 40 wide with a 5 pixel inset, at (95, 5) on a 140-wide control when State is true
        /// and at (5, 5) otherwise.
        /// </summary>
        private void DrawState(Graphics graf, int Width_, int Height_, Color ButtonColor, bool State)
        {
            SolidBrush Brush = new SolidBrush(ButtonColor);

            int ButtonWidth = (int)(Height_ * 0.8);
            int ButtonShift = (int)(Height_ * 0.1);

            Point Pnt;
            Size Sz;
            Rectangle R;

            if (State)
            {
                Pnt = new Point(Width_ - ButtonWidth - ButtonShift, Height_ - ButtonWidth - ButtonShift);
                Sz = new Size(ButtonWidth, ButtonWidth);
                R = new Rectangle(Pnt, Sz);

                graf.FillEllipse(Brush, R);
            }
            else
            {
                Pnt = new Point(ButtonShift, ButtonShift);
                Sz = new Size(ButtonWidth, ButtonWidth);
                R = new Rectangle(Pnt, Sz);

                graf.FillEllipse(Brush, R);
            }
            Brush.Dispose();
        }

        /// <summary>
        /// Places the caption on the side opposite the knob, with a font half the control height:
        /// for 140 by 50 the size is 25, the on text starts at (12, 6) on the left and the off text
        /// at (70, 6) in the right half.
        /// </summary>
        private void DrawText(Graphics graf, int Width_, int Height_, Color TextColor, string Text1, string Text2, bool State)
        {
            int FontSize = Height_ / 2;

            Font F = new Font("Impact", FontSize);
            SolidBrush Brush = new SolidBrush(TextColor);

            Point StringStartPoint;

            if (State)
            {
                StringStartPoint = new Point(FontSize / 2, FontSize / 4);
                graf.DrawString(Text1, F, Brush, StringStartPoint);
            }
            else
            {
                StringStartPoint = new Point(Width_ / 2, FontSize / 4);
                graf.DrawString(Text2, F, Brush, StringStartPoint);
            }
            F.Dispose();
            Brush.Dispose();
        }

    }
}
