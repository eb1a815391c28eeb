using System;

namespace TALVINOR {
	
	/// <summary>
	/// Los tipos de reporte de un calculo son
	/// - simple: que se muestran los parámetros de cálculo iniciales de la plantilla 
	/// - doble: que se muestran los parámetros de cálculo y los necesarios para luego hacer mejorar el proyecto 
	/// - de trabajo: que se muestran los parámetros de cálculo y los necesarios para luego trabajar con el cálculo 
	/// - de proyecto: que  se muestran todos los parámetros de cálculos de la plantilla 
	/// </summary>
	public enum CalcTypeReport { 

		/// <summary>
		/// Numbers are set explicitly, so stored or compared values keep their meaning even if
		/// members are reordered.
		/// </summary>
		Simple = 0,
		Double = 1,
		Work = 2,
		Project = 3
	}
}
