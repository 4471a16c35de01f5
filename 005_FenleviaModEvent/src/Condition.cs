using System;
using System.Windows.Forms;

namespace Fenlevia.Mod.Event
{
	/// <summary>
	/// The comparison of a signal's value with a limit that raises an event or lets a control
	/// station's signals pass.
	/// </summary>
	internal static class Condition
	{
		public static readonly String[] Comparisons = { ">", ">=", "<", "<=", "==", "!=" };

		public static ComboBox ComparisonBox(String comparison)
		{
			ComboBox box = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 60 };
			box.Items.AddRange(Comparisons);
			box.SelectedIndex = Math.Max(0, Array.IndexOf(Comparisons, comparison));
			return box;
		}
	}
}
