namespace ObdeRix.Base
{
    /// <summary>
    /// Declara un tipo de dato propietario con dos campos para alojar una posición vectorial en 2D. En este caso es
    /// Alzado
    /// </summary>
    internal struct PointD
    {
        public double X;
        public double Y;

        public PointD(double x, double y)
        {
            X = x;
            Y = y;
        }
    }
}
