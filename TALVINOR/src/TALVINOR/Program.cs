using System;
using System.Windows.Forms;

namespace TALVINOR
{
    static class Program
    {
        /// <summary>
        /// Punto de entrada de la aplicación. El primer argumento, si lo hay, es el proyecto
        /// (.jalsafen) o la plantilla (.icafirat/.icafirct) que se abre al cargar la ventana.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FrmMain(args));
        }
    }
}
