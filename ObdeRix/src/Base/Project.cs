using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using WELDAVIK.Runtime.StateManagement;
using System.Text;

namespace ObdeRix.Base
{
	/// <summary>
	/// Esta clase describe un proyecto en toda su extensión
	/// </summary>
	[Serializable()]
	[ClassComplex()]
	public class Project : ProjectElementBase
	{
		#region Campos de Clase

		/// <summary>
		/// Referencia del proyecto
		/// </summary>
		private string m_sReference;
		
		/// <summary>
		/// Fecha del proyecto
		/// </summary>
		private DateTime m_dtProjectDate;
		
		/// <summary>
		/// Nombre del Proyecto
		/// </summary>
		private string m_sName;
		
		/// <summary>
		/// Nombre del autor
		/// </summary>
		private string m_sAuthor;
		
		/// <summary>
		/// Itinerario del proyecto
		/// </summary>
		private string m_sItinerary;
		
		/// <summary>
		/// Tipo de firme del proyecto
		/// </summary>
		private PavementType m_pavementType;
		
		/// <summary>
		/// Comentarios del proyecto
		/// </summary>
		private string m_sComments;
		
		/// <summary>
		/// Lista de tramos del proyecto
		/// </summary>
		private List<Stretch> m_stretchs;
		
		/// <summary>
		/// Lista de errores del proyecto
		/// Caracter no rollback
		/// </summary>
		private ErrorList m_errorList;
		
		#endregion

		#region Propiedades

        [PropertyState()]
		public string Reference
		{
			get { return m_sReference; }
			set { m_sReference = value; }
		}

        [PropertyState()]
		public DateTime Date
		{
			get { return m_dtProjectDate; }
			set { m_dtProjectDate = value; }
		}

        [PropertyState()]
		public string ProjectName
		{
			get { return m_sName; }
			set { m_sName = value; }
		}

        [PropertyState()]
		public string Author
		{
			get { return m_sAuthor; }
			set { m_sAuthor = value; }
		}

        [PropertyState()]
		public string Itinerary
		{
			get { return m_sItinerary; }
			set { m_sItinerary = value; }
		}
		
        [PropertyState()]
		public string Comments
		{
			get { return m_sComments; }
			set { m_sComments = value; }
		}

		public PavementType PavementType
		{
			get { return m_pavementType; }
			// The stretches are rebuilt only when the type really changes. During a bulk update
			// (m_bBulkUpdate) the new type is stored but the stretch pavements are left as they
			// are.
			set
			{
				if (m_pavementType != value)
				{
					m_pavementType = value;
					// y actualizar todos los tramos en función del cambio cambio
					if (!m_bBulkUpdate)
						ChangePavementType();
				}
			}
		}

        [PropertyState("CreateStretch", "AddStretch", "RemoveLastStretch")]
		public List<Stretch> Stretchs
		{
			get { return m_stretchs; }
		}
		
		public Stretch this[int index]
		{
			get	{ return m_stretchs[index]; }
		}
		
		public ErrorList ErrorList
		{
			get { return m_errorList; }
		}

		public int StretchCount
		{
			get { return m_stretchs.Count; }
		}

		#endregion
		
		#region Propiedades Abtractas

        /// <summary>
        /// Implementación de la propiedad Name
        /// </summary>
        public override string Name
        {
            get { return Resources.sName_Project; }
        }

        /// <summary>
        /// Implementación de la propiedad ChildTypeName
        /// </summary>
        public override string ChildTypeName
        {
            get { return Resources.sName_Stretch; }
        }

        /// <summary>
        /// Implementación de la propiedad Description
        /// </summary>
        public override string Description
        {
            get { return m_sName; }
        }

        /// <summary>
        /// Implementación de la propiedad IsValid
        /// </summary>
        public override bool IsValid
        {
            // This stops at the first invalid stretch. A project with no stretches counts as
            // valid.
            get
            {
                bool bValid = true;
                foreach (Stretch stretch in m_stretchs)
                {
                    bValid = bValid && stretch.IsValid;
					if (!bValid)
						break;
                }
                return bValid;
            }
        }

        /// <summary>
        /// Implementación de la propiedad Path
        /// </summary>
        public override string Path
        {
            get { return string.Empty; }
        }

		#endregion propiedades
		
		#region Constructores

		/// <summary>
		/// Crea un nuevo proyecto desde "0"
		/// </summary>
        public Project(PavementType pavement)
        {
            m_sReference = "";
            m_dtProjectDate = DateTime.Now;
            m_sName = "";
            m_sAuthor = "";
            m_sItinerary = "";
            m_pavementType = pavement;
            m_sComments = "";
            m_stretchs = new List<Stretch>();
            m_errorList = new ErrorList();
        }
		
