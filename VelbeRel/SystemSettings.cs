/*
 * Holds window and startup preferences as static state shared by the whole application. LoadConfig
 * reads each value through ConfigurationManager, and SaveConfig writes them back by editing the
 * config XML file beside the executing assembly and matching add elements by key. Callers read and
 * change the values through the static properties between those two calls. Nothing is persisted
 * until SaveConfig runs, and it updates only keys already present in the file.
 */
using System;
using System.Configuration;
using System.Reflection;
using System.Xml;
using System.IO;


namespace VelbeRel
{
    /// <summary>
    /// 环境变量
    /// </summary>
    static public class SystemSettings
    {
        #region 成员声明
        /// <summary>
        /// 窗体总在最前
        /// </summary>
        private static string _TopMost = string.Empty;
        /// <summary>
        /// 透明度
        /// </summary>
        private static string _Opacity = string.Empty;
        /// <summary>
        /// 托盘显示
        /// </summary>
        private static string _TrayON = string.Empty;
        /// <summary>
        /// 启动动画
        /// </summary>
        private static string _StartUp = string.Empty;
        /// <summary>
        /// 启动位置
        /// </summary>
        private static string _DefaultPosition = string.Empty;
        /// <summary>
        /// 默认上边距
        /// </summary>
        private static int _DefaultTop = 0;
        /// <summary>
        /// 默认左边距
        /// </summary>
        private static int _DefaultLeft = 0;

        /// <summary>
        /// Support, VersionInfo and DownLoadSite are loaded by LoadConfig but never written back by
        /// SaveConfig.
        /// </summary>
        private static string _Support = string.Empty;
        
        /// <summary>
        /// Text from the VersionInfo appSetting; after LoadConfig it is null if that key is absent.
        /// </summary>
        private static string _VersionInfo = string.Empty;
        
        /// <summary>
        /// Text from the DownLoadSite appSetting, likewise null when the key is missing.
        /// </summary>
        private static string _DownLoadSite = string.Empty;
        #endregion

        #region 外部属性
        /// <summary>
        /// 窗体总在最前
        /// </summary>
        public static string TopMost
        {
            get { return _TopMost; }
            // Setters change only the in-memory value; the file changes only when SaveConfig is
            // called.
            set { _TopMost = value; }
        }

        /// <summary>
        /// 透明度
        /// </summary>
        public static string Opacity
        {
            get { return _Opacity; }
            set { _Opacity = value; }
        }

        /// <summary>
        /// 托盘显示
        /// </summary>
        public static string TrayON
        {
            get { return _TrayON; }
            set { _TrayON = value; }
        }

        /// <summary>
        /// 启动动画
        /// </summary>
        public static string StartUp
        {
            get { return _StartUp; }
            set { _StartUp = value; }
        }

        /// <summary>
        /// 启动位置
        /// </summary>
        public static string DefaultPosition
        {
            get { return _DefaultPosition; }
            set { _DefaultPosition = value; }
        }

        /// <summary>
        /// 默认上边距
        /// </summary>
        public static int DefaultTop
        {
            get { return _DefaultTop; }
            // Parsed from text on load and written back with ToString on save, so 120 is stored as
            // "120".
            set { _DefaultTop = value; }
        }
        
        /// <summary>
        /// 默认左边距
        /// </summary>
        public static int DefaultLeft
        {
            get { return _DefaultLeft; }
            set { _DefaultLeft = value; }
        }

        public static string Support
        {
            get { return _Support; }
            set { _Support = value; }
        }

        public static string VersionInfo
        {
            get { return _VersionInfo; }
            set { _VersionInfo = value; }
        }

        public static string DownLoadSite
        {
            get { return _DownLoadSite; }
            set { _DownLoadSite = value; }
        }
        #endregion

