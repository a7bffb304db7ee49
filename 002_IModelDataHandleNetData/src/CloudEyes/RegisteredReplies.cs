// Reply types that NetModelRegister binds and whose requests nothing in the program sends yet:
// each carries its request key; the common reply fields come from NetDataBase.

namespace IModelDataHandle.NetData.CloudEyes
{
    /// <summary>
    /// Each type here redeclares _ID with new, which hides NetDataBase._ID instead of overriding
    /// it: S_AddFace._ID gives "addFace", while a read through NetDataBase._ID still gets the base
    /// field.
    /// </summary>
    public class S_AddFace : NetDataBase
    {
        /// <summary>
        /// Every key in this file is its class name without "S_", with the first letter lowered.
        /// </summary>
        public static new string _ID = "addFace";
    }

    /// <summary>
    /// Only _ID is redeclared in this file; _URL is not, so S_AddFixedBc._URL resolves to the
    /// single NetDataBase._URL field.
    /// </summary>
    public class S_AddFixedBc : NetDataBase
    {
        public static new string _ID = "addFixedBc";
    }

    public class S_AddMedia : NetDataBase
    {
        public static new string _ID = "addMedia";
    }

    /// <summary>
    /// addRealBc and addFixedBc differ in one word only, and nothing in the types but the key tells
    /// them apart.
    /// </summary>
    public class S_AddRealBc : NetDataBase
    {
        public static new string _ID = "addRealBc";
    }

    public class S_AuditMedia : NetDataBase
    {
        public static new string _ID = "auditMedia";
    }

    /// <summary>
    /// cancelBc has no Fixed part, unlike cancelFixedBc below; they are two separate keys.
    /// </summary>
    public class S_CancelBc : NetDataBase
    {
        public static new string _ID = "cancelBc";
    }

    /// <summary>
    /// cancelFace, addFace and deleteFace are separate keys, and each needs its own type.
    /// </summary>
    public class S_CancelFace : NetDataBase
    {
        public static new string _ID = "cancelFace";
    }

    public class S_CancelFixedBc : NetDataBase
    {
        public static new string _ID = "cancelFixedBc";
    }

    public class S_CatchPatDetails : NetDataBase
    {
        public static new string _ID = "catchPatDetails";
    }

    /// <summary>
    /// The eleven types from here through S_CloudRadioUpdateGroupInfo all begin their keys with
    /// cloudRadio. S_GetCloudRadioDeviceTree further down does not, because its key starts with
    /// get.
    /// </summary>
    public class S_CloudRadioAddGroupInfo : NetDataBase
    {
        public static new string _ID = "cloudRadioAddGroupInfo";
    }

    public class S_CloudRadioAuthorized : NetDataBase
    {
        public static new string _ID = "cloudRadioAuthorized";
    }

    public class S_CloudRadioDeleteGroupInfo : NetDataBase
    {
        public static new string _ID = "cloudRadioDeleteGroupInfo";
    }

    public class S_CloudRadioGetAuthorizedInfo : NetDataBase
    {
        public static new string _ID = "cloudRadioGetAuthorizedInfo";
    }

    public class S_CloudRadioGetGroupDeviceInfo : NetDataBase
    {
        public static new string _ID = "cloudRadioGetGroupDeviceInfo";
    }

    /// <summary>
    /// The WithUid key is separate from cloudRadioGetGroupDeviceInfo just above.
    /// </summary>
    public class S_CloudRadioGetGroupDeviceWithUidInfo : NetDataBase
    {
        public static new string _ID = "cloudRadioGetGroupDeviceWithUidInfo";
    }

    public class S_CloudRadioGetMediaUrl : NetDataBase
    {
        public static new string _ID = "cloudRadioGetMediaUrl";
    }

    /// <summary>
    /// cloudRadioGetUrl and cloudRadioGetMediaUrl are distinct keys.
    /// </summary>
    public class S_CloudRadioGetUrl : NetDataBase
    {
        public static new string _ID = "cloudRadioGetUrl";
    }

    public class S_CloudRadioQueryGroupInfoList : NetDataBase
    {
        public static new string _ID = "cloudRadioQueryGroupInfoList";
    }

    public class S_CloudRadioUpLoadLocalFile : NetDataBase
    {
        /// <summary>
        /// The key keeps the capital L of "UpLoad", spelled as the class name spells it.
        /// </summary>
        public static new string _ID = "cloudRadioUpLoadLocalFile";
    }