		/// <summary>
		/// Constructor que duplica el proyecto
		/// </summary>
		/// <param name="source">Proyecto original</param>
		private Project(Project source)
		{
			m_sReference = source.m_sReference;
            m_dtProjectDate = source.m_dtProjectDate;
            m_sName = source.m_sName;
            m_sAuthor = source.m_sAuthor;
            m_sItinerary = source.m_sItinerary;
            m_pavementType = source.m_pavementType;
            m_sComments = source.m_sComments;
            // Each stretch is rebuilt through CreateStretch so that it belongs to the new project,
            // which AddStretch requires. The error list is not copied, so the copy starts with no
            // errors.
            m_stretchs = new List<Stretch>(source.m_stretchs.Count);
			foreach (Stretch stretch in source.m_stretchs)
				this.AddStretch(this.CreateStretch(stretch));
			m_errorList = new ErrorList();
		}
		
		#endregion
		
		#region Metodos

		/// <summary>
		/// Crea un nuevo tramo por defecto
		/// </summary>
		/// <returns></returns>
		public Stretch CreateStretch()
		{
			return new Stretch(this);
		}
		
		/// <summary>
		/// Crea un nuevo tramo duplicando otro tramo
		/// </summary>
		/// <param name="stretchbase">Tramo tipo base</param>
		/// <returns></returns>
		public Stretch CreateStretch(Stretch stretchbase)
		{
			return new Stretch(this, stretchbase);
		}

        /// <summary>
        /// Añade un nuevo tramo al proyecto
        /// </summary>
        /// <param name="stretch">Tramo a añadir</param>
		public void AddStretch(Stretch stretch)
		{
			// A stretch made by another project's CreateStretch is rejected. Index always equals
			// the stretch's position after the append.
			if (stretch.Project!=this)
				throw new Exception("El tramo que se desea añadir no pertenece a este proyecto");
			
			m_stretchs.Add(stretch);
			stretch.Index = m_stretchs.Count-1;
		}
		
		/// <summary>
		/// Inserta un tramo en una determinada posición
		/// </summary>
		/// <param name="position"></param>
		/// <param name="stretch"></param>
		public void InsertStretch(int position, Stretch stretch)
		{
			if (stretch.Project!=this)
				throw new Exception("El tramo que se desea añadir no pertenece a este proyecto");
			// A negative position is ignored without error. Any position at or past the end
			// appends the stretch.
			if (position<0)
				return;
			if (position>=m_stretchs.Count)
				this.AddStretch(stretch);
			else
			{
				m_stretchs.Insert(position, stretch);
				RenumberStretchs();
			}
		}
		
		/// <summary>
		/// Elimina el último tramo de la lista de tramos
		/// </summary>
        public void RemoveLastStretch()
        {
            // This goes through DeleteChild so the stretch's errors are cleared too. No KP
            // recalculation follows because no stretch comes after the last one.
            if (m_stretchs.Count>0)
                DeleteChild(this[m_stretchs.Count - 1]);
        }
		
		#endregion
		
		#region Implementación de Interface
		
		/// <summary>
		/// Implementación de la propiedad CanAdd()
		/// </summary>
			public override bool CanAdd()
		{
            return true;
		}
		
		/// <summary>
		/// Implementación del método AddChild()
		/// </summary>
		public override ProjectElementBase AddChild()
		{
            // The new stretch is a copy of the settings model for the current pavement type. It is
            // appended at the end, and its KPs continue from the previous last stretch.
            return this.DuplicateChild(JalsafenSettings.Instance.GetModel(typeof(Stretch), m_pavementType));
		}

		/// <summary>
		/// Implementación de la propiedad CanDelete
		/// </summary>
		public override bool CanDelete(ProjectElementBase item)
		{
			// The only remaining stretch can never be deleted, so a project keeps at least one.
			if (item is Stretch && m_stretchs.Count>1)
				return true;
			else
				return false;
		}
		
