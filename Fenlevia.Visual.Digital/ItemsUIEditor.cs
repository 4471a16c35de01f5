/*
 * Edits a control's item list in a modal dialog from the property grid. EditValue lets ItemsUIDlg
 * work on a copy of the ArrayList, keeps the copy only on OK, then assigns the result to the
 * owning RadioButton or ComboBox and calls UpdateView.
 */
namespace Fenlevia.Visual.Digital
{
	using System;
	using System.Collections;
	using Mp.Base;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.Drawing.Design;
	using System.Windows.Forms;
	using System.Windows.Forms.Design;
	using System.Security.Permissions;

	[PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
	public class ItemsUIEditor :UITypeEditor
	{
		// Constructor
		public ItemsUIEditor ()
		{
		}
	
		// Modal edit style
		public override UITypeEditorEditStyle GetEditStyle( ITypeDescriptorContext context )
		{
			return UITypeEditorEditStyle.Modal;
		}
	
		// Display ItemsUIDlg
		public override object EditValue( ITypeDescriptorContext context , IServiceProvider provider , object value )
		{
			// When value is not an ArrayList the dialog is skipped, and this empty list is
			// assigned and returned.
			ArrayList newitems = new ArrayList();
			ICustomTypeDescriptor descriptor;
			Control con;
			if (value.GetType() == typeof(ArrayList))
			{
				ArrayList items = (ArrayList)value;
				// Copying lets Cancel fall back to the untouched original; each element must be a
				// ControlItem or the cast throws.
				foreach(ControlItem item in items)
					newitems.Add(item);
				ItemsUIDlg dlg = new ItemsUIDlg(newitems);
				System.Windows.Forms.DialogResult result = dlg.ShowDialog();
				dlg.Dispose();
				if (result != DialogResult.OK)
					newitems = items;
			}
			// Mono's PropertyGrid hands over the descriptor's property owner, the control itself.
			descriptor = context.Instance as ICustomTypeDescriptor;
			con = (Control)(descriptor != null ? descriptor.GetPropertyOwner(null) : context.Instance);
			if (con is RadioButton)
			{
				RadioButton rb = (RadioButton)con;
				rb.Items = newitems;
				rb.UpdateView();
			}
			if (con is ComboBox)
			{
				ComboBox cb = (ComboBox)con;
				cb.Items = newitems;
				cb.UpdateView();
			}
			return newitems;
		}
	}
}
