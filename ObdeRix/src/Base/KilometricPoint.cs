using System;

namespace ObdeRix.Base
{
    /// <summary>
    /// Punto kilométrico (P.K.), en kilómetros. Es un tipo valor y se compara por valor: el
    /// manejador de estados lo guarda como propiedad simple y lo compara con Equals.
    /// </summary>
    [Serializable]
    public struct KilometricPoint
    {
        private double m_dblValue;

        public KilometricPoint(double value)
        {
            m_dblValue = value;
        }

        public double Value
        {
            get { return m_dblValue; }
            set { m_dblValue = value; }
        }

        public KilometricPoint Clone()
        {
            return new KilometricPoint(m_dblValue);
        }

        public static KilometricPoint operator +(KilometricPoint kp, double distance)
        {
            return new KilometricPoint(kp.m_dblValue + distance);
        }

        public static KilometricPoint operator -(KilometricPoint kp, double distance)
        {
            return new KilometricPoint(kp.m_dblValue - distance);
        }

        public override bool Equals(object obj)
        {
            return obj is KilometricPoint && ((KilometricPoint)obj).m_dblValue == m_dblValue;
        }

        public override int GetHashCode()
        {
            return m_dblValue.GetHashCode();
        }

        /// <summary>
        /// Formato "km+metros", por ejemplo 12.3456 da "12+346".
        /// </summary>
        public override string ToString()
        {
            long metres = (long)Math.Round(m_dblValue * 1000);
            return string.Format(Resources.sFormat_KPoint, metres / 1000, metres % 1000);
        }
    }
}