		/// <summary>
		/// Implementación del método DeleteChild
		/// </summary>
		public override void DeleteChild(ProjectElementBase item)
		{
			if (item is Stretch)
			{
                Stretch stretch = (Stretch)item;
                // eliminar todos sus errores
				stretch.DeleteErrors();
				m_errorList.ClearElements(stretch);
				
				// todos los tramos a partir de este se recalcularan
				// por tanto guardamos todas sus distancias actuales
				double[][] distances = null;
				// The start KP of the deleted stretch becomes the start of the stretch that
				// follows it. It must be read before the removal.
				KilometricPoint kp = stretch.KPStart;
				int nPos = m_stretchs.IndexOf(stretch);
				// recalculamos los KP del proyecto a partir de nuestro tramos eliminado
				if (nPos < m_stretchs.Count-1 && JalsafenSettings.Instance.RecalculateKP)
				{
					// Substretch lengths are captured before the removal shifts the indices. For
					// example, deleting index 1 of 5 captures 3 entries for old indices 2, 3 and
					// 4. These are reused for new indices 1, 2 and 3 as distances[i-nPos].
					distances = new double[m_stretchs.Count-nPos-1][];
					for (int i = nPos+1; i<m_stretchs.Count; i++)
					{
						distances[i-nPos-1] = m_stretchs[i].SusbtretchDistances();
					}
				}

				// eliminamos tramo y renumeramos tramos
				m_stretchs.Remove(stretch);
				RenumberStretchs();

				// asignamos los valores recolectados
				if (nPos < m_stretchs.Count && JalsafenSettings.Instance.RecalculateKP)
				{
					for (int i = nPos; i<m_stretchs.Count; i++)
					{
						this.SetStretchPK(m_stretchs[i], kp, distances[i-nPos]);
						// Each following stretch starts where the previous one now ends, keeping
						// the chain continuous.
						kp = m_stretchs[i].KPEnd;
					}
				}
			}
		}
		
		/// <summary>
		/// Implementación del método CanUpChild
		/// </summary>
		public override bool CanUpChild(ProjectElementBase item)
		{
			if (item is Stretch && m_stretchs.Count>1 && m_stretchs.IndexOf(item as Stretch)>0)
				return true;
			else
				return false;
		}
		
		/// <summary>
		/// Implementación del método UpChild
		/// </summary>
		public override void UpChild(ProjectElementBase item)
		{
			if (item is Stretch)
			{
				int nPos = m_stretchs.IndexOf(item as Stretch);
				if (nPos>0)
				{
					// The start KP of the upper slot and both stretches' substretch lengths must
					// be read before the swap. After the swap, the stretch that moved up starts at
					// the old start with its own lengths, and the other stretch follows from its
					// end.
					KilometricPoint start = m_stretchs[nPos-1].KPStart;
					double[] psk = m_stretchs[nPos].SusbtretchDistances();
					double[] psk2 = m_stretchs[nPos-1].SusbtretchDistances();
					
					// movemos todas las secciones anterioridad a la anterior
					Stretch stretch = m_stretchs[nPos];
					m_stretchs[nPos] = m_stretchs[nPos-1];
					m_stretchs[nPos-1] = stretch;
					RenumberStretchs();
					
					if (JalsafenSettings.Instance.RecalculateKP)
					{
						this.SetStretchPK(m_stretchs[nPos-1], start, psk);
						this.SetStretchPK(m_stretchs[nPos], m_stretchs[nPos-1].KPEnd, psk2);
					}
				}
			}
		}
		
		/// <summary>
		/// Implementación del método CanDowmChild
		/// </summary>
		public override bool CanDownChild(ProjectElementBase item)
		{
			if (item is Stretch && m_stretchs.Count>1 && m_stretchs.IndexOf(item as Stretch)< m_stretchs.Count-1)
				return true;
			else
				return false;
		}
		
		/// <summary>
		/// Implementación del método DownChild
		/// </summary>
		public override void DownChild(ProjectElementBase item)
		{
			if (item is Stretch)
			{
				int nPos = m_stretchs.IndexOf((Stretch)item);
				if (nPos<m_stretchs.Count-1)
				{
					// Same rule as UpChild, mirrored. The stretch that moves into slot nPos takes
					// the old start with its own lengths (psk2), and the moved-down stretch
					// follows it with psk.
					KilometricPoint start = m_stretchs[nPos].KPStart;
					double[] psk = m_stretchs[nPos].SusbtretchDistances();
					double[] psk2 = m_stretchs[nPos+1].SusbtretchDistances();
					
					// movemos todas las secciones anterioridad a la anterior
					Stretch stretch = m_stretchs[nPos];
					m_stretchs[nPos] = m_stretchs[nPos+1];
					m_stretchs[nPos+1] = stretch;
					RenumberStretchs();
					
					if (JalsafenSettings.Instance.RecalculateKP)
					{
						this.SetStretchPK(m_stretchs[nPos], start, psk2);
						this.SetStretchPK(m_stretchs[nPos+1], m_stretchs[nPos].KPEnd, psk);
					}
				}
			}
		}
		
		
		/// <summary>
		/// Implementación del método CanDuplicate
		/// </summary>
		public override bool CanDuplicateChild(ProjectElementBase item)
		{
			if (item is Stretch)
				return true;
			else
				return false;
		}
		
