/*
 * Hosts a tabbed window with XML, JSON, HTML and SQL pages built from third-party editor and
 * viewer controls. The XML and HTML editors share one context-menu handler. It matches the clicked
 * item's Name and sends clipboard, undo and redo commands to the editor the menu was opened on.
 * Its format items replace the editor text with the output of XmlFormater or HtmlFormater and show
 * any exception in an error box. The SQL page turns each line of the upper editor into a C#
 * StringBuilder Append statement in the lower editor, which can then be written to a text file or
 * copied to the clipboard. Click handlers are attached in the Load handler, and syntax
 * highlighting is set in the constructor once InitializeComponent has created the editors.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using EPocalipse.Json.Viewer;
using ICSharpCode.TextEditor.Document;

namespace GALVEBEX.Component.FormatData
{
    /// <summary>
    /// formatdata窗口
    /// </summary>
    public class FormFormatData : Form
    {
        #region 控件

        /// <summary>
        /// Context menu of fmXMLViewer. The shared ItemClicked handler tells items apart only by
        /// Name, so item Names must stay distinct across the menus.
        /// </summary>
        private ContextMenuStrip cmenuXML;
        private ToolStripMenuItem cmenuItemXMLCopy;
        private ToolStripMenuItem cmenuItemXMLPaste;
        private ToolStripMenuItem cmenuItemXMLCut;
        private ToolStripMenuItem cmenuItemXMLDelete;
        private ToolStripMenuItem cmenuItemXMLSelectAll;
        private ToolStripMenuItem cmenuItemXMLCancel;
        private ToolStripMenuItem cmenuItemXMLReset;
        private ToolStripMenuItem cmenuItemXMLFormat;
        /// <summary>
        /// Attached to the same ItemClicked handler as the other menus; that handler compares only
        /// against XML and HTML item names.
        /// </summary>
        private ContextMenuStrip cmenuJSON;
        private ToolStripMenuItem cmenuItemJSONFormat;
        private ToolStripMenuItem cmenuItemJSONCopy;
        private ToolStripMenuItem cmenuItemJSONPaste;
        private ToolStripMenuItem cmenuItemJSONCut;
        private ToolStripMenuItem cmenuItemJSONDelete;
        private ToolStripMenuItem cmenuItemJSONSelectAll;
        private ToolStripMenuItem cmenuItemJSONCancel;
        private ToolStripMenuItem cmenuItemJSONReset;
        /// <summary>
        /// Context menu of fmHTMLViewer, handled by the same name-matching handler as the XML menu.
        /// </summary>
        private ContextMenuStrip cmenuHTML;
        private ToolStripMenuItem cmenuItemHTMLFormat;
        private ToolStripMenuItem cmenuItemHTMLCopy;
        private ToolStripMenuItem cmenuItemHTMLPaste;
        private ToolStripMenuItem cmenuItemHTMLCut;
        private ToolStripMenuItem cmenuItemHTMLDelete;
        private ToolStripMenuItem cmenuItemHTMLSelectAll;
        private ToolStripMenuItem cmenuItemHTMLCancel;
        private ToolStripMenuItem cmenuItemHTMLReset;
        /// <summary>
        /// Holds only the right-aligned close button.
        /// </summary>
        private ToolStrip toolBar;
        private System.Windows.Forms.ToolStripButton tsmiClose;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPageXML;
        /// <summary>
        /// XML editor; formatting reads and replaces its whole Text.
        /// </summary>
        private ICSharpCode.TextEditor.TextEditorControl fmXMLViewer;
        private System.Windows.Forms.TabPage tabPageJSON;
        /// <summary>
        /// JSON viewer control whose Json is set to null in the designer code.
        /// </summary>
        private JsonViewer fmJSONViewer;
        private System.Windows.Forms.TabPage tabPageHTML;
        private ICSharpCode.TextEditor.TextEditorControl fmHTMLViewer;
        private System.Windows.Forms.TabPage tabpageSQL;
        /// <summary>
        /// Horizontal split, with fmSQL above for the input SQL and fmCSharpCode below for the
        /// generated C#.
        /// </summary>
        private System.Windows.Forms.SplitContainer splitbarSQL;
        private ICSharpCode.TextEditor.TextEditorControl fmSQL;
        /// <summary>
        /// Written by tsmiFormatSQL_Click and read by both save actions; it gets C# highlighting in
        /// the constructor.
        /// </summary>
        private ICSharpCode.TextEditor.TextEditorControl fmCSharpCode;
        private System.Windows.Forms.ToolStrip tbarSQL;
        private System.Windows.Forms.ToolStripButton tsmiFormatSQL;
        /// <summary>
        /// Drop-down that holds the file and clipboard save items.
        /// </summary>
        private System.Windows.Forms.ToolStripDropDownButton tsmiSQLSaveAs;
        private System.Windows.Forms.ToolStripMenuItem tsmiSQLSaveAsFile;
        private System.Windows.Forms.ToolStripMenuItem tsmiSQLSaveAsClipBoard;
        #endregion

        #region 构造函数

        public FormFormatData()
        {
            // Must run first, because the editor fields are null until InitializeComponent creates
            // them and the highlighting assignments below would throw a NullReferenceException.
            InitializeComponent();
            // Strategies are looked up by name from the TextEditor highlighting factory; fmSQL is
            // given none here.
            fmXMLViewer.Document.HighlightingStrategy = HighlightingStrategyFactory.CreateHighlightingStrategy("XML");
            fmHTMLViewer.Document.HighlightingStrategy = HighlightingStrategyFactory.CreateHighlightingStrategy("HTML");
            fmCSharpCode.Document.HighlightingStrategy = HighlightingStrategyFactory.CreateHighlightingStrategy("C#");
        }

        #endregion

        #region 事件处理程序
        /// <summary>
        /// 成功信息
        /// </summary>
        /// <param name="msg">成功信息</param>
        private void WriteSucessMsg(string msg)
        {
            // Modal; it returns only after the user clicks OK.
            MessageBox.Show(msg, "FormatData 成功提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 错误信息
        /// </summary>
        /// <param name="msg">错误信息</param>
        private void WriteErrMsg(string msg)
        {
            // Used by both format branches so an exception's message is shown instead of escaping
            // the event handler.
            MessageBox.Show(msg, "FormatData 错误提示信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// 提示信息
        /// </summary>
        /// <param name="msg">提示信息</param>
        private void WriteMsg(string msg)
        {
            // Modal confirmation shown after a successful save to file or clipboard.
            MessageBox.Show(msg, "FormatData 提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        /// <summary>
        /// 创建指定文件并写入指定内容
        /// </summary>
        /// <param name="fileName">文件名</param>
        /// <param name="content">内容</param>
        /// <returns></returns>
        private int WriteFileToTxt(string fileName, string content)
        {
            // An existing file is replaced, as the save dialog's overwrite prompt has confirmed;
            // a new file is created.
            if (File.Exists(fileName))
            {
                File.WriteAllText(fileName, content);
            }
            else
            {
                File.WriteAllText(fileName, content);
            }
            // Returns 1 whenever WriteAllText does not throw; a failed write raises an exception
            // rather than returning another code, and the caller ignores the result.
            return 1;
        }

        /// <summary>
        /// 打开文件对话框
        /// </summary>
        /// <returns>保存路径</returns>
        private string SaveFileDialog()
        {
            // An empty string signals a cancelled dialog; callers test it with
            // string.IsNullOrEmpty and stop.
            var filePath = string.Empty;
            var saveFileDialog = new SaveFileDialog();
            saveFileDialog.Title = "保存文件";
            // Puts the process's current directory back after the dialog closes.
            saveFileDialog.RestoreDirectory = true;
            // With the single .txt filter, a name typed without an extension gets .txt appended,
            // so 'query' becomes 'query.txt'.
            saveFileDialog.AddExtension = true;
            saveFileDialog.Filter = @"Txt文件|*.txt";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                filePath = saveFileDialog.FileName;
            }
            // Disposed on both the OK and the cancel path, because FileName has already been
            // copied into filePath.
            saveFileDialog.Dispose();
            return filePath;
        }


        /// <summary>
        /// 窗体加载方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormFormatData_Load(object sender, EventArgs e)
        {
            // Handlers are attached here and not in InitializeComponent, so clicks take effect
            // only once Load has fired.
            tsmiFormatSQL.Click += tsmiFormatSQL_Click;
            tsmiSQLSaveAsFile.Click += tsmiSQLSaveAsFile_Click;
            tsmiSQLSaveAsClipBoard.Click += tsmiSQLSaveAsClipBoard_Click;
            tsmiClose.Click += tsmiClose_Click;
            // All three menus share one handler.
            this.cmenuXML.ItemClicked += cmenuItemItemClicked;
            this.cmenuJSON.ItemClicked += cmenuItemItemClicked;
            this.cmenuHTML.ItemClicked += cmenuItemItemClicked;
        }

        #endregion

        #region 按钮单击事件

        /// <summary>
        /// 菜单项单击事件（复制、剪切、粘贴、删除、选择全部）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmenuItemItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            var cmnuItem = e.ClickedItem;
            // Guards against an event that carries no clicked item.
            if (null == cmnuItem) return;
            // Items are compared by Name rather than by reference, so two items sharing a Name
            // would both run the first matching branch.
            var mnuName = cmnuItem.Name;
            if (mnuName == cmenuItemXMLCopy.Name)
            {
                // SourceControl is the control the menu was opened on. Select focuses it before
                // the command runs. The cast relies on that control being a TextEditorControl,
                // which holds because only fmXMLViewer uses this menu.
                cmenuXML.SourceControl.Select();
                var selectCon = (ICSharpCode.TextEditor.TextEditorControl)cmenuXML.SourceControl;/* 获取当前选择的TextEditorControl 对象 */
                // ClipboardHandler methods take event-handler arguments, so fmXMLViewer and e are
                // passed as sender and args; the action applies to the TextArea of the menu's
                // source control.
                selectCon.ActiveTextAreaControl.TextArea.ClipboardHandler.Copy(fmXMLViewer, e);
            }
            else if (mnuName == cmenuItemXMLPaste.Name)
            {
                cmenuXML.SourceControl.Select();
                var selectCon = (ICSharpCode.TextEditor.TextEditorControl)cmenuXML.SourceControl;/* 获取当前选择的TextEditorControl 对象 */
                selectCon.ActiveTextAreaControl.TextArea.ClipboardHandler.Paste(fmXMLViewer, e);
            }
            else if (mnuName == cmenuItemXMLCut.Name)
            {
                cmenuXML.SourceControl.Select();
                var selectCon = (ICSharpCode.TextEditor.TextEditorControl)cmenuXML.SourceControl;/* 获取当前选择的TextEditorControl 对象 */
                selectCon.ActiveTextAreaControl.TextArea.ClipboardHandler.Cut(fmXMLViewer, e);
            }
            else if (mnuName == cmenuItemXMLDelete.Name)
            {
                cmenuXML.SourceControl.Select();
                var selectCon = (ICSharpCode.TextEditor.TextEditorControl)cmenuXML.SourceControl;/* 获取当前选择的TextEditorControl 对象 */
                selectCon.ActiveTextAreaControl.TextArea.ClipboardHandler.Delete(fmXMLViewer, e);
            }
            else if (mnuName == cmenuItemXMLSelectAll.Name)
            {
                cmenuXML.SourceControl.Select();
                var selectCon = (ICSharpCode.TextEditor.TextEditorControl)cmenuXML.SourceControl;/* 获取当前选择的TextEditorControl 对象 */
                selectCon.ActiveTextAreaControl.TextArea.ClipboardHandler.SelectAll(fmXMLViewer, e);
            }
            else if (mnuName == cmenuItemXMLCancel.Name)
            {
                cmenuXML.SourceControl.Select();
                var selectCon = (ICSharpCode.TextEditor.TextEditorControl)cmenuXML.SourceControl;/* 获取当前选择的TextEditorControl 对象 */
                // The Cancel item maps to Undo on the control, and the Reset item below maps to
                // Redo.
                selectCon.Undo();
            }
            else if (mnuName == cmenuItemXMLReset.Name)
            {
                cmenuXML.SourceControl.Select();
                var selectCon = (ICSharpCode.TextEditor.TextEditorControl)cmenuXML.SourceControl;/* 获取当前选择的TextEditorControl 对象 */
                selectCon.Redo();
            }
            else if (mnuName == cmenuItemXMLFormat.Name)
            {
                // On success the formatted text replaces the whole document. If formatting throws,
                // the assignment never happens, the editor keeps its old text and only the message
                // is shown.
                try
                {
                    fmXMLViewer.Text = XmlFormater.FormatXml(fmXMLViewer.Text);
                }
                catch (Exception ex)
                {
                    WriteErrMsg(ex.Message);
                }
            }
            else if (mnuName == cmenuItemHTMLFormat.Name)
            {
                try
                {
                    // Fails the same way as the XML branch: the old text stays and the exception
                    // message is shown.
                    fmHTMLViewer.Text = HtmlFormater.FormatHtml(fmHTMLViewer.Text, true);
                }
                catch (Exception ex)
                {
                    WriteErrMsg(ex.Message);
                }
            }
            else if (mnuName == cmenuItemHTMLCopy.Name)
            {
                // The HTML clipboard, undo and redo branches mirror the XML ones but act on
                // cmenuHTML's source control.
                cmenuHTML.SourceControl.Select();
                var selectCon = (ICSharpCode.TextEditor.TextEditorControl)cmenuHTML.SourceControl;/* 获取当前选择的TextEditorControl 对象 */
                selectCon.ActiveTextAreaControl.TextArea.ClipboardHandler.Copy(fmHTMLViewer, e);
            }
            else if (mnuName == cmenuItemHTMLPaste.Name)
            {
                cmenuHTML.SourceControl.Select();
                var selectCon = (ICSharpCode.TextEditor.TextEditorControl)cmenuHTML.SourceControl;/* 获取当前选择的TextEditorControl 对象 */
                selectCon.ActiveTextAreaControl.TextArea.ClipboardHandler.Paste(fmHTMLViewer, e);
            }
            else if (mnuName == cmenuItemHTMLCut.Name)
            {
                cmenuHTML.SourceControl.Select();
                var selectCon = (ICSharpCode.TextEditor.TextEditorControl)cmenuHTML.SourceControl;/* 获取当前选择的TextEditorControl 对象 */
                selectCon.ActiveTextAreaControl.TextArea.ClipboardHandler.Cut(fmHTMLViewer, e);
            }
            else if (mnuName == cmenuItemHTMLDelete.Name)
            {
                cmenuHTML.SourceControl.Select();
                var selectCon = (ICSharpCode.TextEditor.TextEditorControl)cmenuHTML.SourceControl;/* 获取当前选择的TextEditorControl 对象 */
                selectCon.ActiveTextAreaControl.TextArea.ClipboardHandler.Delete(fmHTMLViewer, e);
            }
            else if (mnuName == cmenuItemHTMLSelectAll.Name)
            {
                cmenuHTML.SourceControl.Select();
                var selectCon = (ICSharpCode.TextEditor.TextEditorControl)cmenuHTML.SourceControl;/* 获取当前选择的TextEditorControl 对象 */
                selectCon.ActiveTextAreaControl.TextArea.ClipboardHandler.SelectAll(fmHTMLViewer, e);
            }
            else if (mnuName == cmenuItemHTMLCancel.Name)
            {
                cmenuHTML.SourceControl.Select();
                var selectCon = (ICSharpCode.TextEditor.TextEditorControl)cmenuHTML.SourceControl;/* 获取当前选择的TextEditorControl 对象 */
                selectCon.Undo();
            }
            else if (mnuName == cmenuItemHTMLReset.Name)
            {
                cmenuHTML.SourceControl.Select();
                var selectCon = (ICSharpCode.TextEditor.TextEditorControl)cmenuHTML.SourceControl;/* 获取当前选择的TextEditorControl 对象 */
                selectCon.Redo();
            }
        }

        /// <summary>
        /// 格式化SQL
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiFormatSQL_Click(object sender, EventArgs e)
        {
            // Trimming strips leading and trailing blank lines and spaces before the split, so
            // whitespace-only input returns early and leaves fmCSharpCode unchanged.
            string sqlStr = fmSQL.Text.Trim();
            if (string.IsNullOrEmpty(sqlStr)) return;
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("StringBuilder sb = new StringBuilder();" + Environment.NewLine);
            // Splits only on Environment.NewLine, so other line breaks stay inside one item. Blank
            // lines in the middle still produce an Append of a single space. For example, the
            // lines SELECT * and FROM "T" produce the declaration line, then sb.Append("SELECT *
            // "); and then sb.Append("FROM \"T\" ");.
            string[] sqlStrItems = sqlStr.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
            foreach (var item in sqlStrItems)
            {
                // Each source line goes between the quotes with its backslashes and quotes escaped,
                // and a trailing space keeps it apart from the next line's SQL. The generated code is
                // one declaration line plus one Append line per item.
                stringBuilder.Append("sb.Append(\"" + item.Replace("\\", "\\\\").Replace("\"", "\\\"") + " \");" + Environment.NewLine);
            }
            // Replaces the lower editor's text entirely on each run.
            fmCSharpCode.Text = stringBuilder.ToString();
        }

        /// <summary>
        /// SQL保存至文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiSQLSaveAsFile_Click(object sender, EventArgs e)
        {
            // The dialog comes first, so cancelling ends the handler before the output is read. If
            // the output is empty, nothing is written even after a path was chosen.
            string path = this.SaveFileDialog();
            if (string.IsNullOrEmpty(path)) return;
            // Saves the generated C#, not the SQL input; trimming drops the newline after the last
            // Append.
            var sqlStr = fmCSharpCode.Text.Trim();
            if (string.IsNullOrEmpty(sqlStr)) return;
            // Write exceptions are not caught here, so they leave the handler and the success
            // message is skipped.
            WriteFileToTxt(path, sqlStr);
            WriteMsg("已保存至文件");
        }

        /// <summary>
        /// SQL保存至剪切板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiSQLSaveAsClipBoard_Click(object sender, EventArgs e)
        {
            // Copies the same trimmed text as the file save. The empty check also matters because
            // Clipboard.SetText rejects an empty string.
            var sqlStr = fmCSharpCode.Text.Trim();
            if (string.IsNullOrEmpty(sqlStr)) return;
            Clipboard.SetText(sqlStr);
            WriteMsg("已复制至剪切板");
        }

        /// <summary>
        /// Attached to the toolbar's close button in the Load handler.
        /// </summary>
        private void tsmiClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes only the components container, which owns the three context menus; controls
            // in the Controls collection are disposed by base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs whether or not disposing is true.
            base.Dispose(disposing);
        }

        /// <summary>
        /// 控件布局
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormFormatData));
            this.cmenuXML = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmenuItemXMLFormat = new System.Windows.Forms.ToolStripMenuItem();
            this.cmenuItemXMLCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.cmenuItemXMLPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.cmenuItemXMLCut = new System.Windows.Forms.ToolStripMenuItem();
            this.cmenuItemXMLDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.cmenuItemXMLSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.cmenuItemXMLCancel = new System.Windows.Forms.ToolStripMenuItem();
            this.cmenuItemXMLReset = new System.Windows.Forms.ToolStripMenuItem();
            this.cmenuHTML = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmenuItemHTMLFormat = new System.Windows.Forms.ToolStripMenuItem();
            this.cmenuItemHTMLCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.cmenuItemHTMLPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.cmenuItemHTMLCut = new System.Windows.Forms.ToolStripMenuItem();
            this.cmenuItemHTMLDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.cmenuItemHTMLSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.cmenuItemHTMLCancel = new System.Windows.Forms.ToolStripMenuItem();
            this.cmenuItemHTMLReset = new System.Windows.Forms.ToolStripMenuItem();
            this.cmenuJSON = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmenuItemJSONFormat = new System.Windows.Forms.ToolStripMenuItem();
            this.cmenuItemJSONCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.cmenuItemJSONPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.cmenuItemJSONCut = new System.Windows.Forms.ToolStripMenuItem();
            this.cmenuItemJSONDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.cmenuItemJSONSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.cmenuItemJSONCancel = new System.Windows.Forms.ToolStripMenuItem();
            this.cmenuItemJSONReset = new System.Windows.Forms.ToolStripMenuItem();
            this.toolBar = new System.Windows.Forms.ToolStrip();
            this.tsmiClose = new System.Windows.Forms.ToolStripButton();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageXML = new System.Windows.Forms.TabPage();
            this.fmXMLViewer = new ICSharpCode.TextEditor.TextEditorControl();
            this.tabPageJSON = new System.Windows.Forms.TabPage();
            this.fmJSONViewer = new EPocalipse.Json.Viewer.JsonViewer();
            this.tabPageHTML = new System.Windows.Forms.TabPage();
            this.fmHTMLViewer = new ICSharpCode.TextEditor.TextEditorControl();
            this.tabpageSQL = new System.Windows.Forms.TabPage();
            this.tbarSQL = new System.Windows.Forms.ToolStrip();
            this.splitbarSQL = new System.Windows.Forms.SplitContainer();
            this.fmSQL = new ICSharpCode.TextEditor.TextEditorControl();
            this.fmCSharpCode = new ICSharpCode.TextEditor.TextEditorControl();
            this.tsmiFormatSQL = new System.Windows.Forms.ToolStripButton();
            this.tsmiSQLSaveAs = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsmiSQLSaveAsFile = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSQLSaveAsClipBoard = new System.Windows.Forms.ToolStripMenuItem();
            this.cmenuXML.SuspendLayout();
            this.cmenuHTML.SuspendLayout();
            this.cmenuJSON.SuspendLayout();
            this.toolBar.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPageXML.SuspendLayout();
            this.tabPageJSON.SuspendLayout();
            this.tabPageHTML.SuspendLayout();
            this.tabpageSQL.SuspendLayout();
            this.tbarSQL.SuspendLayout();
            this.splitbarSQL.Panel1.SuspendLayout();
            this.splitbarSQL.Panel2.SuspendLayout();
            this.splitbarSQL.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmenuXML
            // 
            this.cmenuXML.AllowDrop = true;
            this.cmenuXML.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmenuItemXMLFormat,
            this.cmenuItemXMLCopy,
            this.cmenuItemXMLPaste,
            this.cmenuItemXMLCut,
            this.cmenuItemXMLDelete,
            this.cmenuItemXMLSelectAll,
            this.cmenuItemXMLCancel,
            this.cmenuItemXMLReset});
            this.cmenuXML.Name = "contextMenuStrip1";
            this.cmenuXML.Size = new System.Drawing.Size(113, 180);
            // 
            // cmenuItemXMLFormat
            // 
            this.cmenuItemXMLFormat.Image = ((System.Drawing.Image)(resources.GetObject("cmenuItemXMLFormat.Image")));
            this.cmenuItemXMLFormat.Name = "cmenuItemXMLFormat";
            this.cmenuItemXMLFormat.Size = new System.Drawing.Size(112, 22);
            this.cmenuItemXMLFormat.Text = "格式化";
            // 
            // cmenuItemXMLCopy
            // 
            this.cmenuItemXMLCopy.Image = ((System.Drawing.Image)(resources.GetObject("cmenuItemXMLCopy.Image")));
            this.cmenuItemXMLCopy.Name = "cmenuItemXMLCopy";
            this.cmenuItemXMLCopy.Size = new System.Drawing.Size(112, 22);
            this.cmenuItemXMLCopy.Text = "复制";
            // 
            // cmenuItemXMLPaste
            // 
            this.cmenuItemXMLPaste.Image = ((System.Drawing.Image)(resources.GetObject("cmenuItemXMLPaste.Image")));
            this.cmenuItemXMLPaste.Name = "cmenuItemXMLPaste";
            this.cmenuItemXMLPaste.Size = new System.Drawing.Size(112, 22);
            this.cmenuItemXMLPaste.Text = "粘贴";
            // 
            // cmenuItemXMLCut
            // 
            this.cmenuItemXMLCut.Image = ((System.Drawing.Image)(resources.GetObject("cmenuItemXMLCut.Image")));
            this.cmenuItemXMLCut.Name = "cmenuItemXMLCut";
            this.cmenuItemXMLCut.Size = new System.Drawing.Size(112, 22);
            this.cmenuItemXMLCut.Text = "剪切";
            // 
            // cmenuItemXMLDelete
            // 
            this.cmenuItemXMLDelete.Image = ((System.Drawing.Image)(resources.GetObject("cmenuItemXMLDelete.Image")));
            this.cmenuItemXMLDelete.Name = "cmenuItemXMLDelete";
            this.cmenuItemXMLDelete.Size = new System.Drawing.Size(112, 22);
            this.cmenuItemXMLDelete.Text = "删除";
            // 
            // cmenuItemXMLSelectAll
            // 
            this.cmenuItemXMLSelectAll.Image = ((System.Drawing.Image)(resources.GetObject("cmenuItemXMLSelectAll.Image")));
            this.cmenuItemXMLSelectAll.Name = "cmenuItemXMLSelectAll";
            this.cmenuItemXMLSelectAll.Size = new System.Drawing.Size(112, 22);
            this.cmenuItemXMLSelectAll.Text = "全选";
            // 
            // cmenuItemXMLCancel
            // 
            this.cmenuItemXMLCancel.Image = ((System.Drawing.Image)(resources.GetObject("cmenuItemXMLCancel.Image")));
            this.cmenuItemXMLCancel.Name = "cmenuItemXMLCancel";
            this.cmenuItemXMLCancel.Size = new System.Drawing.Size(112, 22);
            this.cmenuItemXMLCancel.Text = "撤销";
            // 
            // cmenuItemXMLReset
            // 
            this.cmenuItemXMLReset.Image = ((System.Drawing.Image)(resources.GetObject("cmenuItemXMLReset.Image")));
            this.cmenuItemXMLReset.Name = "cmenuItemXMLReset";
            this.cmenuItemXMLReset.Size = new System.Drawing.Size(112, 22);
            this.cmenuItemXMLReset.Text = "重做";
            // 
            // cmenuHTML
            // 
            this.cmenuHTML.AllowDrop = true;
            this.cmenuHTML.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmenuItemHTMLFormat,
            this.cmenuItemHTMLCopy,
            this.cmenuItemHTMLPaste,
            this.cmenuItemHTMLCut,
            this.cmenuItemHTMLDelete,
            this.cmenuItemHTMLSelectAll,
            this.cmenuItemHTMLCancel,
            this.cmenuItemHTMLReset});
            this.cmenuHTML.Name = "contextMenuStrip1";
            this.cmenuHTML.Size = new System.Drawing.Size(113, 180);
            // 
            // cmenuItemHTMLFormat
            // 
            this.cmenuItemHTMLFormat.Image = ((System.Drawing.Image)(resources.GetObject("cmenuItemHTMLFormat.Image")));
            this.cmenuItemHTMLFormat.Name = "cmenuItemHTMLFormat";
            this.cmenuItemHTMLFormat.Size = new System.Drawing.Size(112, 22);
            this.cmenuItemHTMLFormat.Text = "格式化";
            // 
            // cmenuItemHTMLCopy
            // 
            this.cmenuItemHTMLCopy.Image = ((System.Drawing.Image)(resources.GetObject("cmenuItemHTMLCopy.Image")));
            this.cmenuItemHTMLCopy.Name = "cmenuItemHTMLCopy";
            this.cmenuItemHTMLCopy.Size = new System.Drawing.Size(112, 22);
            this.cmenuItemHTMLCopy.Text = "复制";
            // 
            // cmenuItemHTMLPaste
            // 
            this.cmenuItemHTMLPaste.Image = ((System.Drawing.Image)(resources.GetObject("cmenuItemHTMLPaste.Image")));
            this.cmenuItemHTMLPaste.Name = "cmenuItemHTMLPaste";
            this.cmenuItemHTMLPaste.Size = new System.Drawing.Size(112, 22);
            this.cmenuItemHTMLPaste.Text = "粘贴";
            // 
            // cmenuItemHTMLCut
            // 
            this.cmenuItemHTMLCut.Image = ((System.Drawing.Image)(resources.GetObject("cmenuItemHTMLCut.Image")));
            this.cmenuItemHTMLCut.Name = "cmenuItemHTMLCut";
            this.cmenuItemHTMLCut.Size = new System.Drawing.Size(112, 22);
            this.cmenuItemHTMLCut.Text = "剪切";
            // 
            // cmenuItemHTMLDelete
            // 
            this.cmenuItemHTMLDelete.Image = ((System.Drawing.Image)(resources.GetObject("cmenuItemHTMLDelete.Image")));
            this.cmenuItemHTMLDelete.Name = "cmenuItemHTMLDelete";
            this.cmenuItemHTMLDelete.Size = new System.Drawing.Size(112, 22);
            this.cmenuItemHTMLDelete.Text = "删除";
            // 
            // cmenuItemHTMLSelectAll
            // 
            this.cmenuItemHTMLSelectAll.Image = ((System.Drawing.Image)(resources.GetObject("cmenuItemHTMLSelectAll.Image")));
            this.cmenuItemHTMLSelectAll.Name = "cmenuItemHTMLSelectAll";
            this.cmenuItemHTMLSelectAll.Size = new System.Drawing.Size(112, 22);
            this.cmenuItemHTMLSelectAll.Text = "全选";
            // 
            // cmenuItemHTMLCancel
            // 
            this.cmenuItemHTMLCancel.Image = ((System.Drawing.Image)(resources.GetObject("cmenuItemHTMLCancel.Image")));
            this.cmenuItemHTMLCancel.Name = "cmenuItemHTMLCancel";
            this.cmenuItemHTMLCancel.Size = new System.Drawing.Size(112, 22);
            this.cmenuItemHTMLCancel.Text = "撤销";
            // 
            // cmenuItemHTMLReset
            // 
            this.cmenuItemHTMLReset.Image = ((System.Drawing.Image)(resources.GetObject("cmenuItemHTMLReset.Image")));
            this.cmenuItemHTMLReset.Name = "cmenuItemHTMLReset";
            this.cmenuItemHTMLReset.Size = new System.Drawing.Size(112, 22);
            this.cmenuItemHTMLReset.Text = "重做";
            // 
            // cmenuJSON
            // 
            this.cmenuJSON.AllowDrop = true;
            this.cmenuJSON.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmenuItemJSONFormat,
            this.cmenuItemJSONCopy,
            this.cmenuItemJSONPaste,
            this.cmenuItemJSONCut,
            this.cmenuItemJSONDelete,
            this.cmenuItemJSONSelectAll,
            this.cmenuItemJSONCancel,
            this.cmenuItemJSONReset});
            this.cmenuJSON.Name = "contextMenuStrip1";
            this.cmenuJSON.Size = new System.Drawing.Size(69, 180);
            // 
            // cmenuItemJSONFormat
            // 
            this.cmenuItemJSONFormat.Name = "cmenuItemJSONFormat";
            this.cmenuItemJSONFormat.Size = new System.Drawing.Size(68, 22);
            // 
            // cmenuItemJSONCopy
            // 
            this.cmenuItemJSONCopy.Name = "cmenuItemJSONCopy";
            this.cmenuItemJSONCopy.Size = new System.Drawing.Size(68, 22);
            // 
            // cmenuItemJSONPaste
            // 
            this.cmenuItemJSONPaste.Name = "cmenuItemJSONPaste";
            this.cmenuItemJSONPaste.Size = new System.Drawing.Size(68, 22);
            // 
            // cmenuItemJSONCut
            // 
            this.cmenuItemJSONCut.Name = "cmenuItemJSONCut";
            this.cmenuItemJSONCut.Size = new System.Drawing.Size(68, 22);
            // 
            // cmenuItemJSONDelete
            // 
            this.cmenuItemJSONDelete.Name = "cmenuItemJSONDelete";
            this.cmenuItemJSONDelete.Size = new System.Drawing.Size(68, 22);
            // 
            // cmenuItemJSONSelectAll
            // 
            this.cmenuItemJSONSelectAll.Name = "cmenuItemJSONSelectAll";
            this.cmenuItemJSONSelectAll.Size = new System.Drawing.Size(68, 22);
            // 
            // cmenuItemJSONCancel
            // 
            this.cmenuItemJSONCancel.Name = "cmenuItemJSONCancel";
            this.cmenuItemJSONCancel.Size = new System.Drawing.Size(68, 22);
            // 
            // cmenuItemJSONReset
            // 
            this.cmenuItemJSONReset.Name = "cmenuItemJSONReset";
            this.cmenuItemJSONReset.Size = new System.Drawing.Size(68, 22);
            // 
            // toolBar
            // 
            this.toolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiClose});
            this.toolBar.Location = new System.Drawing.Point(0, 0);
            this.toolBar.Name = "toolBar";
            this.toolBar.Size = new System.Drawing.Size(696, 25);
            this.toolBar.TabIndex = 3;
            // 
            // tsmiClose
            // 
            this.tsmiClose.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsmiClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsmiClose.Image = ((System.Drawing.Image)(resources.GetObject("tsmiClose.Image")));
            this.tsmiClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsmiClose.Name = "tsmiClose";
            this.tsmiClose.Size = new System.Drawing.Size(36, 22);
            this.tsmiClose.Tag = "Close";
            this.tsmiClose.Text = "关闭";
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPageXML);
            this.tabControl.Controls.Add(this.tabPageJSON);
            this.tabControl.Controls.Add(this.tabPageHTML);
            this.tabControl.Controls.Add(this.tabpageSQL);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 25);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(696, 413);
            this.tabControl.TabIndex = 4;
            // 
            // tabPageXML
            // 
            this.tabPageXML.Controls.Add(this.fmXMLViewer);
            this.tabPageXML.Location = new System.Drawing.Point(4, 22);
            this.tabPageXML.Name = "tabPageXML";
            this.tabPageXML.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageXML.Size = new System.Drawing.Size(688, 387);
            this.tabPageXML.TabIndex = 0;
            this.tabPageXML.Text = "XML";
            this.tabPageXML.UseVisualStyleBackColor = true;
            // 
            // fmXMLViewer
            // 
            this.fmXMLViewer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fmXMLViewer.ContextMenuStrip = this.cmenuXML;
            this.fmXMLViewer.Encoding = ((System.Text.Encoding)(resources.GetObject("fmXMLViewer.Encoding")));
            this.fmXMLViewer.IsIconBarVisible = false;
            this.fmXMLViewer.Location = new System.Drawing.Point(6, 6);
            this.fmXMLViewer.Name = "fmXMLViewer";
            this.fmXMLViewer.ShowEOLMarkers = true;
            this.fmXMLViewer.ShowInvalidLines = false;
            this.fmXMLViewer.ShowSpaces = true;
            this.fmXMLViewer.ShowTabs = true;
            this.fmXMLViewer.ShowVRuler = true;
            this.fmXMLViewer.Size = new System.Drawing.Size(679, 375);
            this.fmXMLViewer.TabIndex = 53;
            // 
            // tabPageJSON
            // 
            this.tabPageJSON.Controls.Add(this.fmJSONViewer);
            this.tabPageJSON.Location = new System.Drawing.Point(4, 22);
            this.tabPageJSON.Name = "tabPageJSON";
            this.tabPageJSON.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageJSON.Size = new System.Drawing.Size(688, 387);
            this.tabPageJSON.TabIndex = 1;
            this.tabPageJSON.Text = "JSON";
            this.tabPageJSON.UseVisualStyleBackColor = true;
            // 
            // fmJSONViewer
            // 
            this.fmJSONViewer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fmJSONViewer.AutoSize = true;
            this.fmJSONViewer.Json = null;
            this.fmJSONViewer.Location = new System.Drawing.Point(3, 3);
            this.fmJSONViewer.Name = "fmJSONViewer";
            this.fmJSONViewer.Size = new System.Drawing.Size(679, 378);
            this.fmJSONViewer.TabIndex = 0;
            // 
            // tabPageHTML
            // 
            this.tabPageHTML.Controls.Add(this.fmHTMLViewer);
            this.tabPageHTML.Location = new System.Drawing.Point(4, 22);
            this.tabPageHTML.Name = "tabPageHTML";
            this.tabPageHTML.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageHTML.Size = new System.Drawing.Size(688, 387);
            this.tabPageHTML.TabIndex = 2;
            this.tabPageHTML.Text = "HTML";
            this.tabPageHTML.UseVisualStyleBackColor = true;
            // 
            // fmHTMLViewer
            // 
            this.fmHTMLViewer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fmHTMLViewer.ContextMenuStrip = this.cmenuHTML;
            this.fmHTMLViewer.Encoding = ((System.Text.Encoding)(resources.GetObject("fmHTMLViewer.Encoding")));
            this.fmHTMLViewer.IsIconBarVisible = false;
            this.fmHTMLViewer.Location = new System.Drawing.Point(4, 6);
            this.fmHTMLViewer.Name = "fmHTMLViewer";
            this.fmHTMLViewer.ShowEOLMarkers = true;
            this.fmHTMLViewer.ShowInvalidLines = false;
            this.fmHTMLViewer.ShowSpaces = true;
            this.fmHTMLViewer.ShowTabs = true;
            this.fmHTMLViewer.ShowVRuler = true;
            this.fmHTMLViewer.Size = new System.Drawing.Size(679, 371);
            this.fmHTMLViewer.TabIndex = 55;
            // 
            // tabpageSQL
            // 
            this.tabpageSQL.Controls.Add(this.splitbarSQL);
            this.tabpageSQL.Controls.Add(this.tbarSQL);
            this.tabpageSQL.Location = new System.Drawing.Point(4, 22);
            this.tabpageSQL.Name = "tabpageSQL";
            this.tabpageSQL.Padding = new System.Windows.Forms.Padding(3);
            this.tabpageSQL.Size = new System.Drawing.Size(688, 387);
            this.tabpageSQL.TabIndex = 3;
            this.tabpageSQL.Text = "SQL";
            this.tabpageSQL.UseVisualStyleBackColor = true;
            // 
            // tbarSQL
            // 
            this.tbarSQL.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiFormatSQL,
            this.tsmiSQLSaveAs});
            this.tbarSQL.Location = new System.Drawing.Point(3, 3);
            this.tbarSQL.Name = "tbarSQL";
            this.tbarSQL.Size = new System.Drawing.Size(682, 25);
            this.tbarSQL.TabIndex = 1;
            this.tbarSQL.Text = "toolStrip1";
            // 
            // splitbarSQL
            // 
            this.splitbarSQL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitbarSQL.Location = new System.Drawing.Point(3, 28);
            this.splitbarSQL.Name = "splitbarSQL";
            this.splitbarSQL.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitbarSQL.Panel1
            // 
            this.splitbarSQL.Panel1.Controls.Add(this.fmSQL);
            // 
            // splitbarSQL.Panel2
            // 
            this.splitbarSQL.Panel2.Controls.Add(this.fmCSharpCode);
            this.splitbarSQL.Size = new System.Drawing.Size(682, 356);
            this.splitbarSQL.SplitterDistance = 170;
            this.splitbarSQL.TabIndex = 5;
            // 
            // fmSQL
            // 
            this.fmSQL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fmSQL.Encoding = ((System.Text.Encoding)(resources.GetObject("fmSQL.Encoding")));
            this.fmSQL.Location = new System.Drawing.Point(0, 0);
            this.fmSQL.Name = "fmSQL";
            this.fmSQL.ShowEOLMarkers = true;
            this.fmSQL.ShowSpaces = true;
            this.fmSQL.ShowTabs = true;
            this.fmSQL.ShowVRuler = true;
            this.fmSQL.Size = new System.Drawing.Size(682, 170);
            this.fmSQL.TabIndex = 0;
            // 
            // fmCSharpCode
            // 
            this.fmCSharpCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fmCSharpCode.Encoding = ((System.Text.Encoding)(resources.GetObject("fmCSharpCode.Encoding")));
            this.fmCSharpCode.Location = new System.Drawing.Point(0, 0);
            this.fmCSharpCode.Name = "fmCSharpCode";
            this.fmCSharpCode.ShowEOLMarkers = true;
            this.fmCSharpCode.ShowSpaces = true;
            this.fmCSharpCode.ShowTabs = true;
            this.fmCSharpCode.ShowVRuler = true;
            this.fmCSharpCode.Size = new System.Drawing.Size(682, 182);
            this.fmCSharpCode.TabIndex = 0;
            // 
            // tsmiFormatSQL
            // 
            this.tsmiFormatSQL.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsmiFormatSQL.Image = ((System.Drawing.Image)(resources.GetObject("tsmiFormatSQL.Image")));
            this.tsmiFormatSQL.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsmiFormatSQL.Name = "tsmiFormatSQL";
            this.tsmiFormatSQL.Size = new System.Drawing.Size(48, 22);
            this.tsmiFormatSQL.Text = "格式化";
            // 
            // tsmiSQLSaveAs
            // 
            this.tsmiSQLSaveAs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsmiSQLSaveAs.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiSQLSaveAsFile,
            this.tsmiSQLSaveAsClipBoard});
            this.tsmiSQLSaveAs.Image = ((System.Drawing.Image)(resources.GetObject("tsmiSQLSaveAs.Image")));
            this.tsmiSQLSaveAs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsmiSQLSaveAs.Name = "tsmiSQLSaveAs";
            this.tsmiSQLSaveAs.Size = new System.Drawing.Size(57, 22);
            this.tsmiSQLSaveAs.Text = "保存至";
            // 
            // tsmiSQLSaveAsFile
            // 
            this.tsmiSQLSaveAsFile.Name = "tsmiSQLSaveAsFile";
            this.tsmiSQLSaveAsFile.Size = new System.Drawing.Size(152, 22);
            this.tsmiSQLSaveAsFile.Text = "文件";
            // 
            // tsmiSQLSaveAsClipBoard
            // 
            this.tsmiSQLSaveAsClipBoard.Name = "tsmiSQLSaveAsClipBoard";
            this.tsmiSQLSaveAsClipBoard.Size = new System.Drawing.Size(152, 22);
            this.tsmiSQLSaveAsClipBoard.Text = "剪切板";
            // 
            // FormFormatData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(696, 438);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.toolBar);
            this.Name = "FormFormatData";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "格式化对象";
            this.Load += new System.EventHandler(this.FormFormatData_Load);
            this.cmenuXML.ResumeLayout(false);
            this.cmenuHTML.ResumeLayout(false);
            this.cmenuJSON.ResumeLayout(false);
            this.toolBar.ResumeLayout(false);
            this.toolBar.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.tabPageXML.ResumeLayout(false);
            this.tabPageJSON.ResumeLayout(false);
            this.tabPageJSON.PerformLayout();
            this.tabPageHTML.ResumeLayout(false);
            this.tabpageSQL.ResumeLayout(false);
            this.tabpageSQL.PerformLayout();
            this.tbarSQL.ResumeLayout(false);
            this.tbarSQL.PerformLayout();
            this.splitbarSQL.Panel1.ResumeLayout(false);
            this.splitbarSQL.Panel2.ResumeLayout(false);
            this.splitbarSQL.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
