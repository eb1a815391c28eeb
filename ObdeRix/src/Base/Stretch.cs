using System;
using System.Collections.Generic;
using WELDAVIK.Runtime.StateManagement;

namespace ObdeRix.Base
{
  /// <summary>
  /// Clase Stretch. Representa un tramo del proyecto.
  /// Esta compuesto de subtramos.
  /// En cada tramo se seleccionará un pavimento y un tráfico.
  /// </summary>
  [Serializable]
  [ClassComplex]
  public class Stretch : ProjectElementBase
  {
    #region Miembros

    /// <summary>
    /// Zona térmica.
    /// </summary>
    private ThermalZone m_termalZone;

    /// <summary>
    /// Zona pluviométrica.
    /// </summary>
    private RainyZone m_rainyZone;

    /// <summary>
    /// PK inicial del tramo.
    /// </summary>
    private KilometricPoint m_startKilometricPoint;
    
    /// <summary>
    /// PK final del tramo.
    /// </summary>
    private KilometricPoint m_endKilometricPoint;

    /// <summary>
    /// Puntero al proyecto asociado.
    /// </summary>
    private readonly Project m_project;

    /// <summary>
    /// Pavimento asociado al tramo.
    /// </summary>
    private Pavement m_pavement;
    
    /// <summary>
    /// Tráfico asociado al tramo.
    /// </summary>
    private Traffic m_traffic;
    
    /// <summary>
    /// Lista de subtramos asociados al tramo.
    /// </summary>
    private List<Substretch> m_substretchs;

    /// <summary>
    /// Categoría de explanada.
    /// </summary>
    private FoundationCategory m_foundationCategory;

    /// <summary>
    /// Categoria mínima de explanada (en realidad es mínima+1).
    /// </summary>
    private FoundationCategory m_foundationCategoryMinimun;

    /// <summary>
    /// Flag que marca si el tramo es un tramo de ladera.
    /// </summary>
    private Boolean m_bSlopeStretch;
  
    /// <summary>
    /// Comentarios sobre el tramo.
    /// </summary>
    private string m_sComments;

    /// <summary>
    /// Indice del tramo.
    /// </summary>
    private int m_index;

    #endregion

    #region Constructores
    
    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="container"> proyecto.</param>
    internal Stretch(Project container)
    {
      // The project reference is fixed for life; Soil, DoUpdate and DeleteChild all dereference
      // it, so a stretch needs a non-null container before any of those run.
      m_project = container;
      m_index = -1;
      // The default traffic is created before the pavement so that SetPavement, which calls
      // ChangePavementType on the traffic, always finds one.
      m_traffic = new NoCalculationTraffic();
      // Both category and minimum start at Low, so the rule FoundationCategory >=
      // FoundationCategoryMinimun holds from construction.
      m_foundationCategory = m_foundationCategoryMinimun = FoundationCategory.Low;
      m_traffic.Stretch = this;
      m_substretchs = new List<Substretch>();
      m_sComments = "";
      // The pavement type comes from the project, so every stretch of a project starts with the
      // same pavement kind; an unsupported type throws here.
      m_pavement = CreatePavement(container.PavementType);
    }

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="container"> proyecto al que pertenecerá este tramo.</param>
    /// <param name="source">    tramo a clonar.</param>
    internal Stretch(Project container, Stretch source)
    {
      m_project = container;
      // CopyData resets the index to -1; the project is expected to assign the real index after
      // inserting the copy.
      CopyData(source);
    }

    /// <summary>
    /// Constructor de copia.
    /// </summary>
    /// <param name="source"> tramo a clonar.</param>
    private Stretch(Stretch source)
    {
      // A duplicate stays in the same project as its source rather than being moved elsewhere.
      m_project = source.Project;
      CopyData(source);
    }

    #endregion

    #region Propiedades públicas

    /// <summary>
    /// Obtiene o establece el flag que marca si el tramo es un tramo de ladera.
    /// </summary>
    [PropertyState]
    public Boolean SlopeStretch
    {
      get { return m_bSlopeStretch; }
      set 
      {
        m_bSlopeStretch = value;
        // During a bulk update only the field is stored; substretch sections and the pavement are
        // not invalidated until the caller refreshes them.
        if(!m_bBulkUpdate)
        {
          SoilSubstretch();
          // Slope stretches change the pavement solution, so it is marked stale without
          // propagating back up to the stretch.
          this.Pavement.SolidNoPropagate();
        }
      }
    }
    
