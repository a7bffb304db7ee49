// Reply types that NetModelRegister binds and whose requests nothing in the program sends yet:
// each carries its request key; the common reply fields come from NetDataBase.

namespace IModelDataHandle.NetData.KJPro
{
    /// <summary>
    /// Keys here are the class name without "S_", with the first letter lowered, except where noted
    /// below.
    /// </summary>
    public class S_CheckDeviceCount : NetDataBase
    {
        public static new string _ID = "checkDeviceCount";
    }

    /// <summary>
    /// The _Pro suffix of the class name is left out of the key, so the key is "clearCache".
    /// </summary>
    public class S_ClearCache_Pro : NetDataBase
    {
        public static new string _ID = "clearCache";
    }

    /// <summary>
    /// Here too _Pro is dropped, giving "delNewGroup".
    /// </summary>
    public class S_DelNewGroup_Pro : NetDataBase
    {
        public static new string _ID = "delNewGroup";
    }

    public class S_ExportMsg : NetDataBase
    {
        public static new string _ID = "exportMsg";
    }

    public class S_FileDownload : NetDataBase
    {
        public static new string _ID = "fileDownload";
    }

    public class S_GetRegionConfiguration : NetDataBase
    {
        public static new string _ID = "getRegionConfiguration";
    }

    public class S_GetSysMessageList : NetDataBase
    {
        public static new string _ID = "getSysMessageList";
    }

    public class S_GetVideoSecurityCode_Pro : NetDataBase
    {
        /// <summary>
        /// typeof(...).ToString() gives the namespace-qualified name
        /// "IModelDataHandle.NetData.KJPro.S_GetVideoSecurityCode_Pro" rather than a short
        /// camel-case key. The key changes if the class is renamed or moved to another namespace.
        /// </summary>
        public static new string _ID = typeof(S_GetVideoSecurityCode_Pro).ToString();
    }

    public class S_SelectReportFileList : NetDataBase
    {
        public static new string _ID = "selectReportFileList";
    }

    public class S_SensitiveWordCheck : NetDataBase
    {
        public static new string _ID = "sensitiveWordCheck";
    }

    public class S_SubmitErrorAlert : NetDataBase
    {
        public static new string _ID = "submitErrorAlert";
    }

    public class S_UpdateCurVoice : NetDataBase
    {
        public static new string _ID = "updateCurVoice";
    }

    public class S_UpdateRegionConfiguration : NetDataBase
    {
        public static new string _ID = "updateRegionConfiguration";
    }
}
