/*
 * Collects validation notifications without duplicates. Notification carries a type, the element
 * and layer it concerns, a text, a report flag and a help key. Its Equals treats two notifications
 * as the same when all of these match, ignoring ErrorID. ErrorList.AddError relies on that to drop
 * repeats, and it numbers each kept notification with its position in the list. ClearElements
 * removes notifications by element and then renumbers, so ErrorID keeps matching the list index,
 * and both GetList overloads read that same underlying list.
 */
using System;
using System.Collections.Generic;

namespace ObdeRix.Base
{
    /// <summary>
    /// Clase de error
    /// </summary>
    [Serializable()]
    public class Notification
    {
        private ErrorType m_errorType;
        private string m_sDescription;
        private ProjectElementBase m_elementAffected;
        private Layer m_layerAffected;
        private bool m_bShowInReport;
        private string m_sHelpID;
        /// <summary>
        /// The constructor does not set this, so it stays 0 until ErrorList.AddError assigns the
        /// notification's position in the list.
        /// </summary>
        private int m_iErrorID;

        public Notification(ErrorType type, ProjectElementBase elementAffected, Layer layerAffected, string description, bool showInReport, string helpID)
        {
            m_errorType = type;
            m_sDescription = description;
            m_elementAffected = elementAffected;
            m_layerAffected = layerAffected;
            m_bShowInReport = showInReport;
            m_sHelpID = helpID;
        }

        public ErrorType ErrorType
        {
            get { return m_errorType; }
            set { m_errorType = value; }
        }
        public String Description
        {
            get { return m_sDescription; }
            set { m_sDescription = value; }
        }
        public ProjectElementBase ElementAffected
        {
            get { return m_elementAffected; }
            set { m_elementAffected = value; }
        }
        public Layer LayerAffected
        {
            get { return m_layerAffected; }
            set { m_layerAffected = value; }
        }
        public bool ShowInReport
        {
            get { return m_bShowInReport; }
            set { m_bShowInReport = value; }
        }
        public string HelpID
        {
            get { return m_sHelpID; }
            set { m_sHelpID = value; }
        }
        public int ErrorID
        {
            get { return m_iErrorID; }
            set { m_iErrorID = value; }
        }
               
        /// <summary>
        /// Each field is compared with ==, so the element and layer are compared as that operator
        /// defines for their types and strings by value. ErrorID is left out, so a notification
        /// still equals a renumbered copy of itself.
        /// </summary>
        public override bool Equals(object obj)
        {            
            if (obj is Notification)
            {
                Notification other = obj as Notification;

                return other.ErrorType == this.ErrorType && other.ElementAffected == this.ElementAffected &&
                       other.LayerAffected == this.LayerAffected && other.HelpID == this.HelpID &&
                       other.ShowInReport == this.ShowInReport && other.Description == this.Description;
            }
            return false;
        }
    }

    /// <summary>
    /// Listado de errores.
    /// </summary>
    [Serializable()]
    public class ErrorList
    {
        /// <summary>
        /// Kept in insertion order; after AddError and ClearElements each item's index equals its
        /// ErrorID.
        /// </summary>
        private List<Notification> m_errorList;        

        public ErrorList()
        {
            m_errorList = new List<Notification>();
        }

        public void AddError(ErrorType type, ProjectElementBase elementAffected, Layer layerAffected, string description, bool showInReport, string helpID)
        {
            Notification test = new Notification(type, elementAffected, layerAffected, description, showInReport, helpID);
                    
            // A linear scan using Equals, so adding n notifications costs on the order of n²
            // comparisons; an identical second call leaves the list unchanged and assigns no ID.
            foreach (Notification existing in m_errorList)
            {
                if (existing.Equals(test))
                    return; 
            }

            // The ID is the index the item is about to take: with three notifications stored, the
            // new one gets ErrorID 3.
            test.ErrorID = m_errorList.Count; 

            m_errorList.Add(test);
        }
        /// <summary>
        /// Returns the live list, not a copy, so a caller that adds or removes items changes this
        /// ErrorList and can break the rule that ErrorID equals the index.
        /// </summary>
        public List<Notification> GetList()
        {
            return m_errorList;
        }
        /// <summary>
        /// Obtiene un listado de errores filtrados por tipo. null en cualquiera de los casos marcará
        /// no filtrar por dicho campo.
        /// </summary>
        /// <param name="typeFilter">Filtrado por tipo</param>
        /// <returns>Listado de errores</returns>
        public List<Notification> GetList(ErrorType? typeFilter, ProjectElementBase elementFilter, Layer layerFilter, bool? showInReportFilter)
        {
            List<Notification> ret = new List<Notification>();
            foreach (Notification e in m_errorList)
            {
                // Example: GetList(ErrorType.Warning, null, null, true) keeps the warnings marked
                // for the report, whatever their element or layer; a null typeFilter skips this
                // test.
                if (typeFilter != null && e.ErrorType != typeFilter.Value) continue;
                if ((elementFilter == null || e.ElementAffected == elementFilter) &&
                    (layerFilter == null || e.LayerAffected == layerFilter) &&
                    (showInReportFilter == null || e.ShowInReport == showInReportFilter.Value))
                    ret.Add(e);
            }
            return ret;
        }
        /// <summary>
        /// Borra todos los errores de un determinado elemento. Actualiza los errorID.
        /// Son los errores de un determinado elemento
        /// </summary>
        /// <param name="elementFilter">Elemento el que filtra</param>
        public void ClearElements(ProjectElementBase elementFilter)
        {
            if (m_errorList.Count > 0)
            {                
                // Walks backwards so that RemoveAt only shifts items already visited. A null
                // elementFilter removes the notifications whose ElementAffected is null.
                for (int i = m_errorList.Count - 1; i >= 0; i--)                
                {
                    if (m_errorList[i].ElementAffected == elementFilter)
                        m_errorList.RemoveAt(i);
                }
            }

            //Corrige el índice de todos
            for (int i = 0; i < m_errorList.Count; i++)
                m_errorList[i].ErrorID = i;
        }        
        
    }
}