    /// <summary>
    /// Obtiene o establece la Zona térmica.
    /// </summary>
    [PropertyState]
    public ThermalZone ThermalZone
    {
      get { return m_termalZone; }
      set 
      { 
				m_termalZone = value;
        if(!m_bBulkUpdate)
        {
          SoilSubstretch();
          this.Pavement.SolidNoPropagate();
        }
      }
    }

    /// <summary>
    /// Obtiene o establece la zona pluviométrica.
    /// </summary>
    [PropertyState]
    public RainyZone RainyZone
    {
      get { return m_rainyZone; }
      set 
			{ 
				// Unlike the thermal zone, changing the rain zone does not mark anything for
				// recalculation.
				m_rainyZone = value; 
			}
    }

    /// <summary>
    /// Obtiene o establece el valor del pk inicial del tramo.
    /// El hecho de cambiar el pk inicial del tramo actualiza el pk del primer subtramo forzosamente.
    /// </summary>
    [PropertyState]
    public KilometricPoint KPStart
    {
      get{ return m_startKilometricPoint; }
      set
      {
        // Assigning an equal point is a no-op, which keeps UpdateKP and Project.UpdateKP from
        // recursing forever when they write back the same value.
        if(!m_startKilometricPoint.Equals(value))
        {
          m_startKilometricPoint = value;
          // With automatic KP recalculation off, the stretch and its substretches can disagree;
          // DoUpdate then reports the gap as an error instead of repairing it.
          if(JalsafenSettings.Instance.RecalculateKP)
          {
            if(m_substretchs.Count > 0)
            {
              // Setting the first substretch start presumably calls back into UpdateKP(0), which
              // finds the values equal and stops there.
              m_substretchs[0].KPStart = m_startKilometricPoint;
            }
            //Actualizamos el proyecto asociado, si lo hay.
            if(m_project != null)
            {
              // The project uses this stretch index to realign neighbouring stretches; an index of
              // -1 means the stretch is not yet placed in a project.
              m_project.UpdateKP(m_index);          
            }
          }
          
          if(!m_bBulkUpdate)
          {
            Soil();
          }
        }
      }
    }

    /// <summary>
    /// Establece el valor del pk final del tramo.
    /// El hecho de cambiar el pk final del tramo actualiza el pk del último subtramo forzosamente.
    /// </summary>
    [PropertyState]
    public KilometricPoint KPEnd
    {
      get{ return m_endKilometricPoint; }
      set
      {
        // Same equality guard as KPStart, stopping the stretch/substretch/project update loop once
        // values agree.
        if(!m_endKilometricPoint.Equals(value))
        {
          m_endKilometricPoint = value;
          if(JalsafenSettings.Instance.RecalculateKP)
          {
            if(m_substretchs.Count > 0)
            {
              // Only the last substretch is moved, so its length absorbs the change; e.g. stretch
              // 0+000 to 2+000 with substretches ending 1+000 and 2+000, setting the end to 2+500
              // makes the last one 1+000 to 2+500.
              m_substretchs[m_substretchs.Count - 1].KPEnd = m_endKilometricPoint;
            }
            //Actualizamos el proyecto asociado, si lo hay.
            if(m_project != null)
            {
              m_project.UpdateKP(m_index);          
            }
          }
          if(!m_bBulkUpdate)
          {
            Soil();
          }
        }
      }
    }

    /// <summary>
    /// Establece los comentarios explicativos sobre el tramo.
    /// </summary>
    [PropertyState]
    public string Comments
    {
      get{ return m_sComments; }
      set { m_sComments = value; }
    }

    /// <summary>
    /// Establece la categoria de explanada.
    /// </summary>
    [PropertyState]
    public FoundationCategory FoundationCategory
    {
      get {return m_foundationCategory;}
      set 
			{
				// Setting the same category does nothing, so neither the pavement nor the
				// substretches are marked stale needlessly.
				if(value != m_foundationCategory)
        {
          m_foundationCategory = value;
          if(!m_bBulkUpdate)
          {
            //Hemos entrado porque el valor es diferente
            //propagamos el cambio al pavimento y a los subtramos
            if(this.Pavement != null)
            {
              // The pavement is the only element told the new category value; substretches are
              // just marked stale.
              this.Pavement.ChangeFoundationCategory(m_foundationCategory);
            }
            // Los subtramos no procesan la categoria de explanada, pero su sección sí
            //Marcamos la necesidad de recalcular.
            SoilSubstretch();
          }
        }
      }
    }
    
    /// <summary>
    /// Obtiene la lista de subtramos asociados a este tramo.
    /// Los añadimos aquí para que salgan en el listview, aunque generamos la opción de crearlos
    /// desde la propia clase.
    /// </summary>
    [PropertyState("CreateSubstretch", "AddSubstretch", "RemoveLastSubstretch")]
    public List<Substretch> Substretchs
    {
      get { return m_substretchs; }
    }
    
