// Stand-in for DevExpress.XtraEditors (no registry serves it): the editors EPOD's forms use, each
// over the Windows Forms control that does the same work. EditValue is the editor's value; a change
// raises EditValueChanged and is written at once to the row EditValue is bound to.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Binds each control's data bindings as it is added, as Windows Forms does on Windows; Mono
    /// binds them only when the form is shown.
    /// </summary>
    public class XtraForm : Form
    {
        public XtraForm()
        {
            BindingContext = new BindingContext();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            e.Control.BindingContext = BindingContext;
        }
    }

    /// <summary>
    /// Sizes itself to its text, as DevExpress labels do.
    /// </summary>
    public class LabelControl : Label
    {
        public LabelControl()
        {
            AutoSize = true;
        }
    }

    public class SimpleButton : Button
    {
    }

    internal static class EditValue
    {
        /// <summary>
        /// Writes the value to the bound row itself: Mono's Binding.WriteValue does nothing until
        /// the form is shown.
        /// </summary>
        internal static void Changed(Control editor, object value, EventHandler handler)
        {
            var binding = editor.DataBindings["EditValue"];
            var rows = binding == null ? null : binding.BindingManagerBase;
            if (rows != null && rows.Position >= 0)
            {
                var property = rows.GetItemProperties().Find(binding.BindingMemberInfo.BindingField, true);
                property.SetValue(rows.Current, Convert.ChangeType(value, property.PropertyType));
            }
            if (handler != null)
            {
                handler(editor, EventArgs.Empty);
            }
        }
    }

    public class TextEdit : TextBox
    {
        public TextEdit()
        {
            Properties = new RepositoryItemTextEdit(this);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemTextEdit Properties { get; private set; }

        [Bindable(true)]
        public object EditValue
        {
            get { return Text; }
            set { Text = value == null ? string.Empty : value.ToString(); }
        }

        public event EventHandler EditValueChanged;

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            XtraEditors.EditValue.Changed(this, EditValue, EditValueChanged);
        }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            Multiline = true;
            AcceptsReturn = true;
            ScrollBars = ScrollBars.Vertical;
            Properties = new RepositoryItemMemoEdit(this);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemMemoEdit Properties { get; private set; }
    }

    public class ComboBoxEdit : ComboBox
    {
        public ComboBoxEdit()
        {
            Properties = new RepositoryItemComboBox(this);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemComboBox Properties { get; private set; }

        [Bindable(true)]
        public object EditValue
        {
            get { return Text; }
            set { Text = value == null ? string.Empty : value.ToString(); }
        }

        public event EventHandler EditValueChanged;

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            XtraEditors.EditValue.Changed(this, EditValue, EditValueChanged);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (SelectedItem != null && Text != SelectedItem.ToString())
            {
                Text = SelectedItem.ToString();
            }
        }
    }

    public class SpinEdit : NumericUpDown
    {
        public SpinEdit()
        {
            Properties = new RepositoryItemSpinEdit(this);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemSpinEdit Properties { get; private set; }

        [Bindable(true)]
        public object EditValue
        {
            get { return Value; }
            set { Value = Math.Max(Minimum, Math.Min(Maximum, Convert.ToDecimal(value ?? 0m))); }
        }

        public event EventHandler EditValueChanged;

        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            XtraEditors.EditValue.Changed(this, EditValue, EditValueChanged);
        }

        /// <summary>
        /// Takes the typed text as the value when the editor is left, as Windows does; Mono's
        /// NumericUpDown puts its old value back instead. UserEdit is not asked: Mono leaves it
        /// false after rewriting an unchanged text, so a number typed next would be lost.
        /// </summary>
        protected override void OnLeave(EventArgs e)
        {
            ValidateEditText();
            base.OnLeave(e);
        }
    }

    public class CheckEdit : CheckBox
    {
        public CheckEdit()
        {
            Properties = new RepositoryItemCheckEdit(this);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemCheckEdit Properties { get; private set; }

        [Bindable(true)]
        public object EditValue
        {
            get { return Checked; }
            set { Checked = value is bool && (bool)value; }
        }

        public event EventHandler EditValueChanged;

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            XtraEditors.EditValue.Changed(this, EditValue, EditValueChanged);
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// The Properties of an editor; settings the Windows Forms control has are passed to it.
    /// </summary>
    public class RepositoryItem : ISupportInitialize
    {
        public EditValueChangedFiringMode EditValueChangedFiringMode { get; set; }

        public BorderStyles BorderStyle { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private readonly TextBoxBase owner;

        public RepositoryItemTextEdit(TextBoxBase owner)
        {
            this.owner = owner;
        }

        public int MaxLength
        {
            get { return owner.MaxLength; }
            set { owner.MaxLength = value; }
        }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        public RepositoryItemMemoEdit(TextBoxBase owner) : base(owner)
        {
        }

        /// <summary>
        /// Lines the editor shows; the designer's Size already gives it that height.
        /// </summary>
        public int LinesCount { get; set; }
    }

    public class RepositoryItemComboBox : RepositoryItem
    {
        private readonly ComboBox owner;

        public RepositoryItemComboBox(ComboBox owner)
        {
            this.owner = owner;
        }

        public ComboBox.ObjectCollection Items
        {
            get { return owner.Items; }
        }

        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
    }

    public class RepositoryItemSpinEdit : RepositoryItem
    {
        private readonly NumericUpDown owner;

        public RepositoryItemSpinEdit(NumericUpDown owner)
        {
            this.owner = owner;
        }

        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();

        public MaskProperties Mask { get; } = new MaskProperties();

        public bool IsFloatValue
        {
            get { return owner.DecimalPlaces > 0; }
            set { owner.DecimalPlaces = value ? 2 : 0; }
        }

        public decimal MaxValue
        {
            get { return owner.Maximum; }
            set { owner.Maximum = value; }
        }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private readonly CheckBox owner;

        public RepositoryItemCheckEdit(CheckBox owner)
        {
            this.owner = owner;
        }

        public string Caption
        {
            get { return owner.Text; }
            set { owner.Text = value; }
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines
    {
        Combo
    }

    public enum BorderStyles
    {
        Default
    }

    public enum EditValueChangedFiringMode
    {
        Default
    }

    /// <summary>
    /// A button beside the editor's text; the Windows Forms controls draw their own.
    /// </summary>
    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
        }

        public ButtonPredefines Kind { get; private set; }
    }

    public class EditorButtonCollection : System.Collections.Generic.List<EditorButton>
    {
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType
    {
        None
    }

    /// <summary>
    /// Only MaskType.None is used: the text is taken as typed.
    /// </summary>
    public class MaskProperties
    {
        public string EditMask { get; set; }

        public MaskType MaskType { get; set; }
    }
}
