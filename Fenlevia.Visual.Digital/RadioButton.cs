/*
 * Turns each ControlItem into a WinForms radio button in UpdateView, each as wide as the control
 * and stacked by its own default height.
 */
namespace Fenlevia.Visual.Digital
{
	using System.Collections;
	using System.ComponentModel;
	using System.Drawing.Design;
	using System.Windows.Forms;
	using Mp.Base;

	// Digital visual showing one radio button per item, stacked top down.
	public class RadioButton : UserControl
	{
		private ArrayList _items = new ArrayList();

		[Editor(typeof(ItemsUIEditor), typeof(UITypeEditor))]
		public ArrayList Items
		{
			get { return _items; }
			set { _items = value; }
		}

		public void UpdateView()
		{
			// Disposing the first child also removes it from Controls, so the loop ends once all
			// old buttons are gone.
			while (Controls.Count > 0)
				Controls[0].Dispose();
			int y = 0;
			foreach (ControlItem item in _items)
			{
				System.Windows.Forms.RadioButton button = new System.Windows.Forms.RadioButton();
				button.Text = item.Text;
				button.SetBounds(0, y, Width, button.Height);
				y += button.Height;
				Controls.Add(button);
			}
		}
	}
}