    /// <summary>
    /// Obtiene o establece el pavimento asociado al tramo.
    /// </summary>
    [PropertyState]
    public Pavement Pavement
    {
      get {return m_pavement;}
      set
			{ 
				m_pavement = value;
      }
    }

    /// <summary>
    /// Obtiene o establece el tráfico asociado al tramo.
    /// </summary>
    [PropertyState("CreateTraffic", true, "", "")]
    public Traffic Traffic
    {
      get { return m_traffic; }
      set 
			{ 
				m_traffic = value;
        m_traffic.Soil();
			}
    }

    /// <summary>
    /// Obtiene el proyecto asociado.
    /// </summary>
    public Project Project
    {
      get { return m_project; }
    }
    
    /// <summary>
    /// Obtiene o establece la categoría mínima de esta explanada. Al modificarla pondremos un mínimo.
    /// </summary>
    public FoundationCategory FoundationCategoryMinimun
    {
      get { return m_foundationCategoryMinimun; }
      set
      {
        if(m_foundationCategoryMinimun != value)
        {
          m_foundationCategoryMinimun = value;
          // Raising the minimum pushes the category up to it; lowering it never lowers the
          // category.
          if(this.FoundationCategory < m_foundationCategoryMinimun)
          {
            // This setter already invalidates pavement and substretches unless in bulk update;
            // Soil then also marks the stretch and project.
            this.FoundationCategory = m_foundationCategoryMinimun;
            Soil();
          }
        }
      }
    }

    /// <summary>
    /// Obtiene un subtramo.
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    public Substretch this[int index]
    {
      get { return m_substretchs[index];}
    }
    
    /// <summary>
    /// Obtiene el número de subtramos.
    /// </summary>
    public int SubstretchCount
    {
      get { return m_substretchs.Count;}
    }

    /// <summary>
    /// Obtiene la ruta en formato string.
    /// </summary>
    public override string Path
    {
      // No separator is added, so Project.Path must already end with whatever separator the tree
      // expects.
      get { return this.Project.Path + Name; }
    }

    /// <summary>
    /// Obtiene el nombre del elemento.
    /// </summary>
    public override string Name  
    {
      get { return Resources.sName_Stretch + " " + Index.ToString();}
    }

    /// <summary>
    /// Obtiene el nombre genérico que tendrán los objetos que se pueden añadir.
    /// </summary>
    public override string ChildTypeName
    {
      get {return Resources.sName_Substretch;}
    }

    /// <summary>
    /// Obtiene la descripción del elemento.
    /// </summary>
    public override string Description 
    {
      get { return String.Format(Resources.sDescription_KPoints, Name, KPStart.ToString(), KPEnd.ToString()); }
    }
    
    /// <summary>
    /// Indica si todos los datos de los subtramos y del pavimento son correctos.
    /// </summary>
    public override Boolean IsValid
    {
      get 
      {
        Boolean valid = true;
        foreach(Substretch s in m_substretchs)
        {
          // Stops at the first invalid substretch; the pavement is checked only after every
          // substretch passes.
          valid = valid && s.IsValid;
          if(!valid)
          {
            break;
          }
        }

        // An empty substretch list counts as valid here, although DoUpdate cannot handle it.
        return (valid && m_pavement.IsValid); 
      }
    }
    
    /// <summary>
    /// Obtiene o establece el indice del tramo en el proyecto.
    /// </summary>
    public int Index
    {
      get{ return m_index;}
      set{ m_index = value;}
    }
    #endregion

    #region Métodos internos

    /// <summary>
    /// Establece el pavimento directamente, solo disponible desde dentro del objeto Pavimento.
    /// </summary>
    internal void SetPavement(Pavement pavement)
    {
      if(pavement.Stretch != this)
      {
        // Ownership check: a pavement built for another stretch would keep pointing back at that
        // stretch.
        throw new Exception("El pavimento que se desea asignar no pertenece a este tramo");
      }
      m_pavement = pavement;
      // The traffic is told about the new pavement so it can adapt to the pavement type.
      m_traffic.ChangePavementType(this);
    }

