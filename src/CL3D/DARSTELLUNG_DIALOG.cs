using System;
using System.Windows.Forms;

using zenraTra;

namespace CL3D
{
    /// <summary>
    /// Dialog für Grafikmodus, Zellengröße, Paletten und Farben.
    /// </summary>
    [CLSCompliant(true)]
    public class DARSTELLUNG_DIALOG : Form
    {
        public BASIS_GLOBALS BGlobals;
        public CLIFE3D_GLOBALS CL3DGlobals;
        public Label Palette_Label;

        public DARSTELLUNG_DIALOG(CLIFE3D_GLOBALS CLife3DGlobals, BASIS_GLOBALS BasisGlobals)
        {
            CL3DGlobals = CLife3DGlobals;
            BGlobals = BasisGlobals;
            Palette_Label = new Label();
            Load += LoadHandler;
        }

        public void LoadHandler(Object obj, EventArgs ea)
        {
        }

        public void Grafik_Init(bool Kontrollen_Init, bool Text_Init)
        {
        }

        public void Palette_Init(bool Kontrollen_Init, bool Text_Init, bool Farben_Init)
        {
        }

        protected override void OnClosed(EventArgs ea)
        {
            CL3DGlobals.Color3DLIFE.Darstellung_Dialog = null;
        }
    }
}
