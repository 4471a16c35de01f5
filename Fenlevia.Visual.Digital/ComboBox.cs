/*
 * Wraps a drop-down-only WinForms combo box that fills the control. Items is edited through
 * ItemsUIEditor, and nothing shows until UpdateView clears the inner list and copies the items in.
 */
namespace Fenlevia.Visual.Digital
{
	using System.Collections;
	using System.ComponentModel;
	using System.Drawing.Design;
	using System.Windows.Forms;

	// Digital visual showing its items as the entries of a drop-down list.
	public class ComboBox : UserControl
	{
		private ArrayList _items = new ArrayList();
		internal System.Windows.Forms.ComboBox _combo = new System.Windows.Forms.ComboBox();

		public ComboBox()
		{
			_combo.DropDownStyle = ComboBoxStyle.DropDownList;
			_combo.Dock = DockStyle.Fill;
			Controls.Add(_combo);
		}

		[Editor(typeof(ItemsUIEditor), typeof(UITypeEditor))]
		public ArrayList Items
		{
			get { return _items; }
			// Replacing the list does not refresh the view; UpdateView has to follow.
			set { _items = value; }
		}

		public void UpdateView()
		{
			_combo.Items.Clear();
			_combo.Items.AddRange(_items.ToArray());
		}
	}
}