    /// <summary>
    /// Método interno para actualizar el kp de este tramo con el del subtramo indicado.
    /// </summary>
    internal void UpdateKP(int index)
    {
      //Ajustamos el inicial
      if(index > 0)
      {
        if(m_substretchs[index-1].KPEnd.Value != m_substretchs[index].KPStart.Value)
        {
          // The previous substretch end follows the changed start, so that neighbour changes
          // length rather than the edited one.
          m_substretchs[index - 1].KPEnd = m_substretchs[index].KPStart;
        }
      }
      else if(m_startKilometricPoint.Value != m_substretchs[index].KPStart.Value)
      {
        // For the first substretch the stretch start follows it, which also notifies the project
        // through KPStart.
        KPStart = m_substretchs[index].KPStart;
      }

      //Ajustamos el final
      if(index < m_substretchs.Count - 1)
      {
        if(m_substretchs[index + 1].KPStart.Value != m_substretchs[index].KPEnd.Value)
        {
          // Likewise the next substretch start follows this end; e.g. changing substretch 1 end
          // from 3+000 to 3+200 moves substretch 2 start to 3+200.
          m_substretchs[index + 1].KPStart = m_substretchs[index].KPEnd;
        }
      }
      else if(m_endKilometricPoint.Value != m_substretchs[index].KPEnd.Value)
      {
        // For the last substretch the stretch end follows it.
        KPEnd = m_substretchs[index].KPEnd;
      }
    }

    /// <summary>
    /// Obtiene una lista con las distancias de los subtrmaos:
    /// por las que se han de posicionar los subtramos si se recalculan los valores del PK
    /// </summary>
    internal double[] SusbtretchDistances()
    {
      // One entry per substretch in list order, taken as end minus start; DeleteChild takes this
      // before removing, so entries after the removed one are offset by one.
      double[] subDistances = new double[m_substretchs.Count];
      int i = 0;
      foreach(Substretch substretch in m_substretchs)
      {
        subDistances[i++] = substretch.KPEnd.Value - substretch.KPStart.Value;
      }
      return subDistances;
    }

    /// <summary>
    /// Marca la necesidad de recalcular todos los subtramos (excluyendo el pavimento).
    /// </summary>
    private void SoilSubstretch()
    {
      foreach(Substretch s in m_substretchs)
      {
        // Only the sections are marked stale; the substretches themselves and the pavement are
        // left alone.
        s.Section.Soil();
      }
    }

    /// <summary>
    /// Actualiza la numeración de unos subtramos otros.
    /// Todo lo que hace es estar seguro de que el indice es igual al número de la lista.
    /// </summary>
    private void RenumberSubstretchs()
    {
      for(int i = 0; i < m_substretchs.Count; i++)
      {
        // Index must equal list position; error messages and UpdateKP callers rely on it.
        m_substretchs[i].Index = i;
      }
      // Renumbering also marks the stretch and project for recalculation.
      Soil();
    }
    
    #endregion

    #region Metodos privados
    
    /// <summary>
    /// Método que copia los datos de un objeto Stretch en este.
    /// </summary>
    /// <param name="source"></param>
    private void CopyData(Stretch source)
    {
      // The copy is not yet placed in a project, so it gets no index until its owner assigns one.
      m_index = -1;
      m_termalZone = source.ThermalZone;
      m_rainyZone = source.RainyZone;
      m_startKilometricPoint = source.KPStart;
      m_endKilometricPoint = source.KPEnd;
      m_sComments = source.Comments;
      m_bSlopeStretch = source.m_bSlopeStretch;

      if(source.Pavement != null)
      {
        // Pavement and traffic are cloned with this as owner so their back-references point at the
        // copy, not the source.
        m_pavement = source.Pavement.Clone(this);
      }
      if(source.Traffic != null)
      {
        m_traffic = source.Traffic.Clone(this);
      }

      m_foundationCategory = source.m_foundationCategory;
      m_foundationCategoryMinimun = source.m_foundationCategoryMinimun;

      // Substretches are deep-copied in the same order and then renumbered from 0.
      m_substretchs = new List<Substretch>(source.m_substretchs.Count);
      foreach(Substretch s in source.m_substretchs)
      {
        m_substretchs.Add(CreateSubstretch(s));
      }

      RenumberSubstretchs();
    }
    
    #endregion

    #region Metodos públicos
    /// <summary>
    /// Implementación del método de duplicar de ProjectElementBase
    /// </summary>
    /// <returns></returns>
    protected override ProjectElementBase Cloneme()
    {
      return new Stretch(this);
    }
    
