using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace ObdeRix.Base
{
    /// <summary>
    /// Lista de capas de una sección, de arriba abajo. Toda capa que entra en la lista queda
    /// apuntando a ella (Layer.LayerList), que es lo que usan NextLayer e IsLast.
    /// </summary>
    [Serializable]
    public class LayerList : Collection<Layer>
    {
        public LayerList()
        {
        }

        public LayerList(int capacity)
            : base(new List<Layer>(capacity))
        {
        }

        protected override void InsertItem(int index, Layer item)
        {
            base.InsertItem(index, item);
            item.LayerList = this;
        }

        protected override void SetItem(int index, Layer item)
        {
            base.SetItem(index, item);
            item.LayerList = this;
        }

        /// <summary>
        /// Capa resistente siguiente (hacia abajo): salta las capas sin espesor, como el
        /// geotextil. Null si no hay ninguna.
        /// </summary>
        public Layer NextResistantLayer(Layer layer)
        {
            for (int i = IndexOf(layer) + 1; i > 0 && i < Count; i++)
                if (this[i].Material.HasThickness)
                    return this[i];
            return null;
        }

        /// <summary>
        /// Capa resistente anterior (hacia arriba). Null si no hay ninguna.
        /// </summary>
        public Layer PreviousResistantLayer(Layer layer)
        {
            for (int i = IndexOf(layer) - 1; i >= 0; i--)
                if (this[i].Material.HasThickness)
                    return this[i];
            return null;
        }
    }
}
