/*
 * Contract for a container with a help on/off flag, a ShowHelp call taking a URL string, and a
 * settable TaskManager.
 */
namespace WELDAVIK.Windows.Forms
{
	public interface IHelpContainer
	{
		bool HelpEnabled { get; set; }
		void ShowHelp(string url);
		TaskManager Manager { get; set; }
	}
}