    public class S_CloudRadioUpdateGroupInfo : NetDataBase
    {
        public static new string _ID = "cloudRadioUpdateGroupInfo";
    }

    public class S_DeleteCar : NetDataBase
    {
        public static new string _ID = "deleteCar";
    }

    public class S_DeleteFace : NetDataBase
    {
        public static new string _ID = "deleteFace";
    }

    public class S_DeleteGroup : NetDataBase
    {
        public static new string _ID = "deleteGroup";
    }

    public class S_EditGroupDevice : NetDataBase
    {
        public static new string _ID = "editGroupDevice";
    }

    /// <summary>
    /// The AI keys use "AI" in getAIDeviceCountByRegions, getAIDeviceListByPage, getAIPackage and
    /// getAIRegions, but "Ai" in getAiAbilityListByPC, getAiWebUrl and getOpenAiPackageDevicePage.
    /// Each key copies its class name's casing.
    /// </summary>
    public class S_GetAIDeviceCountByRegions : NetDataBase
    {
        public static new string _ID = "getAIDeviceCountByRegions";
    }

    public class S_GetAIDeviceListByPage : NetDataBase
    {
        public static new string _ID = "getAIDeviceListByPage";
    }

    public class S_GetAIPackage : NetDataBase
    {
        public static new string _ID = "getAIPackage";
    }

    public class S_GetAIRegions : NetDataBase
    {
        public static new string _ID = "getAIRegions";
    }

    /// <summary>
    /// "ByPC" keeps both capitals in the key.
    /// </summary>
    public class S_GetAiAbilityListByPC : NetDataBase
    {
        public static new string _ID = "getAiAbilityListByPC";
    }

    public class S_GetAiWebUrl : NetDataBase
    {
        public static new string _ID = "getAiWebUrl";
    }

    public class S_GetAlertInfoList : NetDataBase
    {
        public static new string _ID = "getAlertInfoList";
    }

    /// <summary>
    /// getAppList and industryGetAppList, the last type in this file, are separate keys.
    /// </summary>
    public class S_GetAppList : NetDataBase
    {
        public static new string _ID = "getAppList";
    }

    /// <summary>
    /// getBcFixedDetail and getBcFixedList put Fixed after Bc, while addFixedBc and cancelFixedBc
    /// put it before.
    /// </summary>
    public class S_GetBcFixedDetail : NetDataBase
    {
        public static new string _ID = "getBcFixedDetail";
    }

    public class S_GetBcFixedList : NetDataBase
    {
        public static new string _ID = "getBcFixedList";
    }

    public class S_GetBcInfo : NetDataBase
    {
        public static new string _ID = "getBcInfo";
    }

    public class S_GetBcList : NetDataBase
    {
        public static new string _ID = "getBcList";
    }

    /// <summary>
    /// Four keys end in DevicePath: getCarAlarmDevicePath, getDevicePath, getFaceAlarmDevicePath
    /// and getRegionalDevicePath. The two getDeviceFullPath keys are separate from these.
    /// </summary>
    public class S_GetCarAlarmDevicePath : NetDataBase
    {
        public static new string _ID = "getCarAlarmDevicePath";
    }

    public class S_GetCloudRadioDeviceTree : NetDataBase
    {
        public static new string _ID = "getCloudRadioDeviceTree";
    }

    /// <summary>
    /// getDailyInspectionMsg is a different key from getInspectionMsg further down.
    /// </summary>
    public class S_GetDailyInspectionMsg : NetDataBase
    {
        public static new string _ID = "getDailyInspectionMsg";
    }

    public class S_GetDailyPassengerFlowMsg : NetDataBase
    {
        public static new string _ID = "getDailyPassengerFlowMsg";
    }

    public class S_GetDeviceByLongitudeAndLatitude : NetDataBase
    {
        public static new string _ID = "getDeviceByLongitudeAndLatitude";
    }

    /// <summary>
    /// getDeviceByNameCloudEnd and the next key, getDeviceByNameEndCloud, hold the same words in
    /// swapped order and are two different keys.
    /// </summary>
    public class S_GetDeviceByNameCloudEnd : NetDataBase
    {
        public static new string _ID = "getDeviceByNameCloudEnd";
    }

    public class S_GetDeviceByNameEndCloud : NetDataBase
    {
        public static new string _ID = "getDeviceByNameEndCloud";
    }

    /// <summary>
    /// This key ends in RegionIds, whereas getAIDeviceCountByRegions ends in Regions.
    /// </summary>
    public class S_GetDeviceCountByRegionIds : NetDataBase
    {
        public static new string _ID = "getDeviceCountByRegionIds";
    }

