using System;

namespace ObdeRix.Base
{
  /// <summary>
  /// Clase que implementa la salida especial para factores de seguridad.
  /// </summary>
  [Serializable]
  public class MessageResultSafetyFactor : MessageResult
  {
    #region Miembros

    /// <summary>
    /// Parametro del que se está calculando el factor de seguridad
    /// </summary>
    private string m_sSafetyParameter;

    /// <summary>
    /// Referencia que se utliza: deformación permanente, etc.
    /// </summary>
    private string m_sSafetyReference;

    /// <summary>
    /// Valor del coejiente de seguridad calculado.
    /// </summary>
    private double m_dblSafetyFactor;

    #endregion

    #region Propiedades

    /// <summary>
    /// Obtiene o establece el parámetro del que se calcula el factor de seguridad.
    /// </summary>
    public string SafetyParameter
    {
      get {return m_sSafetyParameter;}
      set {m_sSafetyParameter = value;}
    }

    /// <summary>
    /// Obtiene o establece siguiendo qué referencia se ha calculado el factor de seguridad.
    /// </summary>
    public string SafetyReference
    {
      get { return m_sSafetyReference; }
      set { m_sSafetyReference = value; }
    }

    /// <summary>
    /// Obtiene o establece el valor del coeficiente de seguridad.
    /// </summary>
    public double SafetyFactor
    {
      get { return m_dblSafetyFactor; }
      set { m_dblSafetyFactor = value; }
    }
    #endregion

    #region Constructores
    /// <summary>
    /// Constructor por defecto, para la serialización.
    /// </summary>
    public MessageResultSafetyFactor()
    {
    }

    /// <summary>
    /// Constructor que crea y pobla un elemento de tipo factor de seguridad.
    /// </summary>
    /// <param name="parameter">Parametro del que se quiere mostrar el facto de seguridad</param>
    /// <param name="reference">Referncia (tipo de deformación, rotura, etc)</param>
    /// <param name="safetyFactor">Valor del coeficiente de seguridad.</param>
    public MessageResultSafetyFactor(string parameter, string reference, double safetyFactor)
    {
      m_sSafetyParameter  = parameter;
      m_sSafetyReference  = reference;
      m_dblSafetyFactor   = safetyFactor;
    }
    #endregion
  }
}
