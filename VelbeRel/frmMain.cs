/*
 * Main window that takes its topmost flag, opacity, start position, location and tray icon
 * visibility from SystemSettings when it is built, so LoadConfig must run first. On close it
 * writes the current Top and Left back and saves; the tray icon it creates is disposed with the
 * form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VelbeRel
{
    /// <summary>
    /// メイン画面
    /// </summary>
    public class frmMain : Form
    {
        /// <summary>
        /// 托盘图标
        /// </summary>
        private NotifyIcon _NotifyIcon;

        public frmMain()
        {
            Text = "VelbeRel";
            TopMost = Convert.ToBoolean(SystemSettings.TopMost);
            Opacity = Convert.ToDouble(SystemSettings.Opacity);
            // Enum.Parse throws ArgumentException unless DefaultPosition names a FormStartPosition
            // member, such as Manual or CenterScreen.
            StartPosition = (FormStartPosition)Enum.Parse(typeof(FormStartPosition), SystemSettings.DefaultPosition);
            Top = SystemSettings.DefaultTop;
            Left = SystemSettings.DefaultLeft;

            _NotifyIcon = new NotifyIcon();
            _NotifyIcon.Icon = SystemIcons.Application;
            _NotifyIcon.Text = Text;
            _NotifyIcon.Visible = Convert.ToBoolean(SystemSettings.TrayON);
        }

        /// <summary>
        /// 关闭时保存窗体位置
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            SystemSettings.DefaultTop = Top;
            SystemSettings.DefaultLeft = Left;
            SystemSettings.SaveConfig();
            base.OnFormClosed(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _NotifyIcon.Dispose();
            base.Dispose(disposing);
        }
    }
}
