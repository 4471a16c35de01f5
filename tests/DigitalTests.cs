/*
 * Tests the items editor used by the digital RadioButton and ComboBox controls, both through the
 * designer-style EditValue call and by driving ItemsUIDlg directly. EditValue shows the dialog
 * modally and blocks, so Edit hooks Application.Idle to act on the dialog once it is visible. The
 * tests check that OK installs a new list and refreshes the control's view, that Cancel leaves the
 * original list untouched, and that the dialog reorders and replaces entries in the list it was
 * given.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Fenlevia.Visual.Digital;
using Mp.Base;
using Xunit;

namespace Fenlevia.Tests
{
    public class DigitalTests
    {
        // Edits the control's items as a property grid does, acting on the modal dialog once it is open.
        static object Edit(Control control, object value, Action<ItemsUIDlg> act)
        {
            // The handler removes itself before acting, so it runs once even though Idle fires
            // many times while the dialog is open.
            EventHandler idle = null;
            idle = delegate
            {
                ItemsUIDlg dlg = Application.OpenForms.OfType<ItemsUIDlg>().FirstOrDefault();
                // Idle can fire before the modal dialog is shown, so the handler waits until it
                // exists and is visible.
                if (dlg == null || !dlg.Visible)
                    return;
                Application.Idle -= idle;
                act(dlg);
            };
            Application.Idle += idle;
            // Blocks until act closes the dialog, then returns the editor's result.
            return Editor(control, value);
        }

        static object Editor(Control control, object value)
        {
            // The context hands the editor the control's type descriptor as its instance, not the
            // control itself.
            ICustomTypeDescriptor descriptor = TypeDescriptor.GetProvider(control).GetTypeDescriptor(control);
            return new ItemsUIEditor().EditValue(new Context { Instance = descriptor }, null, value);
        }

        [Fact]
        public void OkReplacesRadioButtonItemsAndView()
        {
            Fenlevia.Visual.Digital.RadioButton rb = new Fenlevia.Visual.Digital.RadioButton();
            ArrayList original = new ArrayList { new ControlItem("Off", 0) };
            rb.Items = original;
            object result = Edit(rb, original, dlg =>
            {
                dlg._text.Text = "On";
                dlg._value.Value = 1;
                dlg.AddItem();
                dlg.AcceptButton.PerformClick();
            });
            // OK returns a new list that becomes the control's Items, leaving original with its
            // single item.
            Assert.Same(result, rb.Items);
            Assert.Equal(new[] { "Off", "On" }, rb.Items.Cast<ControlItem>().Select(i => i.Text));
            // The radio buttons are rebuilt to match, one child control per item.
            Assert.Equal(new[] { "Off", "On" }, rb.Controls.Cast<Control>().Select(c => c.Text));
            Assert.Single(original);
        }

        [Fact]
        public void CancelKeepsComboBoxItems()
        {
            Fenlevia.Visual.Digital.ComboBox cb = new Fenlevia.Visual.Digital.ComboBox();
            ArrayList original = new ArrayList { new ControlItem("Off", 0) };
            cb.Items = original;
            object result = Edit(cb, original, dlg =>
            {
                dlg.RemoveItem();
                dlg.CancelButton.PerformClick();
            });
            // Cancel returns the list passed in, and the removal made in the dialog never reaches
            // it.
            Assert.Same(original, result);
            Assert.Same(original, cb.Items);
            Assert.Single(original);
            Assert.Equal("Off", cb._combo.Items[0].ToString());
        }

        [Fact]
        public void NonListValueGivesEmptyItems()
        {
            Fenlevia.Visual.Digital.ComboBox cb = new Fenlevia.Visual.Digital.ComboBox();
            cb.Items = new ArrayList { new ControlItem("Off", 0) };
            // A value that is not a list resets the control to no items, both in Items and in the
            // inner combo box.
            Editor(cb, "x");
            Assert.Empty(cb.Items);
            Assert.Empty(cb._combo.Items);
        }

        [Fact]
        public void DialogMovesAndReplacesItemsWithoutChangingThem()
        {
            ControlItem a = new ControlItem("A", 0);
            ArrayList items = new ArrayList { a, new ControlItem("B", 1) };
            ItemsUIDlg dlg = new ItemsUIDlg(items);
            dlg.MoveItem(1);
            dlg.MoveItem(1);
            // The two moves leave B first, changing the list passed to the dialog.
            Assert.Equal("B", items[0].ToString());
            dlg._text.Text = "C";
            dlg.ChangeItem();
            // ChangeItem puts a new item in the second slot, so the A object keeps its text.
            Assert.Equal(new[] { "B", "C" }, items.Cast<object>().Select(i => i.ToString()));
            Assert.Equal("A", a.Text);
        }

        /// <summary>
        /// Minimal design-time context: no container, no property descriptor or services, and
        /// changes are always allowed.
        /// </summary>
        class Context : ITypeDescriptorContext
        {
            public object Instance { get; set; }
            public IContainer Container => null;
            public PropertyDescriptor PropertyDescriptor => null;
            public bool OnComponentChanging() => true;
            public void OnComponentChanged() { }
            public object GetService(Type serviceType) => null;
        }
    }
}
