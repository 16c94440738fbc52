using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DashSett
{
    /// <summary>
    /// Reusable panel that holds its own list of widgets and shows disabled copies of them.
    /// </summary>
    class FaceplateObj : DashObj
    {
        public List<DashObj> DashObjList = new List<DashObj>();
        public int DashObjIndex = 0;
        public int FaceplateVersion = 0;
        bool ClonesJustAdded = false;


        public FaceplateObj()
        {
            this.TypeObject = TypeObjectEn.Faceplate;
            this.DoubleBuffered = true;
            this.NumOfExtraParamtrs = 1;
            this.ExtraParametrName.Add("Visible");
            this.ExtraParametrValue.Add("true");
            this.TypeExtraParametr.Add(TypeParametrEn.Bool);
            this.NumOfColorParamtrs = 0;
            this.TagUses = false;

            base.ParametrValue[2] = 200;
            base.ParametrValue[3] = 200;

        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics graf = e.Graphics;

            // The children are rebuilt from clones on every paint except the one that replacing
            // them itself causes; rebuilding on that one too would repaint without end. The
            // originals in DashObjList are never placed in the control; the old copies are
            // disposed.
            if (!ClonesJustAdded)
            {
                while (this.Controls.Count > 0) this.Controls[0].Dispose();
                foreach (DashObj o in DashObjList)
                {
                    DashObj obj = o.DashObjClone();
                    this.Controls.Add(obj);
                    // The copies are disabled and unselected, so they only display and cannot be
                    // edited inside the panel.
                    obj.Enabled = false;
                    obj.ObjectSelected = false;
                }
            }
            ClonesJustAdded = !ClonesJustAdded && this.Controls.Count > 0;

            this.UpdateSelectedBorder(this, graf);
        }

        /// <summary>
        /// Copies references into the existing list object, so holders of DashObjList keep a valid
        /// reference. Passing DashObjList itself would clear it and leave it empty.
        /// </summary>
        public void UpdateDashObjList(List<DashObj> newDashObjList)
        {
            DashObjList.Clear();
            foreach (DashObj o in newDashObjList)
            {
                DashObjList.Add(o);
            }
        }

    }
}
