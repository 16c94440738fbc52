/*
 * Draws a dashboard button whose on or off look follows its Value text, either as two user-picked
 * images or as a vertical gradient with a scaled border and text. The constructor fills the base
 * class's index-aligned name, value and type lists, so the order of its Add calls fixes the slot
 * numbers that later code reads. A small corner settings button, shown only while the object is
 * selected, gets a context menu on first press, and the menu's items load a press or release image
 * and repaint.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DashSett
{
    class Button : DashObj
    {
        public bool OnState = false;
        private System.Windows.Forms.Button SettButton = new System.Windows.Forms.Button();
        private ToolStripMenuItem OnImageMenuItem = new ToolStripMenuItem("Add Press Image");
        private ToolStripMenuItem OffImageMenuItem = new ToolStripMenuItem("Add Release Image");

        public Button()
        {
            this.TypeObject = TypeObjectEn.Button;
            this.TagTypes.Add(TypeTagEn.Bool);
            this.DoubleBuffered = true;
            this.TagUses = true;

            // Each of the six extra parameters has its name, value and type at the same index in
            // the three lists below, and OnPaint reads slots 1, 2, 3 and 5 by number.
            this.NumOfExtraParamtrs = 6;
            this.ExtraParametrName.Add("Change Screen to..");
            this.ExtraParametrName.Add("Use Image");
            this.ExtraParametrName.Add("Press-Image");
            this.ExtraParametrName.Add("Release-Image");
            this.ExtraParametrName.Add("Show/Hide FaceplateID..");
            this.ExtraParametrName.Add("Border width");
            string ScreenIndexString = "";
            string FaceplateID = "";
            this.ExtraParametrValue.Add(ScreenIndexString);
            // Stored as the string "false"; OnPaint turns image mode on only for the exact
            // lowercase text "true".
            this.ExtraParametrValue.Add("false");
            this.ExtraParametrValue.Add(null);
            this.ExtraParametrValue.Add(null);
            this.ExtraParametrValue.Add(FaceplateID);
            // Border width at the reference width held in ParametrValue[2]; OnPaint scales it to
            // the current width.
            this.ExtraParametrValue.Add(5);
            this.TypeExtraParametr.Add(TypeParametrEn.Numeric);
            this.TypeExtraParametr.Add(TypeParametrEn.Bool);
            this.TypeExtraParametr.Add(TypeParametrEn.Image);
            this.TypeExtraParametr.Add(TypeParametrEn.Image);
            this.TypeExtraParametr.Add(TypeParametrEn.Numeric);
            this.TypeExtraParametr.Add(TypeParametrEn.Numeric);

            // Colour slots: 0 clears the control, 1 and 2 are the on and off gradient bases, 3 is
            // the gradient's top colour, 4 the text and 5 the border.
            this.NumOfColorParamtrs = 6;
            this.ColorParametrName.Add("Back color");
            this.ColorParametrName.Add("OnState color");
            this.ColorParametrName.Add("OffState color");
            this.ColorParametrName.Add("Light color");
            this.ColorParametrName.Add("Text color");
            this.ColorParametrName.Add("Border color");
            this.ColorParametrValue.Add(Color.Black);
            this.ColorParametrValue.Add(Color.Green);
            this.ColorParametrValue.Add(Color.Gray);
            this.ColorParametrValue.Add(Color.White);
            this.ColorParametrValue.Add(Color.Black);
            this.ColorParametrValue.Add(Color.DarkGray);
            base.ParametrValue[2] = 100;
            base.ParametrValue[3] = 40;

            this.Controls.Add(SettButton);
            SettButton.MouseDown += new MouseEventHandler(SettButton_MouseDown);
        }

        /// <summary>
        /// Chains to the default constructor, then replaces only colour slot 0.
        /// </summary>
        public Button(Color DefaultBackColor) : this()
        {
            ColorParametrValue[0] = DefaultBackColor;
        }

        private void SettButton_MouseDown(object sender, MouseEventArgs e)
        {
            // The menu is built once; returning here keeps ItemClicked from gaining another
            // subscription on each later press.
            if (SettButton.ContextMenuStrip != null) return;
            ContextMenuStrip cms = new ContextMenuStrip();
            cms.Items.AddRange(new ToolStripMenuItem[] { OnImageMenuItem, OffImageMenuItem });
            this.SettButton.ContextMenuStrip = cms;
            SettButton.ContextMenuStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.ContextMenuStrip_ItemClicked);

        }
        private void ContextMenuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem == OnImageMenuItem)
            {
                this.AddOnImage();
            }

            if (e.ClickedItem == OffImageMenuItem)
            {
                this.AddOffImage();
            }
        }

        private void AddOnImage()
        {
            OpenFileDialog OfDial = new OpenFileDialog();
            OfDial.Filter = "Image Files(*.BMP;*.JPG;*.GIF;*.PNG)|*.BMP;*.JPG;*.GIF;*.PNG|All files (*.*)|*.*";
            OfDial.Title = "Load image an PNG File";
            // A cancelled dialog leaves FileName empty, so nothing changes.
            OfDial.ShowDialog();
            if (OfDial.FileName != "")
            {
                Bitmap image_1;
                // An unreadable file shows the message box and keeps the earlier press image.
                try { image_1 = new Bitmap(OfDial.FileName); }
                catch { MessageBox.Show("Enter value is not corrected!"); return; }
                this.ExtraParametrValue[2] = image_1;
                this.Invalidate();
            }
        }

        private void AddOffImage()
        {
            OpenFileDialog OfDial = new OpenFileDialog();
            OfDial.Filter = "Image Files(*.BMP;*.JPG;*.GIF;*.PNG)|*.BMP;*.JPG;*.GIF;*.PNG|All files (*.*)|*.*";
            OfDial.Title = "Load image an PNG File";
            OfDial.ShowDialog();
            if (OfDial.FileName != "")
            {
                Bitmap image_1;
                // Same flow as AddOnImage, but a loaded image goes to slot 3, the one drawn while
                // OnState is false.
                try { image_1 = new Bitmap(OfDial.FileName); }
                catch { MessageBox.Show("Enter value is not corrected!"); return; }
                this.ExtraParametrValue[3] = image_1;
                this.Invalidate();
            }
        }


        protected override void OnPaint(PaintEventArgs e)
        {
            // Only "1" and "0" change the state; any other Value keeps the previous look.
            if (Value == "1")
            {
                OnState = true;
            }

            if (Value == "0")
            {
                OnState = false;
            }

            base.OnPaint(e);
            Graphics graf = e.Graphics;

            graf.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            graf.Clear(this.ColorParametrValue[0]);

            // When base slot 6 reads "true", the image in slot 7 is stretched over the whole
            // control beneath the button face.
            if (ParametrValue[6].ToString() == "true")
            {
                graf.DrawImage((Image)ParametrValue[7], 0, 0, this.Size.Width, this.Size.Height);
            }

            if (ExtraParametrValue[1].ToString() == "true")
            {
                // A slot still holding null makes DrawImage throw, and the empty catch then leaves
                // only the fill and any background image.
                try
                {

                    Image Image_;
                    if (OnState)
                    {
                        Image_ = (Image)ExtraParametrValue[2];
                        graf.DrawImage(Image_, 0, 0, this.Size.Width, this.Size.Height);
                    }
                    else
                    {
                        Image_ = (Image)ExtraParametrValue[3];
                        graf.DrawImage(Image_, 0, 0, this.Size.Width, this.Size.Height);
                    }
                }
                catch
                {
                }
            }
            else
            {

                //Draw Gradient Background
                Color OnStateColor;
                if (OnState)
                {
                    OnStateColor = ColorParametrValue[1];
                }
                else
                {
                    OnStateColor = ColorParametrValue[2];
                }

                Color LightColor = this.ColorParametrValue[3];
                Color TextColor = this.ColorParametrValue[4];
                Color BorderColor = this.ColorParametrValue[5];

                // The gradient runs from the state colour at the bottom edge to the light colour
                // at the top.
                Brush RectBrush = new System.Drawing.Drawing2D.LinearGradientBrush(new Point(0, this.Size.Height), new Point(0, 0), OnStateColor, LightColor);
                DrawButton(graf, RectBrush, this.Size.Width, this.Size.Height);
                RectBrush.Dispose();

                int BaseWidth = int.Parse(ParametrValue[2].ToString());
                int CurrentWidth = this.Size.Width;
                // With a reference width of 100 and a current width of 200, Cof is 2, so the
                // default border of 5 is drawn 10 pixels wide.
                float Cof = (float)CurrentWidth / (float)BaseWidth;

                // A border value that is not an integer string draws the thinnest border.
                int BorderWidth = 0;
                try { BorderWidth = int.Parse(ExtraParametrValue[5].ToString()); } catch { }

                DrawBorder(graf, this.Size.Width, this.Size.Height, (int)(BorderWidth * Cof), BorderColor);

                string Text_ = ParametrValue[4].ToString();
                // The text starts at the scaled border width, so it begins past the left border.
                DrawText(graf, (int)(BorderWidth * Cof), Text_, TextColor);
            }

            
            this.UpdateSelectedBorder(this, graf);

            if (ObjectSelected)
            {
                SettButton.Visible = true;
            }
            else
            {
                SettButton.Visible = false;
            }

            // Resized and moved on each paint, so the 15 by 15 button stays in the bottom-right
            // corner after a resize.
            SettButton.Size = new Size(15, 15);
            SettButton.Location = new Point(this.Size.Width - 15, this.Size.Height - 15);
        }

        private void DrawButton(Graphics graf, Brush RectBrush, int Width_, int Height_)
        {
            Point point1 = new Point(0, 0);
            Size size1 = new Size(Width_, Height_);
            Rectangle rectangle1 = new Rectangle(point1, size1);
            graf.FillRectangle(RectBrush, rectangle1);
        }

        /// <summary>
        /// A pen strokes centred on its path, so the rectangle is inset by half the width and
        /// shrunk by the whole width; a 10-pixel border on a 200 by 80 control is drawn at (5, 5)
        /// with size 190 by 70.
        /// </summary>
        private void DrawBorder(Graphics graf, int Width_, int Height_, int BorderWidth, Color BorderColor)
        {
            SolidBrush SB = new SolidBrush(BorderColor);
            Pen penW = new Pen(SB, BorderWidth);
            graf.DrawRectangle(penW, (BorderWidth / 2), (BorderWidth / 2), (Width_ - BorderWidth), (Height_ - BorderWidth));
            penW.Dispose();
            SB.Dispose();
        }


        /// <summary>
        /// Font size is a third of the height in points, by integer division, and the text starts a
        /// quarter of the way down; a 40-pixel-high button gets size 13 at y = 10.
        /// </summary>
        private void DrawText(Graphics graf, int ShiftX, string Text_, Color TextColor)
        {
            Font f = new Font("Impact", (this.Size.Height / 3));
            Point point1 = new Point(ShiftX, this.Size.Height / 4);
            SolidBrush SB = new SolidBrush(TextColor);
            graf.DrawString(Text_, f, SB, point1);
            f.Dispose();
            SB.Dispose();
        }
    }
}
