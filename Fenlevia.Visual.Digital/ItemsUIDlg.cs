/*
 * Lists ControlItem entries and edits the passed list directly. Every button handler changes
 * _items first and then rebuilds the ListBox through Fill, which also sets the selection.
 * Selecting an entry copies its text and value into the edit boxes, and Add and Change build a new
 * item from them.
 */
namespace Fenlevia.Visual.Digital
{
	using System;
	using System.Collections;
	using System.Drawing;
	using System.Windows.Forms;
	using Mp.Base;

	// Edits the given list in place. Items are replaced, never changed, because the editor
	// hands over a copy of the list that still shares its items with the original.
	public class ItemsUIDlg : Form
	{
		private ArrayList _items;
		internal ListBox _list = new ListBox();
		internal TextBox _text = new TextBox();
		internal NumericUpDown _value = new NumericUpDown();

		public ItemsUIDlg(ArrayList items)
		{
			_items = items;
			Text = "Items";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(300, 264);
			_list.SetBounds(8, 8, 200, 160);
			_list.SelectedIndexChanged += delegate
			{
				ControlItem item = (ControlItem)_list.SelectedItem;
				if (item == null)
					return;
				_text.Text = item.Text;
				// The item's double value is shown as a decimal with three places in a box limited
				// to the int range.
				_value.Value = (decimal)item.Value;
			};
			_text.SetBounds(8, 180, 120, 20);
			_value.SetBounds(136, 180, 72, 20);
			_value.DecimalPlaces = 3;
			_value.Minimum = int.MinValue;
			_value.Maximum = int.MaxValue;
			Controls.AddRange(new Control[] { _list, _text, _value });
			AddButton("Up", 216, 8, delegate { MoveItem(-1); });
			AddButton("Down", 216, 38, delegate { MoveItem(1); });
			AddButton("Remove", 216, 68, delegate { RemoveItem(); });
			AddButton("Add", 216, 178, delegate { AddItem(); });
			AddButton("Change", 216, 208, delegate { ChangeItem(); });
			// OK and Cancel have no click handler; their DialogResult closes the dialog.
			AcceptButton = AddButton("OK", 136, 236, null);
			((Button)AcceptButton).DialogResult = DialogResult.OK;
			CancelButton = AddButton("Cancel", 216, 236, null);
			((Button)CancelButton).DialogResult = DialogResult.Cancel;
			// An empty list starts with no selection, index -1.
			Fill(_items.Count > 0 ? 0 : -1);
		}

		private Button AddButton(string text, int x, int y, EventHandler click)
		{
			Button button = new Button();
			button.Text = text;
			button.SetBounds(x, y, 76, 24);
			button.Click += click;
			Controls.Add(button);
			return button;
		}

		internal void AddItem()
		{
			_items.Add(NewItem());
			Fill(_items.Count - 1);
		}

		internal void ChangeItem()
		{
			int i = _list.SelectedIndex;
			if (i < 0)
				return;
			_items[i] = NewItem();
			Fill(i);
		}

		internal void RemoveItem()
		{
			int i = _list.SelectedIndex;
			if (i < 0)
				return;
			_items.RemoveAt(i);
			// Example: removing the last of three items, at index 2, selects index 1; removing the
			// only item selects -1.
			Fill(Math.Min(i, _items.Count - 1));
		}

		internal void MoveItem(int step)
		{
			int i = _list.SelectedIndex, j = i + step;
			// Up on the first item and Down on the last do nothing.
			if (i < 0 || j < 0 || j >= _items.Count)
				return;
			object item = _items[i];
			_items[i] = _items[j];
			_items[j] = item;
			Fill(j);
		}

		private ControlItem NewItem()
		{
			return new ControlItem(_text.Text, (double)_value.Value);
		}

		private void Fill(int selected)
		{
			_list.Items.Clear();
			_list.Items.AddRange(_items.ToArray());
			_list.SelectedIndex = selected;
		}
	}
}
