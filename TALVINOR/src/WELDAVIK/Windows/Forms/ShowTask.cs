/*
 * Handler signature that takes the sender object and a ShowTasksEventArgs, and returns nothing.
 */
namespace WELDAVIK.Windows.Forms
{
	public delegate void ShowTaskDelegate(object sender, ShowTasksEventArgs args);
}