        /// <summary>
        /// 载入配置文件
        /// </summary>
        public static void LoadConfig()
        {
            try
            {
                // A key missing from appSettings gives null here, which replaces the field's
                // initial empty string.
                _TopMost = ConfigurationManager.AppSettings["TopMost"];
                _Opacity = ConfigurationManager.AppSettings["Opacity"];
                _TrayON = ConfigurationManager.AppSettings["TrayON"];
                _StartUp = ConfigurationManager.AppSettings["StartUp"];                
                _DefaultPosition = ConfigurationManager.AppSettings["DefaultPosition"];
                // Convert.ToInt32 turns a missing key (null) into 0 and "120" into 120, but text
                // such as "abc" throws FormatException; fields assigned on earlier lines keep
                // their new values and later ones stay unchanged.
                _DefaultTop = Convert.ToInt32(ConfigurationManager.AppSettings["DefaultTop"]);
                _DefaultLeft = Convert.ToInt32(ConfigurationManager.AppSettings["DefaultLeft"]);
                _Support = ConfigurationManager.AppSettings["Support"];
                _VersionInfo = ConfigurationManager.AppSettings["VersionInfo"];
                _DownLoadSite = ConfigurationManager.AppSettings["DownLoadSite"];
            }
            catch (Exception ex)
            {
                // The caller receives the exception; no fallback values are applied here.
                throw ex;
            }
        }                

        /// <summary>
        /// 保存配置到配置文件
        /// </summary>
        public static void SaveConfig()
        {
            try
            {
                Assembly CurrentAssembly = Assembly.GetExecutingAssembly();
                // The path is the executing assembly's folder plus the fixed name
                // VelbeRel.exe.config; if that file is missing, Load throws.
                string CurrentConfigPath = Path.GetDirectoryName(CurrentAssembly.Location) + @"\VelbeRel.exe.config";

                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(CurrentConfigPath);

                // The indexers return the first configuration and appSettings elements; if either
                // is absent the indexer gives null and the loop throws. Child nodes such as
                // comments have other names and are skipped by the check below.
                foreach (XmlNode xn in xmlDoc["configuration"]["appSettings"])
                {
                    if (xn.Name == "add")
                    {
                        // Each add element must carry both key and value attributes, because
                        // GetNamedItem's result is used with no null check. Every if is tested for
                        // each node, so duplicate keys all receive the same value.
                        if (xn.Attributes.GetNamedItem("key").Value == "TopMost")
                        {
                            xn.Attributes.GetNamedItem("value").Value = _TopMost;
                        }
                        if (xn.Attributes.GetNamedItem("key").Value == "Opacity")
                        {
                            xn.Attributes.GetNamedItem("value").Value = _Opacity;
                        }
                        if (xn.Attributes.GetNamedItem("key").Value == "TrayON")
                        {
                            xn.Attributes.GetNamedItem("value").Value = _TrayON;
                        }
                        if (xn.Attributes.GetNamedItem("key").Value == "StartUp")
                        {
                            xn.Attributes.GetNamedItem("value").Value = _StartUp;
                        }
                        if (xn.Attributes.GetNamedItem("key").Value == "DefaultPosition")
                        {
                            xn.Attributes.GetNamedItem("value").Value = _DefaultPosition;
                        }
                        if (xn.Attributes.GetNamedItem("key").Value == "DefaultTop")
                        {
                            // Integers are written as ToString text; for example, 120 becomes
                            // "120", which LoadConfig can parse again.
                            xn.Attributes.GetNamedItem("value").Value = _DefaultTop.ToString();
                        }
                        if (xn.Attributes.GetNamedItem("key").Value == "DefaultLeft")
                        {
                            xn.Attributes.GetNamedItem("value").Value = _DefaultLeft.ToString();
                        }
                    }
                }


                // The whole document is rewritten. ConfigurationManager caches appSettings for the
                // process, so calling LoadConfig again will not see these values until that
                // section is refreshed.
                xmlDoc.Save(CurrentConfigPath);
            }
            catch (Exception ex)
            {
                // Errors from loading, editing or saving reach the caller; if the failure comes
                // before Save, the file is left as it was.
                throw ex;
            }
        }
        


    }

}