    /// <summary>
    /// Actualiza el tramo, marca la necesidad de recalcular los diferentes subelementos.
    /// </summary>
    protected override void DoUpdate()
    {
      //Actualizamos todos los subtramos
      foreach(Substretch s in m_substretchs)
      {
        s.Update();
      }

      //Actualizamos el pavimento
      if(m_pavement != null)
      {
        m_pavement.Update();
      }

      //Actualizamos el tráfico
      m_traffic.Update();

      //Actualizamos los mensajes
      m_project.ErrorList.ClearElements(this);
      //Comprobación de datos
      if(KPStart.Value >= KPEnd.Value)
      {
        m_project.ErrorList.AddError(
          ErrorType.Error,
          this,
          null,
          String.Format("El PK final ({0}) es menor o igual que el PK inicial ({1}). Tramo {2}.", 
                        KPEnd.ToString(), 
                        KPStart.ToString(), 
                        Index),
          true,
          string.Empty
        );
      }
      // More than five substretches only produces a warning.
      if(m_substretchs.Count > 5)
      {
        m_project.ErrorList.AddError(
          ErrorType.Warning,
          this,
          null,
          "El número de subtramos es excesivo, intente agrupar subtramos",
          false,
          string.Empty
        );
      }

      //Comprobaciones de los substramos
      {
        // Assumes at least one substretch; with an empty list this throws. CanDelete keeps at
        // least one in place through the UI.
        double far_pk_end = m_substretchs[0].KPStart.Value;
        int far_index     = m_substretchs[0].Index;

        if(far_pk_end != this.KPStart.Value)
        {
          m_project.ErrorList.AddError(
            ErrorType.Error,
            this,
            null,
            String.Format("El PK inicial del subtramo {0} no coincide con el inicial del tramo {1}", 
                          0, 
                          this.Index),
            true,
            string.Empty
          );
        }

        // Walks the chain: each start must equal the previous end, so the first substretch is
        // compared with its own start and never flags itself.
        foreach(Substretch s in m_substretchs)
        {
          // Comprobamos la continuidad de los PK
          if(s.KPStart.Value != far_pk_end)
          {
            m_project.ErrorList.AddError(
              ErrorType.Error,
              this,
              null,
              String.Format("El PK inicial del subtramo {0} no es correlativo con el del subtramo {1}", 
                            s.Index, 
                            far_index),
              true,
              string.Empty
            );
          }

          far_pk_end= s.KPEnd.Value;
          far_index = s.Index;
        }

        // Comprobamos el PK final del tramo
        if(far_pk_end != this.KPEnd.Value)
        {
          m_project.ErrorList.AddError(
            ErrorType.Error,
            this,
            null,
            String.Format("El PK final del subtramo {0} no coincide con el final del tramo {1}",
                          far_index,
                          this.Index),
            true,
            string.Empty
          );
        }
      }
    }

    /// <summary>
    /// Crea un tráfico del tipo indicado asociado a este tramo.
    /// </summary>
    /// <param name="trafficType">Tipo de tráfico a crear</param>
    /// <returns></returns>
    public Traffic CreateTraffic(Type trafficType)
    {
      if(trafficType == typeof(LinearCalculationTraffic))
      {
        return new LinearCalculationTraffic(this);
      }
      else if(trafficType == typeof(NoCalculationTraffic))
      {
        return new NoCalculationTraffic(this);
      }
      // Unknown traffic types return null rather than throwing, so callers must check the result.
      return null;
    }
    
    /// <summary>
    /// Crea un nuevo subtramo, con los datos del proyecto para umbral de confort.
    /// </summary>
    /// <returns></returns>
    public Substretch CreateSubstretch()
    {
      return new Substretch(this);
    }

    /// <summary>
    /// Crea un nuevo subtramo, copiando los datos de otro
    /// </summary>
    /// <returns></returns>
    public Substretch CreateSubstretch(Substretch substretch)
    {
      return new Substretch(this, substretch);
    }

    /// <summary>
    /// Crea un substramo en la posición indicada
    /// </summary>
    /// <param name="position"></param>
    /// <returns></returns>
    public Substretch CreateSubstretchAt(int position)
    {
      // Every substretch is renumbered after the insertion so indexes match list positions.
      Substretch s = new Substretch(this);
      m_substretchs.Insert(position, s);
      s.Index = position;
      RenumberSubstretchs();
      return s;
    }
    /// <summary>
    /// Crea un substramo en la posición indicada a partir de los datos del otro
    /// </summary>
    /// <param name="position"></param>
    /// <returns></returns>
    public Substretch CreateSubstretchAt(int position, Substretch substretch)
    {
      Substretch s = new Substretch(this, substretch);
      m_substretchs.Insert(position, s);
      s.Index = position;
      RenumberSubstretchs();
      // This returns the inserted copy s, not the source passed in.
      return s;
    }

