/*
 * Declares a help-container contract with a help toggle, a settable TaskManager and ShowHelp
 * taking a URL string, plus a task delegate.
 */
namespace WELDAVIK.Windows.Forms
{
    public interface IHelpContainer
    {
        bool HelpEnabled { get; set; }

        TaskManager Manager { get; set; }

        void ShowHelp(string url);
    }

    public delegate void ShowTaskDelegate(object sender, ShowTasksEventArgs args);
}
