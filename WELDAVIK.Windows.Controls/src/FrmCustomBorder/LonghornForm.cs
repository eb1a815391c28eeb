namespace WELDAVIK.Windows.Controls.FrmCustomBorder
{
    /// <summary>
    /// Base form of the main window. The custom border that the CustomBorder_* resources were drawn
    /// for is not painted: the window keeps the border of the system (Mono/X11 included).
    /// </summary>
    public class LonghornForm : System.Windows.Forms.Form
    {
        public LonghornForm()
        {
        }
    }
}
