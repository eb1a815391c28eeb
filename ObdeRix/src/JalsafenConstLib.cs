/*
 * Describes a section as an ordered list of layers, each holding a material id, a CBR value and a
 * thickness, and converts both to and from text. A layer is written as its three fields joined by
 * ';', and a section as its layers' texts joined by '#'. FromString splits that text back into
 * layers in the same order.
 */
using System;
using System.Collections.Generic;

namespace ObdeRix
{
    public struct LayerDescription
    {
        private int m_iIDMaterial;
        private double m_dblCBR;
        private double m_dblThickness;

        public LayerDescription(int idMaterial, double cbr, double thickness)
        {
            m_iIDMaterial = idMaterial;
            m_dblCBR = cbr;
            m_dblThickness = thickness;
        }

        /// <summary>
        /// Fields are read by position: fewer than three parts throws IndexOutOfRangeException, and
        /// any extra parts are ignored.
        /// </summary>
        public LayerDescription(String s)
        {
            String[] sd = s.Split(new char[] { ';' });
            m_iIDMaterial = int.Parse(sd[0]);
            m_dblCBR = double.Parse(sd[1]);
            m_dblThickness = double.Parse(sd[2]);
        }

        public int IDMaterial
        {
            get { return m_iIDMaterial; }
            set { m_iIDMaterial = value; }
        }

        public double CBR
        {
            get { return m_dblCBR; }
            set { m_dblCBR = value; }
        }

        public double Thickness
        {
            get { return m_dblThickness; }
            set { m_dblThickness = value; }
        }

        public override String ToString()
        {
            // Numbers are formatted with the current culture, as the parses are, so text reads
            // back identically only under the same culture.
            return String.Format("{0};{1};{2}", m_iIDMaterial, m_dblCBR, m_dblThickness);
        }

        public void FromString(String s)
        {
            String[] sd = s.Split(new char[] { ';' });
            m_iIDMaterial = int.Parse(sd[0]);
            m_dblCBR = double.Parse(sd[1]);
            m_dblThickness = double.Parse(sd[2]);
        }
    }

    public struct SectionDescription
    {
        /// <summary>
        /// Only the string constructor creates this list, so on a default-constructed section it is
        /// null and Add or ToString throws. Copies of the struct share one list.
        /// </summary>
        private List<LayerDescription> m_lLayerDescription;

        public SectionDescription(String s)
        {
            m_lLayerDescription = new List<LayerDescription>();
            this.FromString(s);
        }

        public List<LayerDescription> Layers
        {
            get { return m_lLayerDescription; }
        }

        public void Add(String s)
        {
            m_lLayerDescription.Add(new LayerDescription(s));
        }

        public void Add(int idMaterial, double cbr, double thickness)
        {
            m_lLayerDescription.Add(new LayerDescription(idMaterial, cbr, thickness));
        }


        public override String ToString()
        {
            String[] layers = new String[m_lLayerDescription.Count];
            int i = 0;
            foreach (LayerDescription ldLayer in this.m_lLayerDescription)
            {
                layers[i++] = ldLayer.ToString();
            }
            // Layers (3, 8.5, 0.2) and (1, 30, 0.15) give "3;8.5;0.2#1;30;0.15" when '.' is the
            // decimal separator. An empty section gives "", which FromString accepts.
            return String.Join("#", layers);
        }

        public void FromString(String s)
        {
            // Null or empty input keeps any existing layers instead of clearing them.
            if ((s == null) || (s.Length == 0))
                return;
            // An empty segment, as in "a##b" or a trailing '#', makes int.Parse throw
            // FormatException.
            String[] sd = s.Split(new char[] { '#' });
            m_lLayerDescription.Clear();
            foreach (String sd_element in sd)
            {
                m_lLayerDescription.Add(new LayerDescription(sd_element));
            }
        }
    }
}