    public class S_GetDeviceFullPath : NetDataBase
    {
        public static new string _ID = "getDeviceFullPath";
    }

    /// <summary>
    /// getDeviceFullPathForLiveMessage is its own key, not a variant of getDeviceFullPath.
    /// </summary>
    public class S_GetDeviceFullPathForLiveMessage : NetDataBase
    {
        public static new string _ID = "getDeviceFullPathForLiveMessage";
    }

    public class S_GetDeviceList : NetDataBase
    {
        public static new string _ID = "getDeviceList";
    }

    /// <summary>
    /// getDeviceListByPage, getDeviceList and getAIDeviceListByPage are three distinct keys.
    /// </summary>
    public class S_GetDeviceListByPage : NetDataBase
    {
        public static new string _ID = "getDeviceListByPage";
    }

    public class S_GetDevicePath : NetDataBase
    {
        public static new string _ID = "getDevicePath";
    }

    public class S_GetDeviceRelevantState : NetDataBase
    {
        public static new string _ID = "getDeviceRelevantState";
    }

    public class S_GetDeviceStatus : NetDataBase
    {
        public static new string _ID = "getDeviceStatus";
    }

    public class S_GetDeviceSwitch : NetDataBase
    {
        public static new string _ID = "getDeviceSwitch";
    }

    public class S_GetDeviceUserCount : NetDataBase
    {
        public static new string _ID = "getDeviceUserCount";
    }

    public class S_GetFaceAlarmDevicePath : NetDataBase
    {
        public static new string _ID = "getFaceAlarmDevicePath";
    }

    /// <summary>
    /// getFaceCapture and getFaceControl differ in one word.
    /// </summary>
    public class S_GetFaceCapture : NetDataBase
    {
        public static new string _ID = "getFaceCapture";
    }

    public class S_GetFaceControl : NetDataBase
    {
        public static new string _ID = "getFaceControl";
    }

    public class S_GetInspectionMsg : NetDataBase
    {
        public static new string _ID = "getInspectionMsg";
    }

    public class S_GetMediaInfo : NetDataBase
    {
        public static new string _ID = "getMediaInfo";
    }

    /// <summary>
    /// getMediaInfoService is a separate key from getMediaInfo.
    /// </summary>
    public class S_GetMediaInfoService : NetDataBase
    {
        public static new string _ID = "getMediaInfoService";
    }

    public class S_GetMediaList : NetDataBase
    {
        public static new string _ID = "getMediaList";
    }

    public class S_GetMenuList : NetDataBase
    {
        public static new string _ID = "getMenuList";
    }

    /// <summary>
    /// getMenuUrl and getMenuList are separate keys.
    /// </summary>
    public class S_GetMenuUrl : NetDataBase
    {
        public static new string _ID = "getMenuUrl";
    }

    /// <summary>
    /// The three getMsgCenter keys (CarAlarm, FaceAlarm, Regional) parallel the DevicePath keys of
    /// the same names, but each is distinct.
    /// </summary>
    public class S_GetMsgCenterCarAlarmMsg : NetDataBase
    {
        public static new string _ID = "getMsgCenterCarAlarmMsg";
    }

    public class S_GetMsgCenterFaceAlarmMsg : NetDataBase
    {
        public static new string _ID = "getMsgCenterFaceAlarmMsg";
    }

    public class S_GetMsgCenterRegionalMsg : NetDataBase
    {
        public static new string _ID = "getMsgCenterRegionalMsg";
    }

    /// <summary>
    /// This key has no Center part, unlike the three getMsgCenter keys before it.
    /// </summary>
    public class S_GetMsgPushConfig : NetDataBase
    {
        public static new string _ID = "getMsgPushConfig";
    }

    public class S_GetOpenAiPackageDevicePage : NetDataBase
    {
        public static new string _ID = "getOpenAiPackageDevicePage";
    }

    /// <summary>
    /// getP2PCode keeps its digit and both capital P's.
    /// </summary>
    public class S_GetP2PCode : NetDataBase
    {
        public static new string _ID = "getP2PCode";
    }

    public class S_GetRegionalDevicePath : NetDataBase
    {
        public static new string _ID = "getRegionalDevicePath";
    }

    /// <summary>
    /// This key begins with industry rather than get.
    /// </summary>
    public class S_IndustryGetAppList : NetDataBase
    {
        public static new string _ID = "industryGetAppList";
    }
}