		/// <summary>
		/// Implementación del método DuplicateChild
		/// </summary>
		public override ProjectElementBase DuplicateChild(ProjectElementBase item)
		{
			// Only a Stretch is expected here. Any other item gives null, and the next call throws
			// NullReferenceException.
			Stretch stretch = item as Stretch;
			
			// recogemos las distancias de los subtramos
            double[] psk = stretch.SusbtretchDistances();
				
			// duplicamos el tramo
			Stretch newStretch = this.CreateStretch(stretch);
			// The Index is set to Count before the Add, so it equals the new stretch's position at
			// the end of the list.
			newStretch.Index = m_stretchs.Count; 
			m_stretchs.Add(newStretch); 
				
			// recalculamos los KP a partir del nuevo tramo
			if (m_stretchs.Count>1 && JalsafenSettings.Instance.RecalculateKP)
			{
				// The copy keeps the source's substretch lengths but is shifted to start where the
				// previous last stretch ends.
				this.SetStretchPK(newStretch, m_stretchs[m_stretchs.Count-2].KPEnd, psk);
			}
				
			return newStretch;
		}
		
		/// <summary>
		/// Implementación del método BeginUpdate()
		/// </summary>
		public override void BeginUpdate()
		{
			base.BeginUpdate();
			foreach (Stretch stretch in m_stretchs)
				stretch.BeginUpdate();
		}
		
		/// <summary>
		/// Implementación del método EndUpdate()
		/// </summary>
		public override void EndUpdate()
		{
			base.EndUpdate();
			foreach (Stretch stretch in m_stretchs)
				stretch.EndUpdate();
		}		
		
		
		/// <summary>
		/// Implementación del método Clone
		/// </summary>
		/// <returns>Clon del proyecto</returns>
		protected override ProjectElementBase Cloneme()
		{
			return new Project(this);
		}
		
		#endregion

		#region Implementación Diseño
		
		/// <summary>
		/// Implementación de IsElementValid
		/// </summary>
		/// <returns>true si es válido la información del proyecto</returns>
		protected override bool IsElementValid()
		{
			// An empty or null project name makes the project invalid.
			return m_sName!=null && m_sName!=string.Empty;
        }

        /// <summary>
        /// Implementación de IsChildValid
        /// </summary>
        /// <returns>true si todos los tramos son válidos</returns>
        protected override bool IsChildValid()
        {
			bool bValid = true;
            foreach (Stretch stretch in m_stretchs)
            {
                bValid = bValid && stretch.IsValid;
				if (!bValid)
					break;
            }
            return bValid;
        }
		
		/// <summary>
		/// Implementación de DoUpdate
		/// </summary>
		protected override void DoUpdate()
		{
			foreach(Stretch stretch in m_stretchs)
				stretch.Update();
				
			// eliminar errores antiguos
			m_errorList.ClearElements(this);
				
			// comprobamos el correcto encaje de los KP de los tramos
			if (m_stretchs.Count>0)
			{
				// Stretches are updated before the project's own errors are rebuilt. The first
				// stretch is compared with its own start, so it is never flagged. The comparison
				// is exact double equality, so any drift between a start and the previous end
				// raises an error.
				double kp = m_stretchs[0].KPStart.Value;
				int snumOld = m_stretchs[0].Index;
				foreach (Stretch stretch in m_stretchs)
				{
					if (stretch.KPStart.Value!=kp)
						m_errorList.AddError(ErrorType.Error, this, null, string.Format(Resources.sErrorPKStretchNoCorrelate, stretch.Index, snumOld), true, string.Empty);
					kp = stretch.KPEnd.Value;
					snumOld = stretch.Index;
				}
			}
		}
		#endregion

        #region Overrides

        /// <summary>
        /// Overrides igualdad de proyectos
        /// </summary>
        /// <param name="obj">objeto a comparar</param>
        /// <returns>true si son iguales</returns>
		public override bool Equals (object obj)
		{
            if (obj == null)
                return false;

            // The type must match exactly, so an instance of a subclass never equals a Project.
            // Stretches are compared in order.
            if (obj.GetType() != typeof(Project))
                return false;

            Project project = (Project)obj;
            if (this.m_sReference != project.Reference ||
                this.m_dtProjectDate != project.Date ||
                this.m_sName != project.ProjectName ||
                this.m_sAuthor != project.Author ||
                this.m_sItinerary != project.Itinerary ||
                this.m_pavementType != project.PavementType ||
                this.m_sComments != project.Comments)
                return false;

            if (StretchCount != project.StretchCount)
                return false;

            for (int stretch = 0; stretch < StretchCount; stretch++)
                if (!this[stretch].Equals(project[stretch]))
                    return false;

            return true;
		}
		
