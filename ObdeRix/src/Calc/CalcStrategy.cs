using System;
using System.Collections.Generic;

using DaldeVex;
using ObdeRix.Base;

namespace ObdeRix.Calc
{
    /// <summary>
    /// Cálculo de una sección con el modelo elástico multicapa: genera los modelos a partir de
    /// las capas de diseño de la sección, los calcula y hace el postproceso.
    /// </summary>
    [Serializable]
    public abstract class CalcStrategy
    {
        protected Section m_section;
        protected Bousquinet[] m_aBousquinetModels;
        /// <summary>
        /// Alguna capa apoya con contacto semirrugoso: su material no es rugoso en contacto con la
        /// capa de encima. Se calcula entonces con contacto adherente y deslizante y se promedia.
        /// </summary>
        protected bool m_bHasSemiroughtContact;

        protected CalcStrategy(Section section)
        {
            m_section = section;
            bool bFirst = true;
            foreach (Layer layer in section.DesignLayers)
            {
                if (!layer.Material.HasThickness)
                    continue;
                if (!bFirst && layer.Material.SurfaceType != SurfaceType.Rough)
                    m_bHasSemiroughtContact = true;
                bFirst = false;
            }
        }

        /// <summary>
        /// Modelo del que leen los materiales sus deformaciones y tensiones.
        /// </summary>
        public abstract Bousquinet ElasticModel { get; }

        public Bousquinet[] ElasticModels
        {
            get { return m_aBousquinetModels; }
        }

        public void Calculate()
        {
            GenerateCalcModel();
            CalculateModels();
            PostCalc();
        }

        protected abstract void GenerateCalcModel();

        protected abstract void CalculateModels();

        protected abstract void PostCalc();

        /// <summary>
        /// Genera el modelo de cálculo de las capas de diseño de la sección y fija en cada capa su
        /// posición en el modelo. Las capas sin espesor (geotextil) no entran en el modelo. Los
        /// módulos van en kg/cm² (MPa · 10); en las mezclas bituminosas el módulo se multiplica por
        /// el factor de temperatura y el coeficiente de Poisson es el indicado. Con contacto
        /// adherente todas las capas están ligadas; si no, el contacto de cada capa con la de
        /// debajo es el que da el material de la de debajo.
        /// </summary>
        protected Bousquinet GenerateBousquinet(Section section, LoadingType loading, double wheelSpacing, double radius, double pressure, double tempFactor, double poissonBituminous, bool bonded)
        {
            List<Layer> layers = new List<Layer>(section.DesignLayers.Count);
            foreach (Layer layer in section.DesignLayers)
            {
                if (layer.Material.HasThickness)
                {
                    layer.CalcLayerPosition = layers.Count;
                    layers.Add(layer);
                }
                else
                    layer.CalcLayerPosition = -1;
            }

            CalcLayer[] calcLayers = new CalcLayer[layers.Count];
            for (int i = 0; i < layers.Count; i++)
            {
                Material material = layers[i].Material;
                CalcLayer calcLayer = new CalcLayer();
                calcLayer.Thick = layers[i].Thick;
                calcLayer.ElastModule = material.YoungModule * 10 * (material.BituminousMaterial ? tempFactor : 1);
                calcLayer.PoissonModule = material.BituminousMaterial ? poissonBituminous : material.PoissonModule;
                // The model keeps the contact at the bottom of each layer; the material gives
                // its contact with the layer above.
                calcLayer.SType = bonded || i == layers.Count - 1 ? SurfaceType.Rough : layers[i + 1].Material.SurfaceType;
                calcLayers[i] = calcLayer;
            }
            return new Bousquinet(calcLayers.Length, loading, radius, pressure, wheelSpacing, calcLayers);
        }
    }
}
