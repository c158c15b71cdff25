// Stands in for DevExpress (DevExpress.XtraEditors): the form, buttons, labels and editors the forms use,
// each built on the System.Windows.Forms control that does the same work.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>
    /// Only Combo exists here; DevExpress defines many more button kinds.
    /// </summary>
    public enum ButtonPredefines { Combo }

    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

    public enum BorderStyles { Default, NoBorder, Simple, Style3D }

    public class EditorButton
    {
        /// <summary>
        /// The kind is dropped, so the button keeps nothing, unlike the DevExpress EditorButton,
        /// which holds it in Kind.
        /// </summary>
        public EditorButton(ButtonPredefines kind) { }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, Simple }

    public class MaskProperties
    {
        public string EditMask { get; set; } = "";
        public MaskType MaskType { get; set; }
        public bool SaveLiteral { get; set; } = true;
        public bool UseMaskAsDisplayFormat { get; set; }

        internal bool Active => MaskType == MaskType.Simple && EditMask.Length > 0;

        /// <summary>Places the digits of Value into the mask's 0 and 9 positions, literals between them.</summary>
        internal string Format(string Value)
        {
            string digits = Digits(Value);
            var sb = new StringBuilder();
            int next = 0;
            foreach (char c in EditMask)
            {
                // Only 0 and 9 take characters, both as required digits; in DevExpress simple
                // masks 9 is an optional digit and letters such as L and A are placeholders, which
                // count as literals here.
                if (c == '0' || c == '9')
                {
                    if (next == digits.Length) break;
                    sb.Append(digits[next++]);
                }
                else if (next < digits.Length)
                    sb.Append(c);
            }
            return sb.ToString();
        }

        internal static string Digits(string Value)
        {
            var sb = new StringBuilder();
            foreach (char c in Value ?? "")
                if (char.IsDigit(c)) sb.Append(c);
            return sb.ToString();
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : ISupportInitialize
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private readonly TextEdit owner;
        private int maxLength;
        internal RepositoryItemTextEdit(TextEdit owner) { this.owner = owner; }

        public MaskProperties Mask { get; } = new MaskProperties();

        /// <summary>0 is no limit; a mask sets its own length.</summary>
        public int MaxLength
        {
            get { return maxLength; }
            set { maxLength = value; owner.MaxLength = Mask.Active || value == 0 ? 32767 : value; }
        }

        public bool ReadOnly
        {
            get { return owner.ReadOnly; }
            set { owner.ReadOnly = value; }
        }

        public CharacterCasing CharacterCasing
        {
            get { return owner.CharacterCasing; }
            set { owner.CharacterCasing = value; }
        }

        public char PasswordChar
        {
            get { return owner.PasswordChar; }
            set { owner.PasswordChar = value; }
        }
    }

    public class ComboBoxItemCollection
    {
        private readonly ComboBox owner;
        internal ComboBoxItemCollection(ComboBox owner) { this.owner = owner; }
        public int Count => owner.Items.Count;
        public void Add(object item) { owner.Items.Add(item); }
        public void AddRange(object[] items) { owner.Items.AddRange(items); }
        public void Clear() { owner.Items.Clear(); }
    }

    public class RepositoryItemComboBox : RepositoryItem
    {
        private readonly ComboBox owner;
        internal RepositoryItemComboBox(ComboBox owner) { this.owner = owner; Items = new ComboBoxItemCollection(owner); }
        public ComboBoxItemCollection Items { get; }
        public List<EditorButton> Buttons { get; } = new List<EditorButton>();
        /// <summary>Both styles leave a pick-only list.</summary>
        public TextEditStyles TextEditStyle { get; set; }

        public int DropDownRows
        {
            get { return owner.MaxDropDownItems; }
            set { owner.MaxDropDownItems = Math.Max(1, Math.Min(100, value)); }
        }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private readonly CheckBox owner;
        /// <summary>
        /// Made with no check box, as a grid's ColumnEdit is, this item has nowhere to keep Caption
        /// or GlyphAlignment and Caption reads null, whereas the DevExpress item stores both
        /// itself.
        /// </summary>
        public RepositoryItemCheckEdit() { }
        internal RepositoryItemCheckEdit(CheckBox owner) { this.owner = owner; }

        public string Caption
        {
            get { return owner?.Text; }
            set { owner.Text = value; }
        }

        public HorzAlignment GlyphAlignment
        {
            get { return owner.CheckAlign == ContentAlignment.MiddleRight ? HorzAlignment.Far : HorzAlignment.Near; }
            set { owner.CheckAlign = value == HorzAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft; }
        }
    }
}

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form
    {
    }

    public class SimpleButton : Button
    {
        /// <summary>
        /// The button never reads Appearance, so its settings change nothing, unlike DevExpress.
        /// </summary>
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public enum LabelAutoSizeMode { Default, None }

    public class LabelControl : Label
    {
        private LabelAutoSizeMode autoSizeMode;
        private BorderStyles borderStyle;

        public LabelControl() { AutoSize = true; }

        /// <summary>None keeps the designer's size, so a 2-pixel Style3D label draws a separator line.</summary>
        public LabelAutoSizeMode AutoSizeMode
        {
            get { return autoSizeMode; }
            set { autoSizeMode = value; AutoSize = value != LabelAutoSizeMode.None; }
        }

        public new BorderStyles BorderStyle
        {
            get { return borderStyle; }
            set
            {
                borderStyle = value;
                base.BorderStyle = value == BorderStyles.Style3D ? System.Windows.Forms.BorderStyle.Fixed3D
                    : value == BorderStyles.Simple ? System.Windows.Forms.BorderStyle.FixedSingle : System.Windows.Forms.BorderStyle.None;
            }
        }
    }

    public class TextEdit : TextBox
    {
        public TextEdit() { Properties = new RepositoryItemTextEdit(this); }

        public RepositoryItemTextEdit Properties { get; }

        public event EventHandler EditValueChanged;

        /// <summary>The text, never null; with a mask that saves no literals, only the digits typed.</summary>
        public object EditValue
        {
            get { return Properties.Mask.Active && !Properties.Mask.SaveLiteral ? MaskProperties.Digits(Text) : Text; }
            set { Text = value?.ToString() ?? ""; }
        }

        public override string Text
        {
            get { return base.Text; }
            set { base.Text = Properties.Mask.Active ? Properties.Mask.Format(value) : value; }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            EditValueChanged?.Invoke(this, e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (Properties.Mask.Active && !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
                e.Handled = true;
            base.OnKeyPress(e);
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            if (Properties.Mask.Active)
                Text = base.Text;
            base.OnValidating(e);
        }
    }

    /// <summary>A pick-only list: setting Text to a listed item selects it, setting "" clears the choice.</summary>
    public class ComboBoxEdit : ComboBox
    {
        private static readonly System.Windows.Forms.ToolTip Tips = new System.Windows.Forms.ToolTip();

        public ComboBoxEdit()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            Properties = new RepositoryItemComboBox(this);
        }

        public RepositoryItemComboBox Properties { get; }

        public string ToolTip
        {
            get { return Tips.GetToolTip(this); }
            set { Tips.SetToolTip(this, value); }
        }

        public override string Text
        {
            get { return base.Text; }
            // Text not in the list clears the choice too, as FindStringExact gives -1; a
            // DevExpress ComboBoxEdit shows text it is given even when the list lacks it.
            set { SelectedIndex = string.IsNullOrEmpty(value) ? -1 : FindStringExact(value); }
        }
    }

    public class CheckEdit : CheckBox
    {
        public CheckEdit() { Properties = new RepositoryItemCheckEdit(this); }

        public RepositoryItemCheckEdit Properties { get; }

        public object EditValue
        {
            get { return Checked; }
            set { Checked = Convert.ToBoolean(value); }
        }
    }
}
