using System;
using ObdeRix;
using ObdeRix.Base;

namespace TALVINOR.Controls
{
    /// <summary>
    /// Panel de la sección de firme bituminoso de un tramo. Las capas de firme se pueden duplicar
    /// y eliminar (queda al menos una); la última capa es el cimiento del firme, que fija la
    /// categoría de explanada, y no se cambia desde aquí.
    /// </summary>
    public class UCAsphaltSection : UCSection
    {
        public UCAsphaltSection()
        {
            this.ImageError = TALVINOR.Properties.Resources.SeccionFirme_g_x;
            this.ImageOK = TALVINOR.Properties.Resources.SeccionFirme_g;
            this.multilayerSection.TopText = "Superficie del Firme";
            this.Name = "UCAsphaltSection";
        }

        public override string CustomTitle
        {
            get { return "Datos de la Sección de Firme"; }
        }

        public override void InitializeData(ProjectElementBase icafirelement)
        {
            if (icafirelement != null)
            {
                m_subsectionRef = ((AsphaltPavement)icafirelement).Section;
                base.InitializeData(icafirelement);
            }
        }

        protected override void UpdateButtons()
        {
            int count = m_subsectionRef.Layers.Count;
            for (int i = 0; i < count; i++)
            {
                UCLayer uclayer = panelContent.Controls[c_iFirstUCLayerControlIndex + i] as UCLayer;
                bool bFoundation = (i == count - 1);
                uclayer.UpdateControls(!bFoundation && count < c_iMaxLayers,
                    !bFoundation && count > 2,
                    bFoundation,
                    false,
                    !bFoundation,
                    1);
            }
        }
    }
}
