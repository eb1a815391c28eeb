/*
 * Fills a combo box with localized labels, one per enum member, each looked up by prefix plus
 * member name.
 */
using System;
using System.Text;

using System.Windows.Forms;

namespace TALVINOR
{
	class WinFormsUtils
	{
		public static void FillComboFormEnum(Type enumType, System.Resources.ResourceManager resManager, string prefix, ComboBox combo)
		{
			string[] names = System.Enum.GetNames(enumType);
			combo.BeginUpdate();
			combo.Items.Clear();
			foreach (string name in names)
			{
				// For example, prefix "Mode_" and member Fast look up the key "Mode_Fast".
				combo.Items.Add(resManager.GetString(prefix + name));
			}
			combo.EndUpdate();
		}

	}
}
