/*
 * Declares a three-method contract: one takes a ProjectElementBase, and two parameterless update
 * methods return nothing.
 */
using ObdeRix;

namespace TALVINOR.Controls
{
    interface Iicafircontrol
    {
        void InitializeData(ProjectElementBase icafirelement);

        void UpdateInterfaceFields();

        void UpdateElement();
    }
}
