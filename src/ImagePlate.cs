/*
 * Draws a single image stretched over the control, on top of a clear colour and an optional
 * background image. The image lives in extra slot 0 and can be replaced from a file dialog. A
 * placeholder icon loaded at construction serves as a fallback, and StartAnimate hooks animated
 * images so that each frame change repaints.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace DashSett
{
    class ImagePlate : DashObj
    {
        /// <summary>
        /// Fallback that is drawn when slot 0 holds something that is not an Image.
        /// </summary>
        private Image ImagePreview;
        private ToolStripMenuItem ChangeImageMenuItem = new ToolStripMenuItem("Change Image");

        public ImagePlate()
        {
            this.TypeObject = TypeObjectEn.Image;
            this.DoubleBuffered = true;
            this.NumOfExtraParamtrs = 1;
            this.ExtraParametrName.Add("Image");
            this.ExtraParametrValue.Add(null);
            this.TypeExtraParametr.Add(TypeParametrEn.Image);
            
            this.NumOfColorParamtrs = 1;
            this.ColorParametrName.Add("Back color");
            this.ColorParametrValue.Add(Color.Black);

            // Both lines load the same icon from the application folder as two separate objects,
            // so replacing slot 0 leaves the fallback intact; Image.FromFile throws if the file is
            // missing, and construction then fails.
            ImagePreview = Image.FromFile(Application.StartupPath + "/Images/Icons/Image.png");
            ExtraParametrValue[0] = Image.FromFile(Application.StartupPath + "/Images/Icons/Image.png");
            base.ParametrValue[2] = 100;
            base.ParametrValue[3] = 100;
        }

        public ImagePlate(Color DefaultBackColor) : this()
        {
            ColorParametrValue[0] = DefaultBackColor;
        }


        private void SettButton_MouseDown(object sender, MouseEventArgs e)
        {
            ContextMenuStrip cms = new ContextMenuStrip();
            cms.Items.AddRange(new ToolStripMenuItem[] { ChangeImageMenuItem });
        }

        private void ContextMenuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem == ChangeImageMenuItem)
            {
                this.ChangeImage();
            }
        }

        private void ChangeImage()
        {
            OpenFileDialog OfDial = new OpenFileDialog();
            OfDial.Filter = "Image Files(*.BMP;*.JPG;*.GIF;*.PNG)|*.BMP;*.JPG;*.GIF;*.PNG|All files (*.*)|*.*";
            OfDial.Title = "Load image an PNG File";
            OfDial.ShowDialog();
            if (OfDial.FileName != "")
            {
                Bitmap image_1;
                // A file that cannot be opened as a bitmap shows the message box and leaves slot 0
                // unchanged.
                try { image_1 = new Bitmap(OfDial.FileName); }
                catch { MessageBox.Show("Enter value is not corrected!"); return; }
                ExtraParametrValue[0] = image_1;
                this.Invalidate();
            }
        }

        private void OnFrameChanged(Object o, EventArgs e)
        {
            this.Invalidate();
        }

        /// <summary>
        /// Registers only images that ImageAnimator can animate, such as multi-frame GIFs; the
        /// registration belongs to the image object that is in slot 0 at the time of the call.
        /// </summary>
        public void StartAnimate()
        {
            if (ImageAnimator.CanAnimate((Image)ExtraParametrValue[0]))
            {
                ImageAnimator.Animate((Image)ExtraParametrValue[0], this.OnFrameChanged);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics graf = e.Graphics;

            graf.Clear(this.ColorParametrValue[0]);

            if (ParametrValue[6].ToString() == "true")
            {
                graf.DrawImage((Image)ParametrValue[7], 0, 0, this.Size.Width, this.Size.Height);
            }

            Image imageToDraw = ImagePreview;
            try
            {
                // A value that is not an Image throws InvalidCastException here, and the catch
                // keeps the fallback.
                imageToDraw = (Image)ExtraParametrValue[0];
            }
            catch
            {

            }
            graf.DrawImage(imageToDraw, 0, 0, this.Size.Width, this.Size.Height);
            this.UpdateSelectedBorder(this, graf);
        }
    }
}