    /// <summary>
    /// Añade un subtramo, debe haber sido creado para este tramo.
    /// </summary>
    /// <param name="substretch"></param>
    public void AddSubstretch(Substretch substretch)
    {
      // Ownership check, as in SetPavement: the substretch must have been created for this
      // stretch.
      if(substretch.Stretch != this)
      {
        throw new Exception("El subtramo que se desea añadir no pertenece a este tramo");
      }
      m_substretchs.Add(substretch);
      substretch.Index = m_substretchs.Count - 1;
      Soil();
    }

    /// <summary>
    /// Crea un nuevo subtramo con los pk indicados.
    /// </summary>
    /// <param name="kpstart"></param>
    /// <param name="kpend"></param>
    /// <returns></returns>
    public Substretch CreateSubstretch(KilometricPoint kpstart, KilometricPoint kpend)
    {
      return new Substretch(this, kpstart, kpend, string.Empty);
    }

    /// <summary>
    /// Inserta un subtramo en la posición indicada.
    /// </summary>
    /// <param name="substretch"></param>
    public void InsertSubstretch(int position, Substretch substretch)
    {
      if(substretch.Stretch != this)
      {
        throw new Exception("El subtramo que se desea añadir no pertenece a este tramo");
      }
      m_substretchs.Insert(position, substretch);
      // Every substretch is renumbered so indexes match list positions.
      substretch.Index = position;
      RenumberSubstretchs();
    }

    /// <summary>
    /// Elimina el último subtramo.
    /// </summary>
    public void RemoveLastSubstretch()
    {
      if(m_substretchs.Count > 0)
      {
        // Goes through DeleteChild so errors are cleared and KPs repaired; unlike CanDelete, this
        // also removes the only substretch.
        DeleteChild(this[m_substretchs.Count - 1]);
      }
    }

    /// <summary>
    /// Crea un pavimento del tipo indicado en este tramo.
    /// </summary>
    /// <param name="pavementType"></param>
    /// <returns></returns>
    public Pavement CreatePavement(PavementType pavementType)
    {
      switch(pavementType)
      {
        case PavementType.Asphalt:    
          return new AsphaltPavement(this);
          
        case PavementType.Concrete:
          return new ConcretePavement(this);
      }
      throw new Exception("No se ha implementado la creación de ese tipo de pavimento");
    }

    #endregion

    #region Metodos de la interfaz

    /// <summary>
    /// Se puede añadir siempre un subtramo.
    /// </summary>
    /// <returns></returns>
    public override bool CanAdd()
    {
      return true;
    }

    /// <summary>
    /// añade un subtramo al final 
    /// </summary>
    public override ProjectElementBase AddChild()
    {
      // A new substretch is a copy of the configured model for the project pavement type, appended
      // after the last one.
      return this.DuplicateChild(JalsafenSettings.Instance.GetModel(typeof(Substretch), m_project.PavementType));
    }

    /// <summary>
    /// Indica si se puede borrar el elemento indicado de este tramo.
    /// Se puede borrar si es un elemento subtramo y si hay mas de uno en la lista.
    /// </summary>
    /// <param name="item"></param>
    /// <returns></returns>
    public override Boolean CanDelete(ProjectElementBase item)
    {
      // At least one substretch must remain, which the first-substretch checks in DoUpdate depend
      // on.
      return (item is Substretch && m_substretchs.Count > 1);
    }

    /// <summary>
    /// Borra un subtramo.
    /// </summary>
    /// <param name="item"></param>
    public override void DeleteChild(ProjectElementBase item)
    {
      if(item is Substretch)
      {
        Substretch substretch = (Substretch)item;

        //Los eliminamos de la lista de elementos con errores.
        substretch.DeleteErrors();
        // Errors are cleared before removal, while the substretch still knows its owner.
        Project.ErrorList.ClearElements(substretch);

        int subPosition = m_substretchs.IndexOf(substretch);

        //Guardamos la info que necesitamos para actualizar los PKs
        double[] subDistances = SusbtretchDistances();
        KilometricPoint subSart = substretch.KPStart;

        //Eliminamos el subtramo de la lista
        m_substretchs.Remove(substretch);
        RenumberSubstretchs();

        //Arreglamos los PKs completamente si procede
        if(JalsafenSettings.Instance.RecalculateKP && subPosition < SubstretchCount)
        { 
          // The next substretch takes the removed one's start, closing the gap.
          m_substretchs[subPosition].KPStart = subSart;
          for(int i = subPosition; i < SubstretchCount; i++)
          {
            // Index i+1 in the old distances is the length of the item now at i; e.g. lengths
            // [1,2,3], removing index 0 starting at 0: new items run 0 to 2 and 2 to 5.
            m_substretchs[i].KPEnd = m_substretchs[i].KPStart + subDistances[i+1];
          }
        }

        //Ajustamos el PK con el primero de los que se pueda afectar
        if(m_substretchs.Count > 0)
        {
          UpdateKP(Math.Min(subPosition, m_substretchs.Count-1));
        }
      }
    }

