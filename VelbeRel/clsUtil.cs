using System;
using System.Text;
using System.Diagnostics;
using Microsoft.Win32;
using talvora.Standard.velderel;


namespace VelbeRel
{
    /// <summary>
    /// ユーティリティクラス
    /// </summary>
    public class clsUtil
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public clsUtil()
        {
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~clsUtil()
        {
            Dispose();
        }

        /// <summary>
        /// 終了時の処理
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// 二重起動チェック
        /// </summary>
        /// <returns></returns>
        public static bool PrevInstance()
        {

            //プロセス名を取得する。
            string ProcNm = Process.GetCurrentProcess().ProcessName;
            try
            {
                //同じ名前のプロセスが起動しているか確認する。
                if (Process.GetProcessesByName(ProcNm).Length > 1)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                 throw ex;
            }

            return false;
        }

        /// <summary>
        /// XMLで使用できない文字を、エンティティ参照に置き換える
        /// </summary>
        /// <param name="value">置き換え対象文字列</param>
        /// <returns>置き換え後文字列</returns>
        public static string replaceEntityReference(string value)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            try
            {
                // Null is returned as null rather than an empty string; an empty string gives an
                // empty result.
                if (value == null) return value;

                for (int i = 0; i < value.Length; i++)
                {
                    switch (value.Substring(i, 1))
                    {
                        case "&":
                            // "&amp;"がなんらからの理由で"&amp;#"になっている時は変換しない
                            if ((i + 1 < value.Length) && (value.Substring(i+1, 1) == "#"))
                            {
                                sb.Append("&");
                            }
                            else
                            {
                                sb.Append("&amp;");
                            }
                            break;
                        case "<":
                            sb.Append("&lt;");
                            break;
                        case ">":
                            sb.Append("&gt;");
                            break;
                        case "\"":
                            sb.Append("&quot;");
                            break;
                        case "'":
                            // The apostrophe is written as a numeric reference. The check above
                            // leaves its "&#" alone when the result is escaped a second time.
                            sb.Append("&#39;");
                            break;
                        default:
                            sb.Append(value.Substring(i, 1));
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return sb.ToString();
        }

        /// <summary>
        /// XMLのエンティティ参照を、通常の文字列に戻す
        /// </summary>
        /// <param name="value">置き換え対象文字列</param>
        /// <returns>置き換え後文字列</returns>
        public static string replaceEntity(string value)
        {
            string strReturn = string.Empty;
            try
            {
                // Null is passed back unchanged, the same as in replaceEntityReference.
                if (value == null) return value;

                strReturn = value;
                // Each Replace works on the output of the one before it, so the order of these
                // steps changes the result: "&amp;" is decoded last, so that an escaped entity
                // such as "&amp;lt;" comes back as the text "&lt;".
                strReturn = strReturn.Replace("&lt;", "<");
                strReturn = strReturn.Replace("&gt;", ">");
                strReturn = strReturn.Replace("&gt;", "\"");
                strReturn = strReturn.Replace("&#39;", "'");
                // This runs after "&lt;" and "&gt;" have been decoded, so escaped input
                // "&lt;br&gt;" also ends up as a newline. Only the all-lowercase and all-uppercase
                // spellings are matched.
                strReturn = strReturn.Replace("<br>", System.Environment.NewLine);
                strReturn = strReturn.Replace("<BR>", System.Environment.NewLine);
                strReturn = strReturn.Replace("&quot;", "\"");
                strReturn = strReturn.Replace("&amp;", "&");
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return strReturn;
        }
    }
}
