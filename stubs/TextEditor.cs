// Stand-in for ICSharpCode.TextEditor, which no registry serves here: a multi-line text box with
// the members FormFormatData calls. It keeps its own undo history; highlighting is only held.
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using ICSharpCode.TextEditor.Document;

namespace ICSharpCode.TextEditor
{
    public class TextEditorControl : TextBox
    {
        private readonly Stack<string> undoStack = new Stack<string>();
        private readonly Stack<string> redoStack = new Stack<string>();
        private string lastText = string.Empty;
        private bool restoring;

        public TextEditorControl()
        {
            Multiline = true;
            AcceptsTab = true;
            WordWrap = false;
            ScrollBars = ScrollBars.Both;
            // Drops Mono's own text-box menu, so a right-click opens the ContextMenuStrip the editor is given.
            ContextMenu = null;
            Document = new DefaultDocument();
            ActiveTextAreaControl = new TextAreaControl(this);
        }

        public Encoding Encoding { get; set; }
        /// <summary>
        /// These display flags and Encoding are only stored here. In ICSharpCode.TextEditor they
        /// change what the editor draws (icon bar, end-of-line markers, spaces, tabs, ruler) and
        /// the encoding used to load and save files.
        /// </summary>
        public bool IsIconBarVisible { get; set; }
        public bool ShowEOLMarkers { get; set; }
        public bool ShowInvalidLines { get; set; }
        public bool ShowSpaces { get; set; }
        public bool ShowTabs { get; set; }
        public bool ShowVRuler { get; set; }
        public DefaultDocument Document { get; private set; }
        public TextAreaControl ActiveTextAreaControl { get; private set; }

        protected override void OnTextChanged(EventArgs e)
        {
            if (!restoring && Text != lastText)
            {
                undoStack.Push(lastText);
                redoStack.Clear();
            }
            lastText = Text;
            base.OnTextChanged(e);
        }

        public new void Undo()
        {
            Restore(undoStack, redoStack);
        }

        public void Redo()
        {
            Restore(redoStack, undoStack);
        }

        private void Restore(Stack<string> from, Stack<string> to)
        {
            if (from.Count == 0) return;
            to.Push(Text);
            restoring = true;
            Text = from.Pop();
            restoring = false;
        }
    }

    public class TextAreaControl
    {
        public TextAreaControl(TextEditorControl editor)
        {
            TextArea = new TextArea(editor);
        }

        public TextArea TextArea { get; private set; }
    }

    public class TextArea
    {
        public TextArea(TextEditorControl editor)
        {
            ClipboardHandler = new TextAreaClipboardHandler(editor);
        }

        public TextAreaClipboardHandler ClipboardHandler { get; private set; }
    }

    public class TextAreaClipboardHandler
    {
        private readonly TextEditorControl editor;

        public TextAreaClipboardHandler(TextEditorControl editor)
        {
            this.editor = editor;
        }

        public void Copy(object sender, EventArgs e) { if (editor.SelectionLength > 0) editor.Copy(); }
        public void Paste(object sender, EventArgs e) { editor.Paste(); }
        public void Cut(object sender, EventArgs e) { if (editor.SelectionLength > 0) editor.Cut(); }
        public void Delete(object sender, EventArgs e) { editor.SelectedText = string.Empty; }
        public void SelectAll(object sender, EventArgs e) { editor.SelectAll(); }
    }
}

namespace ICSharpCode.TextEditor.Document
{
    public class DefaultDocument
    {
        public DefaultHighlightingStrategy HighlightingStrategy { get; set; }
    }

    public class DefaultHighlightingStrategy
    {
        public DefaultHighlightingStrategy(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    public static class HighlightingStrategyFactory
    {
        public static DefaultHighlightingStrategy CreateHighlightingStrategy(string name)
        {
            return new DefaultHighlightingStrategy(name);
        }
    }
}
