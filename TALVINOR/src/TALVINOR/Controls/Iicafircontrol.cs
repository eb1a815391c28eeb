/*
 * Internal contract for a control that is given a ProjectElementBase through InitializeData and
 * exposes separate update calls for the element and its interface fields.
 */
namespace TALVINOR.Controls
{
	using ObdeRix;

	internal interface Iicafircontrol
	{
		void InitializeData(ProjectElementBase icafirelement);
		void UpdateElement();
		void UpdateInterfaceFields();
	}
}