		/// <summary>
		/// Implementación de base.GetHashCode()
		/// </summary>
		/// <returns>hasg code del proyecto</returns>
		public override int GetHashCode ()
		{
            // Every string field must be non-null here, otherwise this throws. The constructors
            // set them to "". XOR ignores stretch order, and two equal stretches cancel out, which
            // is still consistent with Equals.
            int nHash = m_sName.GetHashCode() ^
                m_sReference.GetHashCode() ^
                m_dtProjectDate.GetHashCode() ^
                m_sAuthor.GetHashCode() ^
                m_sItinerary.GetHashCode() ^
                m_pavementType.GetHashCode() ^
                m_sComments.GetHashCode();

            foreach (Stretch stretch in this.Stretchs)
                nHash = nHash ^ stretch.GetHashCode();

            return nHash;
		}
		
		/// <summary>
		/// Override del test
		/// </summary>
		/// <returns>test en formato string</returns>
		public override string ToString()
		{
			 StringBuilder sb = new StringBuilder();
            sb.Append("Nombre: ");
            sb.Append(m_sName);
            sb.Append("\nTipo: ");
            sb.Append(m_pavementType.ToString());
            sb.Append("\nFecha: ");
            // The short date format follows the current culture.
            sb.Append(m_dtProjectDate.ToShortDateString());
            sb.Append("\nAutor: ");
            sb.Append(m_sAuthor);
            sb.Append("\nReferencia: ");
            sb.Append(m_sReference);
            sb.Append("\nItinerario: ");
            sb.Append(m_sItinerary);
            sb.Append("\nComentarios: ");
            sb.Append(m_sComments);
            sb.Append("\nNum Tramos: ");
            sb.Append(m_stretchs.Count.ToString());
            return sb.ToString();
        }

        #endregion

        #region Metodos Privados

        /// <summary>
        /// Calcula la nueva distancia de los subtramos de este tramo, siendo un desplazamiento del kp inicial
        /// </summary>
        /// <param name="stretch">Tramo</param>
        /// <param name="kpstart"></param>
		/// <param name="distances"></param>
		private void SetStretchPK(Stretch stretch, KilometricPoint kpstart, double[] distances)
		{
			// asignamos la distancia del tramo
			stretch.KPStart = kpstart;
			
			// creamos la distancia de las diferentes partes del tramos
			int i = 0;
			// distances must hold at least one entry per substretch, in the same order, or this
			// throws IndexOutOfRangeException. Each substretch keeps its length: a start of 10.0
			// with distance 0.5 gives an end of 10.5.
			foreach (Substretch substretch in stretch.Substretchs)
				substretch.KPEnd = (substretch.KPStart + distances[i++]);
		}

        /// <summary>
        /// Cambia el tipo de firma de todos los tramos del firme
        /// </summary>
		private void ChangePavementType()
        {
            foreach (Stretch stretch in m_stretchs)
                stretch.SetPavement(stretch.CreatePavement(m_pavementType));
        }

        /// <summary>
        /// Renumera el indice de todos los tramos
        /// </summary>
		private void RenumberStretchs()
		{
			for (int i = 0; i<m_stretchs.Count; i++)
				m_stretchs[i].Index = i;
		}
		
		#endregion
		
		#region Metodos de Informes

