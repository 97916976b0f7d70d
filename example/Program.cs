/*
 * Starts the Windows Forms message loop with a FormFormatData window as its main form.
 */
using System;
using System.Windows.Forms;
using GALVEBEX.Component.FormatData;

namespace Example
{
    /// <summary>
    /// 宿主程序示例：打开FormatData窗口
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            Application.Run(new FormFormatData());
        }
    }
}
