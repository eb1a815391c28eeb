using System;
using ObdeRix;
using ObdeRix.Base;

namespace TALVINOR.Controls
{
    /// <summary>
    /// Panel de la sección de cimiento (explanada) de un subtramo. Las capas de la zona superior
    /// se pueden duplicar y, mientras el tipo de sección conserve todas sus zonas, eliminar; la
    /// última capa (terreno natural, o núcleo en terraplenes de más de 2 m) tiene espesor
    /// indefinido.
    /// </summary>
    public class UCFoundationSection : UCSection
    {
        //Incremento del espesor de las capas de explanada (cm)
        private const decimal c_dThickIncrement = 5;

        public UCFoundationSection()
        {
            this.Name = "UCFoundationSection";
        }

        public override string CustomTitle
        {
            get { return "Datos de la Sección de Cimiento"; }
        }

        public override void InitializeData(ProjectElementBase icafirelement)
        {
            if (icafirelement != null)
            {
                m_subsectionRef = (SubstretchSection)icafirelement;
                base.InitializeData(icafirelement);
            }
        }

        protected override void UpdateButtons()
        {
            int count = m_subsectionRef.Layers.Count;
            int minLayers = MinimumLayers(m_subsectionRef.Platform);
            for (int i = 0; i < count; i++)
            {
                UCLayer uclayer = panelContent.Controls[c_iFirstUCLayerControlIndex + i] as UCLayer;
                // Zones are given from the bottom up by the platform type, so only the top (base)
                // layers can be repeated or removed without losing a zone the type needs.
                bool bBase = m_subsectionRef.Layers[i].Zone == LayerZone.Base && i < count - 1;
                uclayer.UpdateControls(bBase && count < c_iMaxLayers,
                    bBase && count > minLayers,
                    i == count - 1,
                    true,
                    true,
                    c_dThickIncrement);
            }
        }

        /// <summary>
        /// Número de capas que necesita cada tipo de sección (el mismo que UCSubstretch pone al
        /// cambiar el tipo)
        /// </summary>
        private static int MinimumLayers(PlatformType platform)
        {
            switch (platform)
            {
                case PlatformType.Disassemble:
                case PlatformType.EmbankmentMore2m:
                    return 2;
                case PlatformType.DisassembleWhithGroundEnhacement:
                case PlatformType.EmbankmentLess2m:
                    return 3;
                case PlatformType.EmbankmentLess2mWhithGroundEnhacement:
                    return 4;
                default:
                    return 1;
            }
        }
    }
}
