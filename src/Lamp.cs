/*
 * Draws a round indicator lamp whose colour or image follows its Value text. It works like the
 * dashboard button: the constructor sets up index-aligned parameter lists, a corner settings
 * button carries an on and off image menu, and OnState is refreshed from Value at the start of
 * each paint. In drawn mode the lamp is an ellipse that fills the control, shaded from the state
 * colour towards a light colour.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DashSett
{
    class Lamp : DashObj
    {
        /// <summary>
        /// Only "1" and "0" in Value change this; any other value keeps the last state.
        /// </summary>
        public bool OnState = false;
        private System.Windows.Forms.Button SettButton = new System.Windows.Forms.Button();
        private ToolStripMenuItem OnImageMenuItem = new ToolStripMenuItem("Add On Image");
        private ToolStripMenuItem OffImageMenuItem = new ToolStripMenuItem("Add Off Image");

        public Lamp()
        {
            this.TypeObject = TypeObjectEn.Lamp;
            this.TagTypes.Add(TypeTagEn.Bool);
            this.DoubleBuffered = true;
            this.TagUses = true;

            // Each of the three extra parameters has its name, value and type at matching indices:
            // slot 0 switches image mode, and slots 1 and 2 hold the on and off images.
            this.NumOfExtraParamtrs = 3;
            this.ExtraParametrName.Add("Use Image");
            this.ExtraParametrName.Add("On-Image");
            this.ExtraParametrName.Add("Off-Image");
            // Image mode is on only when this value's text is exactly "true".
            this.ExtraParametrValue.Add("false");
            this.ExtraParametrValue.Add(null);
            this.ExtraParametrValue.Add(null);
            this.TypeExtraParametr.Add(TypeParametrEn.Bool);
            this.TypeExtraParametr.Add(TypeParametrEn.Image);
            this.TypeExtraParametr.Add(TypeParametrEn.Image);

            // Colour slot 0 clears the control; slots 1 and 2 are the on and off bases, and slot 3
            // is the highlight passed to DrawLamp.
            this.NumOfColorParamtrs = 4;
            this.ColorParametrName.Add("Back color");
            this.ColorParametrName.Add("OnState color");
            this.ColorParametrName.Add("OffState color");
            this.ColorParametrName.Add("Light color");
            this.ColorParametrValue.Add(Color.Black);
            this.ColorParametrValue.Add(Color.Green);
            this.ColorParametrValue.Add(Color.Red);
            this.ColorParametrValue.Add(Color.White);
            base.ParametrValue[2] = 30;
            base.ParametrValue[3] = 30;

            this.Controls.Add(SettButton);
            SettButton.MouseDown += new MouseEventHandler(SettButton_MouseDown);
        }

        /// <summary>
        /// Chains to the default constructor, then overrides only the clear colour.
        /// </summary>
        public Lamp(Color DefaultBackColor) : this()
        {
            ColorParametrValue[0] = DefaultBackColor;
        }

        /// <summary>
        /// The first mouse-down attaches the menu and its ItemClicked subscription; later ones keep
        /// it.
        /// </summary>
        private void SettButton_MouseDown(object sender, MouseEventArgs e)
        {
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
            OfDial.ShowDialog();
            // Skipped when the dialog is cancelled, since FileName stays empty.
            if (OfDial.FileName != "")
            {
                Bitmap image_1;
                // A load failure shows the message box and keeps the current on image.
                try { image_1 = new Bitmap(OfDial.FileName); }
                catch { MessageBox.Show("Enter value is not corrected!"); return; }
                this.ExtraParametrValue[1] = image_1;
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
                try { image_1 = new Bitmap(OfDial.FileName); }
                catch { MessageBox.Show("Enter value is not corrected!"); return; }
                // The off image goes to slot 2, which is drawn while OnState is false.
                this.ExtraParametrValue[2] = image_1;
                this.Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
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

            // Image mode draws the background image and then the on or off image, both stretched
            // to the control.
            if (ExtraParametrValue[0].ToString() == "true")
            {
                // Everything in image mode shares this try, so a null image slot or a failed
                // background draw silently skips the rest and leaves the clear colour.
                try
                {

                    if (ParametrValue[6].ToString() == "true")
                    {
                        graf.DrawImage((Image)ParametrValue[7], 0, 0, this.Size.Width, this.Size.Height);
                    }

                    Image Image_;
                    if (OnState)
                    {
                        Image_ = (Image)ExtraParametrValue[1];
                        graf.DrawImage(Image_, 0, 0, this.Size.Width, this.Size.Height);
                    }
                    else
                    {
                        Image_ = (Image)ExtraParametrValue[2];
                        graf.DrawImage(Image_, 0, 0, this.Size.Width, this.Size.Height);
                    }
                }
                catch
                {
                }
            }
            else
            {
                // Drawn mode paints the background image first, so the lamp ellipse lands on top
                // of it.
                if (ParametrValue[6].ToString() == "true")
                {
                    graf.DrawImage((Image)ParametrValue[7], 0, 0, this.Size.Width, this.Size.Height);
                }
                this.DrawLamp(graf, this.ColorParametrValue[1], this.ColorParametrValue[2], this.ColorParametrValue[3]);
            }

            this.UpdateSelectedBorder(this, graf);


            // The settings button shows only while the lamp is selected, and it is placed at the
            // bottom-right on each paint so that it follows resizes.
            if (ObjectSelected)
            {
                SettButton.Visible = true;
            }
            else
            {
                SettButton.Visible = false;
            }

            SettButton.Size = new Size(15, 15);
            SettButton.Location = new Point(this.Size.Width - 15, this.Size.Height - 15);
        }

        /// <summary>
        /// Picks the gradient base from OnState and fills an ellipse inscribed in the whole
        /// control.
        /// </summary>
        private void DrawLamp(Graphics graf, Color OnStateColor, Color OffStateColor, Color LightColor)
        {
            int Width_ = this.Size.Width;
            int Height_ = this.Size.Height;

            Color GradientColor;

            if (this.OnState)
            {
                GradientColor = OnStateColor;
            }
            else
            {
                GradientColor = OffStateColor;
            }

            Point point1 = new Point(0, 0);
            Size size1 = new Size(Width_, Height_);
            Rectangle rectangle1 = new Rectangle(point1, size1);
            // The gradient line runs from the bottom-right corner to a point beyond the top-left,
            // so the light colour is only approached near that corner; a 30 by 30 lamp goes from
            // (30, 30) to (-15, -15).
            Brush brush1 = new System.Drawing.Drawing2D.LinearGradientBrush(new Point(Width_, Height_), new Point(-Width_ / 2, -Height_ / 2), GradientColor, LightColor);
            graf.FillEllipse(brush1, rectangle1);
            brush1.Dispose();
        }
    }
}