		/// <summary>
		/// Exporta la información del proyecto al modelo de datos
		/// </summary>
		/// <returns></returns>
		private DSCalcModel GenerateData()
		{
			DSCalcModel dsProject = new DSCalcModel();
			DSCalcModel.DTProjectRow project = dsProject.DTProject.NewDTProjectRow();
			project.Name = this.m_sName;
			project.Reference = this.m_sReference;
			project.Path = this.m_sItinerary;
			project.Author = this.m_sAuthor;
			project.Date = this.m_dtProjectDate;
			project.Notes = this.m_sComments;
			dsProject.DTProject.Rows.Add(project);
				
			// obtenemos el nivel máximo de ordenación de las capas dependiendo del tipo de plataforma que se posea
			int nMaximoOrdenacion = 0;
			foreach (Stretch stretch in m_stretchs)
			{
				foreach (Substretch subtretch in stretch.Substretchs)
				{
					switch (subtretch.Section.Platform)
					{
					case PlatformType.EmbankmentLess2m:
						nMaximoOrdenacion = Math.Max(nMaximoOrdenacion, subtretch.Section.Layers.Count-1);
						break;
					case PlatformType.EmbankmentLess2mWhithGroundEnhacement:
						nMaximoOrdenacion = Math.Max(nMaximoOrdenacion, subtretch.Section.Layers.Count-2);
						break;
					case PlatformType.EmbankmentMore2m:
						nMaximoOrdenacion = Math.Max(nMaximoOrdenacion, subtretch.Section.Layers.Count);
						break;
					default:
						break;
					}
				}				
			}

			// llenamos la lista de errores
			List<Notification> list = m_errorList.GetList(null, null, null, true);
			foreach (Notification error in list)
			{
				DSCalcModel.DTErrorRow rowError = dsProject.DTError.NewDTErrorRow();
				rowError.Text = error.Description;
				rowError.ErrorType = (int)error.ErrorType;
				rowError.IDError = error.ErrorID;
				// Errors on other kinds of element leave IDStretch and IDSubstretch unset. -1
				// marks an error tied to a stretch but not to a substretch.
				if (error.ElementAffected is Substretch)
				{
					rowError.IDSubstretch = ((Substretch)error.ElementAffected).Index;
					rowError.IDStretch = ((Substretch)error.ElementAffected).Stretch.Index;
				}
				else if (error.ElementAffected is Pavement)
				{
					rowError.IDStretch = ((Pavement)error.ElementAffected).Stretch.Index;
					rowError.IDSubstretch = -1;
				}
				else if (error.ElementAffected is Stretch)
				{
					rowError.IDStretch = ((Stretch)error.ElementAffected).Index;
					rowError.IDSubstretch = -1;
				}
				else if (error.ElementAffected is SubstretchSection)
				{
					// The container of a SubstretchSection is cast to Substretch, so it must be
					// one.
					rowError.IDSubstretch = ((Substretch)((SubstretchSection)error.ElementAffected).Container).Index;
					rowError.IDStretch = ((Substretch)((SubstretchSection)error.ElementAffected).Container).Stretch.Index;
				}
				dsProject.DTError.Rows.Add(rowError);
			}
				
			// almacenamos los tramos
			foreach (Stretch stretch in m_stretchs)
			{
				DSCalcModel.DTStretchRow rowStretch = dsProject.DTStretch.NewDTStretchRow();
				rowStretch.IDStretch = stretch.Index;
				rowStretch.PKStart = stretch.KPStart.ToString();
				rowStretch.PKEnd = stretch.KPEnd.ToString();
				rowStretch.Notes = stretch.Comments;
				rowStretch.ThermalZone = stretch.ThermalZone.ToString();
				rowStretch.PluviometricZone = stretch.RainyZone.ToString();
				rowStretch.SlopePlus5percent = stretch.SlopeStretch;
				rowStretch.TrafficCategory = stretch.Traffic.TrafficCategory.ToString();
				rowStretch.CalculationAxes = stretch.Traffic.CalculationAxes;
				rowStretch.Errors = GetErrors(stretch, null)+GetErrors(stretch.Pavement, null)+GetErrors(stretch.Pavement.Section, null);
				dsProject.DTStretch.Rows.Add(rowStretch);

				// añadimos el firme del tramo
				if (stretch.Pavement.Section!=null)
					FillSection(dsProject, stretch, null, stretch.Pavement.Section, stretch.Index, -1, -1, !(stretch.Pavement is AsphaltPavement), 0);
				
				// añadimos cada uno de los subtramos
				foreach (Substretch substretch in stretch.Substretchs)
				{
					DSCalcModel.DTSubstretchRow rowSubstretch = dsProject.DTSubstretch.NewDTSubstretchRow();
					rowSubstretch.IDStretch = stretch.Index;
					rowSubstretch.IDSubstretch = substretch.Index;
					rowSubstretch.PKStart = substretch.KPStart.ToString();
					rowSubstretch.PKEnd = substretch.KPEnd.ToString();
					rowSubstretch.Notes = substretch.Comments;
					rowSubstretch.Errors = GetErrors(substretch.Section, null)+GetErrors(substretch, null);
					
					// ajustamos el orden de ejecución
					int nMinisRowsOrder = nMaximoOrdenacion;
					rowSubstretch.SectionType = SubstretchZoneName(substretch);
					switch (substretch.Section.Platform)
					{
					case PlatformType.EmbankmentLess2m:
						nMinisRowsOrder -= substretch.Section.Layers.Count-1;
						break;
					case PlatformType.EmbankmentLess2mWhithGroundEnhacement:
						nMinisRowsOrder -= substretch.Section.Layers.Count-2;
						break;
					case PlatformType.EmbankmentMore2m:
						nMinisRowsOrder -= substretch.Section.Layers.Count;
						break;
					default:
						break;
					}
					dsProject.DTSubstretch.Rows.Add(rowSubstretch);
					
					// An existing pavement gets a single empty ground-level row at the maximum
					// order.
					if (substretch.Section.Platform!=PlatformType.ExistingPavement)
						FillSection(dsProject, stretch, substretch, substretch.Section, stretch.Index, substretch.Index, nMaximoOrdenacion-nMinisRowsOrder, true, nMinisRowsOrder);
					else
						FillEmptyLayerSection(dsProject, stretch, substretch, stretch.Index, substretch.Index, nMinisRowsOrder);
				}
			}

			return dsProject;
		}
		
		
		/// <summary>
		/// Rellena la sección cuando esta esta vacía
		/// </summary>
		/// <param name="dsProject"></param>
		/// <param name="stretch"></param>
		/// <param name="substretch"></param>
		/// <param name="idStretch"></param>
		/// <param name="idSubstetch"></param>
		/// <param name="firstOrder"></param>
		private void FillEmptyLayerSection(    DSCalcModel dsProject, Stretch stretch,  Substretch substretch, int idStretch, int idSubstetch, int firstOrder)
		{
			DSCalcModel.DTSectionRow section = dsProject.DTSection.NewDTSectionRow();
			
			// info del tramo
			section.IDStretch = idStretch;
			section.IDSubstretch = idSubstetch;
			section.Order = firstOrder;
			// The empty row stands for ground level with no layer data. When substretch is null,
			// the substretch KP and zone fields stay unset.
			section.Color = "White";
			section.GroundLevel = true;
			section.Valid = true;
			section.PKStartStretch = stretch.KPStart.ToString();
			section.PKEndStretch = stretch.KPEnd.ToString();
			section.FoundationCategory = (int)stretch.FoundationCategory;
			if (substretch!=null)
			{
				section.PKStartSubstretch = substretch.KPStart.ToString();
				section.PKEndSubstretch = substretch.KPEnd.ToString();
				section.LayerZone = section.FoundationSectionType = SubstretchZoneName(substretch);
				section.FoundationSectionValue = (int)substretch.Section.Platform;
			}
			dsProject.DTSection.Rows.Add(section);
		}

