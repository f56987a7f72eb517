/*
 * Returns at once if PrevInstance is true; otherwise loads settings before building the main
 * window, which reads them in its constructor.
 */
using System;
using System.Windows.Forms;

namespace VelbeRel
{
    /// <summary>
    /// エントリポイント
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            //二重起動チェック
            if (clsUtil.PrevInstance()) return;

            SystemSettings.LoadConfig();
            Application.Run(new frmMain());
        }
    }
}
