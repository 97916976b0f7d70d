/*
 * Drives a shown FormFormatData window through its private controls, reached by field name with
 * reflection, and checks the text its buttons and editor menus leave behind. Menu items are
 * clicked by sending the editor a context-menu message and then raising the strip's item-clicked
 * handler, so the form's handlers see the editor as the menu's source. Modal dialogs are answered
 * by a Windows Forms timer, which ticks while the dialog's own message loop runs and blocks
 * PerformClick.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using GALVEBEX.Component.FormatData;
using Xunit;

// The window tests share one X display; they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class FormFormatDataTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so each test gets its own form, which
        /// Dispose releases afterwards.
        /// </summary>
        private readonly FormFormatData form = new FormFormatData();

        public FormFormatDataTests()
        {
            // Show creates the window handles, and DoEvents lets the pending show and layout
            // messages run before a test touches the controls.
            form.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            form.Dispose();
        }

        private T Field<T>(string name)
        {
            // The names must match the form's private instance fields. With a wrong name GetField
            // returns null and the call throws.
            return (T)typeof(FormFormatData).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>Right-clicks the editor (WM_CONTEXTMENU) and clicks the named item of the menu it opens.</summary>
        private void ClickMenu(string editorName, string itemName)
        {
            Control editor = Field<Control>(editorName);
            // WndProc is protected, so it is invoked by reflection. The message makes the editor
            // open its ContextMenuStrip as a right-click would, and that sets the strip's
            // SourceControl.
            object[] args = { Message.Create(editor.Handle, 0x7B, editor.Handle, IntPtr.Zero) };
            typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(editor, args);
            ContextMenuStrip menu = editor.ContextMenuStrip;
            // The form's menu handlers act on SourceControl, so the clicks below only reach the
            // right editor if this holds.
            Assert.Same(editor, menu.SourceControl);
            // The item is looked up by its Name, not its caption, and OnItemClicked raises
            // ItemClicked as a real click would.
            typeof(ToolStrip).GetMethod("OnItemClicked", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(menu, new object[] { new ToolStripItemClickedEventArgs(menu.Items[itemName]) });
            // Closing the menu and pumping messages leaves no menu open before the next click.
            menu.Close();
            Application.DoEvents();
        }

        [Fact]
        public void CloseButtonClosesTheWindow()
        {
            Assert.Equal("格式化对象", form.Text);
            ToolStripButton close = Field<ToolStripButton>("tsmiClose");
            Assert.Equal("关闭", close.Text);
            // PerformClick runs the handler at once. Closing a modeless form that was shown
            // disposes it, which the assertion checks.
            close.PerformClick();
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void SqlFormatTurnsEachLineIntoAnAppend()
        {
            // Each line should become one Append with a trailing space, with the double quotes and
            // the backslash escaped. The empty line after the last newline yields no Append.
            Field<Control>("fmSQL").Text = "select \"a\"" + Environment.NewLine + "from t where b like 'x\\_%'" + Environment.NewLine;
            Field<ToolStripButton>("tsmiFormatSQL").PerformClick();
            string nl = Environment.NewLine;
            Assert.Equal("StringBuilder sb = new StringBuilder();" + nl + "sb.Append(\"select \\\"a\\\" \");" + nl + "sb.Append(\"from t where b like 'x\\\\_%' \");" + nl,
                Field<Control>("fmCSharpCode").Text);
        }

        [Fact]
        public void SqlSaveToFileReplacesAnExistingFile()
        {
            // GetTempFileName creates the file, so the save must replace a file that already
            // exists.
            string path = System.IO.Path.GetTempFileName();
            System.IO.File.WriteAllText(path, "old code");
            Field<Control>("fmCSharpCode").Text = "new code" + Environment.NewLine;
            using (Timer timer = new Timer { Interval = 100 })
            {
                // Answers the file dialog with the path, then OK to its overwrite prompt and to the message.
                timer.Tick += (sender, e) =>
                {
                    // The newest open form is taken to be the dialog. While only the test form is
                    // open, the tick does nothing.
                    Form top = Application.OpenForms[Application.OpenForms.Count - 1];
                    if (top == form) return;
                    // A window with an editable file-name combo box is treated as the save dialog.
                    // Any other window, such as the overwrite prompt or the message after saving,
                    // is closed with OK.
                    ComboBox fileName = FindFileNameBox(top);
                    if (fileName == null)
                    {
                        top.DialogResult = DialogResult.OK;
                        return;
                    }
                    fileName.Text = path;
                    // Clicks outside this tick, so the timer goes on ticking for the prompts the click opens.
                    top.BeginInvoke((Action)((Button)top.AcceptButton).PerformClick);
                };
                timer.Start();
                // This call blocks until every dialog is answered. Leaving the using block
                // disposes the timer, so it cannot tick into later tests.
                Field<ToolStripMenuItem>("tsmiSQLSaveAsFile").PerformClick();
            }
            // The file should hold the editor text without its final newline.
            Assert.Equal("new code", System.IO.File.ReadAllText(path));
            System.IO.File.Delete(path);
        }

        /// <summary>
        /// Searches the control tree depth first and returns the first ComboBox in DropDown style,
        /// or null if there is none.
        /// </summary>
        private static ComboBox FindFileNameBox(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                ComboBox box = child as ComboBox ?? FindFileNameBox(child);
                if (box != null && box.DropDownStyle == ComboBoxStyle.DropDown) return box;
            }
            return null;
        }

        [Fact]
        public void SqlFormatOfBlankTextLeavesTheCodeAsItWas()
        {
            // The output is pre-filled so the test can see that blank SQL input leaves it
            // untouched.
            Field<Control>("fmCSharpCode").Text = "old code";
            Field<Control>("fmSQL").Text = "  " + Environment.NewLine + " ";
            Field<ToolStripButton>("tsmiFormatSQL").PerformClick();
            Assert.Equal("old code", Field<Control>("fmCSharpCode").Text);
        }

        [Fact]
        public void XmlEditorMenuCutsPastesUndoesAndRedoes()
        {
            Control editor = Field<Control>("fmXMLViewer");
            editor.Text = "<a>1</a>";
            ClickMenu("fmXMLViewer", "cmenuItemXMLSelectAll");
            // After select-all and cut, the text is on the clipboard and the editor is empty.
            ClickMenu("fmXMLViewer", "cmenuItemXMLCut");
            Assert.Equal("", editor.Text);
            ClickMenu("fmXMLViewer", "cmenuItemXMLPaste");
            // Each paste inserts at the caret, which sits at the end after the first paste, so the
            // text is doubled.
            ClickMenu("fmXMLViewer", "cmenuItemXMLPaste");
            Assert.Equal("<a>1</a><a>1</a>", editor.Text);
            // Cancel and Reset act as undo and redo: one undo removes the second paste, and redo
            // restores it.
            ClickMenu("fmXMLViewer", "cmenuItemXMLCancel");
            Assert.Equal("<a>1</a>", editor.Text);
            ClickMenu("fmXMLViewer", "cmenuItemXMLReset");
            Assert.Equal("<a>1</a><a>1</a>", editor.Text);
        }

        [Fact]
        public void XmlFormatIndentsTheEditorText()
        {
            Control editor = Field<Control>("fmXMLViewer");
            editor.Text = "<root><a x=\"1\"><b>t</b></a><c/></root>";
            ClickMenu("fmXMLViewer", "cmenuItemXMLFormat");
            // The expected output has four-space indents, writes the empty element as "<c />", and
            // has no XML declaration.
            Assert.Equal(string.Join(Environment.NewLine, "<root>", "    <a x=\"1\">", "        <b>t</b>", "    </a>", "    <c />", "</root>"), editor.Text);
        }

        [Fact]
        public void XmlFormatOfMalformedXmlShowsTheErrorAndKeepsTheText()
        {
            Control editor = Field<Control>("fmXMLViewer");
            // The end tag does not match the open a, so loading the XML fails.
            editor.Text = "<root><a></root>";
            string caption = null;
            using (Timer timer = new Timer { Interval = 100 })
            {
                // Answers the message box that the error path shows.
                timer.Tick += (sender, e) =>
                {
                    // The first open form other than the test form is taken to be the error box.
                    // Its caption is recorded before it is closed.
                    foreach (Form box in Application.OpenForms)
                    {
                        if (box == form) continue;
                        caption = box.Text;
                        box.Close();
                        return;
                    }
                };
                timer.Start();
                ClickMenu("fmXMLViewer", "cmenuItemXMLFormat");
            }
            Assert.Equal("FormatData 错误提示信息", caption);
            Assert.Equal("<root><a></root>", editor.Text);
        }

        [Fact]
        public void HtmlFormatIndentsTheEditorText()
        {
            Control editor = Field<Control>("fmHTMLViewer");
            // Unquoted attributes should get quotes and br and img should close themselves. With
            // no end tag for the first p, the second p nests inside it, and "</div>" closes b and
            // both p elements.
            editor.Text = "<div class=box><p>one<br><p>two <b>bold</div><img src=a.png>";
            ClickMenu("fmHTMLViewer", "cmenuItemHTMLFormat");
            Assert.Equal(string.Join(Environment.NewLine, "<div class=\"box\">", "    <p>one<br /><p>two <b>bold</b></p></p>", "</div>", "<img src=\"a.png\" />"), editor.Text);
        }
    }
}