		/// <summary>
		/// Rellena la sección con los datos.
		/// </summary>
		/// <param name="dsProject"></param>
		/// <param name="section"></param>
		private void FillSection(DSCalcModel dsProject, Stretch stretch, Substretch substretch, Section section, int idStretch, int idSubstetch, int groundLevelPos, bool includeLast, int firstOrder)
		{
			int nLayers = 0;
			double dSafetyFactor = -1;			
			string sSafetyParameter = string.Empty;
			string sSafetyReference = string.Empty;
			
			// el factor de seguridad solo se almacena en el cimiento del firme
			if (substretch==null && stretch.Pavement is AsphaltPavement && stretch.Pavement.IsValid)
			{
				MessageResultSafetyFactor msg = stretch.Pavement.Section.MessageResult as MessageResultSafetyFactor;
				dSafetyFactor = msg.SafetyFactor;
				sSafetyParameter = msg.SafetyParameter;
				sSafetyReference = msg.SafetyReference;
			}
			
			foreach (Layer layer in section.Layers)
			{
				// When includeLast is false, the loop stops before the last layer.
				if (!includeLast && nLayers == section.Layers.Count-1)
					break;
				DSCalcModel.DTSectionRow sectionProject = dsProject.DTSection.NewDTSectionRow();
				sectionProject.IDStretch = idStretch;
				sectionProject.IDSubstretch = idSubstetch;
				sectionProject.MaterialName = layer.Material.Name;
				sectionProject.MaterialShortName = layer.Material.ShortName;
				// The last layer gets -1 instead of a thickness.
				sectionProject.Thickness = (nLayers < section.Layers.Count-1) ? layer.Thick : -1;
				// Each channel is averaged with 200 to lighten it, so the result always fits in
				// two hex digits. For example, R=0 gives 100 (64) and R=255 gives 227 (E3).
				sectionProject.Color = string.Format("#{0:X2}{1:X2}{2:X2}", 
				                                     ((layer.Material.Color.R+200) / 2),
				                                     ((layer.Material.Color.G+200) / 2),
				                                     ((layer.Material.Color.B+200) / 2));
				sectionProject.GroundLevel = (nLayers == groundLevelPos);
				sectionProject.Valid = section.IsValid;
				sectionProject.Errors = GetErrors(null, layer);
				switch (layer.LayerZone)
				{
				case LayerZone.EmbankmentCore:
					sectionProject.LayerZone = Resources.sName_EnbankmentCore;
					break;
				case LayerZone.GroundEnhacement:
					sectionProject.LayerZone = Resources.sName_GroundEnhacement;
					break;
				case LayerZone.Ground:
					sectionProject.LayerZone = Resources.sName_NaturalGround;
					break;
				}
				if (layer.Material.HasCBR)
					sectionProject.CBR = layer.CBR;
				else
					sectionProject.CBR = 0.0d;
				sectionProject.Order = firstOrder + nLayers;
				sectionProject.PKStartStretch = stretch.KPStart.ToString();
				sectionProject.PKEndStretch = stretch.KPEnd.ToString();
				sectionProject.FoundationCategory = (int)stretch.FoundationCategory;
				if (substretch!=null)
				{
					sectionProject.PKStartSubstretch = substretch.KPStart.ToString();
					sectionProject.PKEndSubstretch = substretch.KPEnd.ToString();
					sectionProject.FoundationSectionType = this.SubstretchZoneName(substretch);
					sectionProject.FoundationSectionValue = (int)substretch.Section.Platform;
				}
				sectionProject.SecurityRatio = dSafetyFactor;
				sectionProject.SafetyReference = sSafetyReference;
				sectionProject.SafetyParameter = sSafetyParameter;
				dsProject.DTSection.Rows.Add(sectionProject);
				nLayers++;
			}
			
			// In an EmbankmentMore2m section, no layer index equals groundLevelPos (the layer
			// count), so the ground row is added after the layers. Its order is count + (max -
			// count) = max.
			if (section.Platform == PlatformType.EmbankmentMore2m)
				FillEmptyLayerSection(dsProject, stretch, null, idStretch, idSubstetch, nLayers + firstOrder);
		}
		
