using System;
using System.Xml;
using System.Windows.Forms;
using DrareTra.Helpers;

namespace MiraVex.SaveData
{
    /// <summary>
    /// The field initializers are the values in effect if Init is never called, or if the config
    /// file is missing or cannot be read.
    /// </summary>
    public static class CloudRadioSetting
    {
        //快速，可控制范围-500至500

        //慢速，可控制范围-500至500，不大于快速

        //正常速度，0为正常话速
        public static int FastSpeed = 250;
        public static int NormalSpeed = 0;
        public static int SlowSpeed = -250;
        public static int ManIndex = 1;
        public static int WomanIndex = 1;
        public static int PageLarge = 10;
        public static int LocalFileMaxSize = 30;

        //此处设置为信息安全责任地址链接（link：授权声明）;
        //如果为空，则设置不显示
        public static string AuthorizedLink = null;

        public static void Init()
        {
            // Any failure is only logged. Settings assigned before the failing key keep their
            // loaded values, and later ones keep their defaults.
            try
            {
                XmlDocument doc = new XmlDocument();
                // Resolved against the executable's folder, not the current directory.
                string path = Application.StartupPath + "\\CloudRadioConfig.config";
                doc.Load(path);

                //快速，可控制范围-500至500
                FastSpeed = GetXMLNodeIntValue(doc, "/cloudRadioSettings/add[@key='FastSpeed']");
                // A missing key reads as int.MinValue, which fails this check, so an absent
                // FastSpeed becomes 250.
                if (FastSpeed > 500 || FastSpeed < -500)
                {
                    FastSpeed = 250;
                }

                //慢速，可控制范围-500至500
                SlowSpeed = GetXMLNodeIntValue(doc, "/cloudRadioSettings/add[@key='SlowSpeed']");
                // Must run after FastSpeed is validated, because SlowSpeed is capped by it.
                if (SlowSpeed > 500 || SlowSpeed < -500 || SlowSpeed > FastSpeed)
                {
                    SlowSpeed = -250;
                }

                //正常速度
                NormalSpeed = GetXMLNodeIntValue(doc, "/cloudRadioSettings/add[@key='NormalSpeed']");
                // NormalSpeed must lie between the already validated SlowSpeed and FastSpeed. For
                // example, with 250 and -250, a value of 300 falls back to 0.
                if (NormalSpeed > 500 || NormalSpeed < -500 || NormalSpeed > FastSpeed || NormalSpeed < SlowSpeed)
                {
                    NormalSpeed = 0;
                }

                ManIndex = GetXMLNodeIntValue(doc, "/cloudRadioSettings/add[@key='ManIndex']");
                // Allowed range is 0 to 3. A missing key falls back to 1.
                if (ManIndex > 3 || ManIndex < 0)
                {
                    ManIndex = 1;
                }

                WomanIndex = GetXMLNodeIntValue(doc, "/cloudRadioSettings/add[@key='WomanIndex']");
                // Allowed range is 0 to 1.
                if (WomanIndex > 1 || WomanIndex < 0)
                {
                    WomanIndex = 1;
                }

                PageLarge = GetXMLNodeIntValue(doc, "/cloudRadioSettings/add[@key='PageLarge']");
                // A missing key or zero falls back to 10.
                if (PageLarge <= 0)
                {
                    PageLarge = 10;
                }

                LocalFileMaxSize = GetXMLNodeIntValue(doc, "/cloudRadioSettings/add[@key='LocalFileMaxSize']");
                if (LocalFileMaxSize <= 0)
                {
                    LocalFileMaxSize = 30;
                }
                //此处设置为信息安全责任地址链接（link：授权声明）;如果为空，则设置不显示
                AuthorizedLink = GetXMLNodeStringValue(doc, "/cloudRadioSettings/add[@key='AuthorizedLink']");

                LogHelper.WriteLog("信息安全责任地址：" + AuthorizedLink, LogType.Info);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("读取CloudRadioConfig配置异常：" + ex.ToString(), LogType.Error);
            }
        }

        private static string GetXMLNodeStringValue(XmlDocument doc, string path)
        {
            XmlElement element = doc.SelectSingleNode(path) as XmlElement;
            // A missing node yields "" rather than null, so AuthorizedLink is never null after a
            // successful load. An element without a value attribute also gives "".
            if (element == null) return "";
            return element.GetAttribute("value");
        }

        private static int GetXMLNodeIntValue(XmlDocument doc, string path)
        {
            string value = GetXMLNodeStringValue(doc, path);
            // int.MinValue marks a missing or empty value; it lies outside every range, while -1
            // is a valid speed. Non-numeric text makes Convert.ToInt32 throw, which ends Init and
            // leaves all later keys at their defaults.
            if (string.IsNullOrEmpty(value)) return int.MinValue;
            return Convert.ToInt32(value);
        }
    }
}