    /// <summary>
    /// Borra los errores de los subelementos asociados a este tramo.
    /// </summary>
    public override void DeleteErrors()
    {
      Project.ErrorList.ClearElements(m_traffic);
      Project.ErrorList.ClearElements(m_pavement);
      foreach(Substretch s in m_substretchs)
      {
        s.DeleteErrors();
      }
    }

    /// <summary>
    /// Checkea si se puede subir el elemento subtramo indicado.
    /// </summary>
    /// <param name="item"></param>
    /// <returns></returns>
    public override Boolean CanUpChild(ProjectElementBase item)
    {
      if((item is Substretch) &&
          m_substretchs.Count > 1 &&
          m_substretchs.IndexOf(item as Substretch) > 0)
      {
        return true;
      }
      return false;
    }

    /// <summary>
    /// Sube un subtramo.
    /// </summary>
    /// <param name="item"></param>
    public override void UpChild(ProjectElementBase item)
    {
      if(item is Substretch)
      {
        Substretch substretch = item as Substretch;
        int position = m_substretchs.IndexOf(substretch);
        if(position > 0)
        {
          //Guardamos PKs iniciales de los dos
          KilometricPoint previousStart = m_substretchs[position - 1].KPStart;
          KilometricPoint substretchEnd = m_substretchs[position].KPEnd;

          // Guardamos la distancia que queremos mantener
          double distance = m_substretchs[position].KPEnd.Value - m_substretchs[position].KPStart.Value;

          //Cambiamos los elementos
          Substretch temp = m_substretchs[position];
          m_substretchs[position] = m_substretchs[position - 1];
          m_substretchs[position - 1] = temp;

          RenumberSubstretchs();

          if(JalsafenSettings.Instance.RecalculateKP)
          {
            //Ajustamos los PK
            m_substretchs[position - 1].KPStart = previousStart;
            m_substretchs[position - 1].KPEnd = previousStart + distance;
            // Its start is not set here; it is expected to follow through UpdateKP when the
            // previous end changes.
            m_substretchs[position].KPEnd = substretchEnd;
          }
        }
      }
    }

    /// <summary>
    /// Checkea si se puede bajar el elemento subtramo indicado.
    /// </summary>
    /// <param name="item"></param>
    /// <returns></returns>
    public override Boolean CanDownChild(ProjectElementBase item)
    {
      if((item is Substretch) &&
          m_substretchs.Count > 1 &&
          m_substretchs.IndexOf(item as Substretch) < m_substretchs.Count - 1)
      {
        return true;
      }
      return false;
    }

    /// <summary>
    /// Baja un subtramo.
    /// </summary>
    /// <param name="item"></param>
    public override void DownChild(ProjectElementBase item)
    {
      if(item is Substretch)
      {
        int position = m_substretchs.IndexOf(item as Substretch);
        if(position < m_substretchs.Count - 1)
        {                    
          //Guardamos PKs iniciales de los dos
          KilometricPoint actualStart = m_substretchs[position].KPStart;
          KilometricPoint nextEnd = m_substretchs[position + 1].KPEnd;

          // Guardamos la distancia que queremos mantener
          double distance = m_substretchs[position].KPEnd.Value - m_substretchs[position].KPStart.Value;

          //Cambiamos los elementos
          Substretch temp = m_substretchs[position];
          m_substretchs[position] = m_substretchs[position + 1];
          m_substretchs[position + 1] = temp;

          RenumberSubstretchs();

          //Ajustamos los PK
          if(JalsafenSettings.Instance.RecalculateKP)
          {
            m_substretchs[position].KPStart = actualStart;
            // The moved-down item is placed so it ends at the old end of the pair, keeping its
            // length; e.g. items 0 to 1 and 1 to 4, moving the first down gives 0 to 3 then 3 to
            // 4.
            m_substretchs[position + 1].KPStart = nextEnd - distance;
            m_substretchs[position + 1].KPEnd = nextEnd;
          }
        }
      }
    }

    /// <summary>
    /// Indica si es posible duplicar un subtramo.
    /// </summary>
    /// <param name="item"></param>
    /// <returns></returns>
    public override Boolean CanDuplicateChild(ProjectElementBase item)
    {
      if(item is Substretch)
      {
        return true;
      }
      return false;
    }