		/// <summary>
		/// Obtiene en texto la lista de errores
		/// </summary>
		private string GetErrors(ProjectElementBase elem, Layer layer)
		{
			List<Notification> list = m_errorList.GetList(null, elem, layer, true);
			string s = string.Empty;
			if (list.Count>0)
			{
				foreach (Notification notification in list)
				{
					// Only notifications on exactly this layer are kept, so with a null layer only
					// element-level errors appear. The result looks like "(12)(40)", or "" when
					// there are none.
					if (notification.LayerAffected==layer)
						s+= string.Format("({0})", notification.ErrorID);
				}
			}
			return s;
		}
		
		/// <summary>
		/// Obtenemos el nombre correspondiente del subtramo plataforma
		/// </summary>
		private string SubstretchZoneName(Substretch substretch)
		{
			switch (substretch.Section.Platform)
			{
			case PlatformType.Disassemble:
				return "Desmonte";
			case PlatformType.DisassembleWhithGroundEnhacement:
				return "Desmonte con mejora del terreno";
			case PlatformType.EmbankmentLess2m:
				return "Terraplén menor de 2m";
			case PlatformType.EmbankmentLess2mWhithGroundEnhacement:
				return "Terraplén menor de 2m con mejora del terreno";
			case PlatformType.EmbankmentMore2m:
				return "Terraplén mayor de 2m";
			case PlatformType.ExistingPavement:
				return "Pavimento existente";
			default:
				// Any other platform, such as Pavement, throws. Report generation then fails for
				// that substretch.
				throw new NotImplementedException(string.Format("El tipo de seccíón {0} no es válido para cimiento del firme", substretch.Section.Platform));
			}	
		}
		#endregion


        #region Propiedades de Inicialización

		/// <summary>
		/// Modelo de datos del proyecto para informes
		/// </summary>
		public DSCalcModel Data
		{
			// A new dataset is built on every read.
			get { return GenerateData(); }
		}
		#endregion
		
		#region Metodos

		/// <summary>
		/// Comprueba la correlación de la p.k. de un las secciones y subsecciones de los tramos
		/// anterior y posterior con el que se está modificando la p.k.
		/// </summary>
		internal void UpdateKP(int index)
		{
			// The neighbouring stretches are changed to match this stretch, never the other way
			// round. index must be a valid position.
			if (index>0)
			{
				if (m_stretchs[index-1].KPEnd.Value!=m_stretchs[index].KPStart.Value)
				{
					m_stretchs[index-1].KPEnd = m_stretchs[index].KPStart;
				}
			}
			if (index<m_stretchs.Count-1)
			{
				if (m_stretchs[index+1].KPStart.Value!=m_stretchs[index].KPEnd.Value)
				{
					m_stretchs[index+1].KPStart = m_stretchs[index].KPEnd;
				}
			}	
		}

		#endregion
		
	}
}
