// Stand-in for DevExpress.XtraEditors.Controls: the helper types of the editors that Form1 uses.
// The lookups get their popup columns with Columns.AddRange(new LookUpColumnInfo[] {
// new LookUpColumnInfo("Nombre", 25) }); the client lookup of the ribbon carries an extra
// EditorButton whose Tag "Todos" its ButtonClick handler (ButtonPressedEventArgs e.Button.Tag)
// checks; the report combo is set to TextEditStyles.DisableTextEditor; a handler takes a
// ChangingEventArgs; RepositoryItemComboBox.Items is a ComboBoxItemCollection.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>How the text box of a button editor behaves: typed text, or choice only.</summary>
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

    /// <summary>What a button of an editor shows. Combo is the drop-down arrow.</summary>
    public enum ButtonPredefines { Combo, Delete, Ellipsis, Glyph, Close }

    /// <summary>A button at the right of a button editor (combo, lookup).</summary>
    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }

        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; }
        public object Tag { get; set; }

        /// <summary>The text the button shows: its caption, else a sign for its kind.</summary>
        internal string Texto
        {
            get
            {
                if (!string.IsNullOrEmpty(Caption)) return Caption;
                switch (Kind)
                {
                    case ButtonPredefines.Combo: return "▼";
                    case ButtonPredefines.Delete:
                    case ButtonPredefines.Close: return "X";
                    case ButtonPredefines.Ellipsis: return "...";
                    default: return "";
                }
            }
        }
    }

    public class EditorButtonCollection : IEnumerable<EditorButton>
    {
        private readonly List<EditorButton> lista = new List<EditorButton>();

        public void Add(EditorButton button) { lista.Add(button); }
        public void AddRange(EditorButton[] buttons) { lista.AddRange(buttons); }
        public void Clear() { lista.Clear(); }
        public EditorButton this[int index] { get { return lista[index]; } }

        public IEnumerator<EditorButton> GetEnumerator() { return lista.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return lista.GetEnumerator(); }
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; private set; }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue) { OldValue = oldValue; NewValue = newValue; }
        public object OldValue { get; private set; }
        public object NewValue { get; private set; }
    }

    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    /// <summary>A column of a lookup's drop-down list: the field it shows and its header.</summary>
    public class LookUpColumnInfo
    {
        public LookUpColumnInfo(string fieldName, int width) { FieldName = fieldName; Width = width; }
        public LookUpColumnInfo(string fieldName, string caption) { FieldName = fieldName; Caption = caption; }

        public string FieldName { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; }
    }

    public class LookUpColumnInfoCollection : IEnumerable<LookUpColumnInfo>
    {
        private readonly List<LookUpColumnInfo> lista = new List<LookUpColumnInfo>();

        public void Add(LookUpColumnInfo column) { lista.Add(column); }
        public void AddRange(LookUpColumnInfo[] columns) { lista.AddRange(columns); }
        public void Clear() { lista.Clear(); }
        internal int Count { get { return lista.Count; } }

        public IEnumerator<LookUpColumnInfo> GetEnumerator() { return lista.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return lista.GetEnumerator(); }
    }

    /// <summary>The objects a combo offers; each is shown with its ToString().</summary>
    public class ComboBoxItemCollection : IEnumerable
    {
        private readonly List<object> lista = new List<object>();

        public int Add(object item) { lista.Add(item); return lista.Count - 1; }
        public void AddRange(object[] items) { lista.AddRange(items); }
        public void Clear() { lista.Clear(); }
        public int Count { get { return lista.Count; } }
        public object this[int index] { get { return lista[index]; } }

        internal int IndexOf(object item) { return item == null ? -1 : lista.IndexOf(item); }

        public IEnumerator GetEnumerator() { return lista.GetEnumerator(); }
    }
}