    /// <summary>
    /// Duplica un subtramo.
    /// </summary>
    /// <param name="item"></param>
    public override ProjectElementBase DuplicateChild(ProjectElementBase item)
    {
      // A non-substretch item gives null here, and the copy constructor receives null.
      Substretch actualSubstretch = item as Substretch;
      Substretch substretch = CreateSubstretch(actualSubstretch);
      substretch.Index = m_substretchs.Count;
      m_substretchs.Add(substretch);

      //Ajustamos los PK
      if(m_substretchs.Count > 1 && JalsafenSettings.Instance.RecalculateKP)
      {
        // The duplicate keeps the source length but is laid after the current last item; e.g.
        // after last end 5+000, a copy of 1+000 to 1+500 becomes 5+000 to 5+500.
        double distance = substretch.KPEnd.Value - substretch.KPStart.Value;
        substretch.KPStart = m_substretchs[m_substretchs.Count - 2].KPEnd;
        substretch.KPEnd = substretch.KPStart + distance;
      }
      Soil();
      return substretch;
    }
  
    #endregion

    #region Implementación de override
    // Reescribimos los métodos equals y GetHashCode

    public override bool Equals(Object obj)
    {
      if(obj == null)
      {
        return false;
      }

      // Exact type match, so subclasses of Stretch never compare equal.
      if(obj.GetType() != typeof(Stretch)) 
      {
        return false;
      }

      Stretch stretch = (Stretch)obj;

      if(m_termalZone != stretch.ThermalZone || m_sComments != stretch.Comments || m_rainyZone != stretch.RainyZone)
      {
        return false;
      }

      // Pavement and traffic are compared by reference, so two stretches whose objects were cloned
      // separately are unequal even with the same data.
      if((object)m_pavement != (object)stretch.Pavement || (object)m_traffic != (object)stretch.Traffic)
      {
        return false;
      }

      if(!m_startKilometricPoint.Equals(stretch.KPStart) || !m_endKilometricPoint.Equals(stretch.KPEnd))
      {
        return false;
      }
      
      if(this.SubstretchCount != stretch.SubstretchCount)
      {
        return false;
      }
      else
      {
        for(int i = 0; i < this.SubstretchCount; i++)
        {
          if(!this[i].Equals(stretch[i]))
          {
            return false;
          }
        }
      }
      return true;
    }

    /// <summary>
    /// Reescribimos el methodo GetHashCode
    /// </summary>
    public override int GetHashCode()
    {
      int hash = 0;

      // XOR is order-independent, so hashes do not depend on substretch order; fields used here
      // must not be null or this throws.
      hash = m_termalZone.GetHashCode() ^
             m_rainyZone.GetHashCode() ^
						 m_pavement.GetHashCode() ^
						 m_traffic.GetHashCode() ^
						 m_startKilometricPoint.GetHashCode() ^
						 m_endKilometricPoint.GetHashCode() ^
						 m_sComments.GetHashCode(); 

			foreach(Substretch s in Substretchs)
			{
				hash ^= s.GetHashCode();
			}

			return hash;
    }
    
    #endregion

    #region Acciones sobre la actualización del objeto

    /// <summary>
    /// Propagamos la necesidad de ejecutar la acción.
    /// </summary>
    public override void Soil()
    {
      base.Soil();
      // Soiling always propagates to the project, which needs a non-null project.
      m_project.Soil();
    }

    /// <summary>
    /// Marcamos el comienzo de una serie de actualizaciones.
    /// </summary>
    public override void BeginUpdate()
    {
      // Bulk update is started on the stretch and then pushed to every owned element so none of
      // them recalculates mid-batch.
      base.BeginUpdate();
      if(m_traffic != null)
      {
        m_traffic.BeginUpdate();
      }
      if(m_pavement != null)
      {
        m_pavement.BeginUpdate();
      }
      foreach(Substretch s in m_substretchs)
      {
        s.BeginUpdate();
      }
    }

    /// <summary>
    /// Marcamos el fin de una serie de actualizaciones.
    /// </summary>
    public override void EndUpdate()
    {
      // Ends in the same order as BeginUpdate; substretches added during the batch were never
      // begun but are still ended.
      base.EndUpdate();
      if(m_traffic != null)
      {
        m_traffic.EndUpdate();
      }
      if(m_pavement != null)
      {
        m_pavement.EndUpdate();
      }
      foreach(Substretch s in m_substretchs)
      {
        s.EndUpdate();
      }
    }
    #endregion
  }
}
