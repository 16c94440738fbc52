/*
 * A sound-alarm dashboard object with no visible content of its own. It accepts a Bool tag and
 * keeps one extra parameter, a sound file path that starts as null. ChangeSound lets the user pick
 * a .WAV file, stores its path in that parameter and repaints. Painting draws only the editor's
 * selection border.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using System.Media;

namespace DashSett
{
    class AlarmSound : DashObj
    {
        public bool OnState = false;


        public AlarmSound()
        { 
            TypeObject = TypeObjectEn.AlarmSound;

            TagTypes.Add(TypeTagEn.Bool);

            DoubleBuffered = true;  //не мигает внешность свойства

            //PARAMETRS
            TagUses = true;
            // The extra-parameter name, value and type lists grow together, so index 0 of each
            // describes the sound path.
            NumOfExtraParamtrs = 1;
            ExtraParametrName.Add("Sound file path");
            ExtraParametrValue.Add(null);
            TypeExtraParametr.Add(TypeParametrEn.String);
            NumOfColorParamtrs = 0;
            // Indexes 2 and 3 hold the reference width and height that other widgets scale
            // against; here they are 1 by 1.
            ParametrValue[2] = 1;     //x
            ParametrValue[3] = 1;


        }

        public void ChangeSound()
        {
            OpenFileDialog SoundFileDialog = new OpenFileDialog();

            SoundFileDialog.Filter = "Wave sound file *.WAV|*.WAV";
            SoundFileDialog.Title = "Load Alarm-sound an WAV File";

            SoundFileDialog.ShowDialog();

            // The ShowDialog result is ignored, so a new dialog that was cancelled keeps its empty
            // FileName and the stored path stays as it was.
            if (SoundFileDialog.FileName != "")
            {
                ExtraParametrValue[0] = SoundFileDialog.FileName;
                Invalidate();
            }
        }



        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics grfx = e.Graphics;
            

            //Если кнопка выбрана - отображаем специфичный бордер для "Редактирования"
            UpdateSelectedBorder(this, grfx);
        }
    }
}
