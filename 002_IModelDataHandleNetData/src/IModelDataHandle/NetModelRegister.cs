/*
 * Builds the table that lets the HTTP layer turn a reply into the right response class. Init first
 * hands HttpMgr the base type NetDataBase, then makes one BindDataType call per request key. Most
 * keys are the _ID of the class they bind. Some are an _ID with a string suffix, so one class sits
 * behind several keys, and a few keys read from one class are bound to a different class. Init
 * keeps no state of its own and every call writes into HttpMgr, so these bindings exist only after
 * Init has run.
 */
using IModelDataHandle.NetData;
using DrareTra.Net;

namespace IModelDataHandle
{
    /// <summary>
    /// Has no fields, constructor or instance members. The class is just the home of the static
    /// Init, so nothing is stored here between calls and there is nothing to create or dispose.
    /// </summary>
    public class NetModelRegister
    {
        /// <summary>
        /// Runs top to bottom with no branches, loops, parameters or return value, and every
        /// statement is a static call on HttpMgr. Init keeps no record of having run, so a second
        /// call repeats every call below against HttpMgr, and HttpMgr decides what that does. The
        /// bare brace blocks and #region markers only group the calls; they declare no variables
        /// and change nothing at run time.
        /// </summary>
        public static void Init()
        {
            // Passes the Type object for NetDataBase rather than an instance. It does so before
            // the first BindDataType call, so the base type is already set when each binding below
            // is made.
            HttpMgr.SetBaseType(typeof(NetDataBase));

            //请求数据的 _ID 与 返回数据进行绑定   重要 这样 子类才能自动解析出 对象和状态码
            //疾呼 2.0
            {
                #region 基础
                // Each call pairs a key with a Type. Here both come from S_LoginEncode: the key is
                // its static _ID and the Type is the class itself, the shape most calls in Init
                // share. Names are written fully qualified, so each call names exactly one class
                // whatever using directives are present.
                HttpMgr.BindDataType(IModelDataHandle.NetData.Common.S_LoginEncode._ID, typeof(IModelDataHandle.NetData.Common.S_LoginEncode));//加密登录
                // S_Login gets a key of its own rather than sharing S_LoginEncode's, so a reply
                // sent under either key is parsed into its own class. The two bindings are
                // independent, and either can change without touching the other.
                HttpMgr.BindDataType(IModelDataHandle.NetData.Common.S_Login._ID, typeof(IModelDataHandle.NetData.Common.S_Login));//登录
                // Follows the same self-binding shape. To add an endpoint, give its class a static
                // _ID and add one call like this, taking both the key and the Type from that
                // class.
                HttpMgr.BindDataType(IModelDataHandle.NetData.Common.S_OutLogin._ID, typeof(IModelDataHandle.NetData.Common.S_OutLogin));//注销
                // This class comes from the CloudEyes namespace rather than Common, although it
                // sits among the login calls. The namespace only decides which class is named; the
                // key is still that class's own _ID.
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_JudgeOnline._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_JudgeOnline));//设备是否在线
                // S_RebootDevice lives directly in IModelDataHandle.NetData, the namespace
                // imported at the top, yet it is spelled out in full like every other class here.
                HttpMgr.BindDataType(IModelDataHandle.NetData.S_RebootDevice._ID, typeof(IModelDataHandle.NetData.S_RebootDevice));//设备重启
                // This is the last call of the first brace block. The block closes after it and a
                // second block opens, with no variables carried across, so the split is grouping
                // only.
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetUserRegister._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetUserRegister));//是否已经注册
                #endregion
            }

            //云眼相关
            {
                #region 获取当前用户信息
                // Opens the second brace block, which holds every remaining binding in Init. Like
                // the calls above, none of these depends on a value computed earlier in the
                // method.
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetUserInformation._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetUserInformation));//获取当前用户信息
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetUserRoles._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetUserRoles));//获取用户角色列表
                                                                                                                                                        //获取云文件相关
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetCloudFileList._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetCloudFileList));//获取文件列表
                //文件获取数据后再获取其尾部url 统加个标识在后面
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetFileUrlById._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetFileUrlById));
                // The key here is S_GetFileUrlById._ID with the text Download appended, while the
                // Type is the same class bound on the line above, so one class now sits behind two
                // keys. Example: an _ID of X registers both X and XDownload. A request issued
                // under XDownload still comes back as S_GetFileUrlById but can be told apart from
                // one issued under X. The suffix text has to match the key the requesting side
                // builds.
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetFileUrlById._ID + "Download", typeof(IModelDataHandle.NetData.CloudEyes.S_GetFileUrlById));


                #endregion

                #region 获取直播相关
                // This CloudEyes security-code class has a KJPro counterpart,
                // S_GetVideoSecurityCode_Pro, bound in the simplified-interface block. They are
                // separate classes with separate _ID keys, so changing one binding leaves the
                // other untouched.
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetVideoSecurityCode._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetVideoSecurityCode));//获得视频安全码
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_MyGroupTree._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_MyGroupTree));//获取我的分组树(同时或部分获取我的设备)
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_DeviceControl._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_DeviceControl));//操作设备底层接口
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetDeviceMediaUrl._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetDeviceMediaUrl));//获取设备媒体地址
                // The popup variant is its own class with its own _ID instead of a suffix on
                // S_GetDeviceMediaUrl._ID. Init uses both styles, and either way the Type handed
                // over decides which class the reply is parsed into.
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetDeviceMediaUrlForMessagePopup._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetDeviceMediaUrlForMessagePopup));//获取设备媒体地址GetDeviceMediaUrlForMessagePopup
                #endregion

                #region 我的面板相关
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_MyGroupDeviceList._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_MyGroupDeviceList));//我的分组-我的设备列表查询
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_UpdateDeviceLocationInfo._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_UpdateDeviceLocationInfo));//修改设备地址
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_UploadFile._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_UploadFile));//上传文件POST
                #endregion

                #region 实时预览
                // Brings in the first class from the KJPro namespace. KJPro and CloudEyes classes
                // are mixed throughout Init, and the _Pro ending is part of this class's name, so
                // the binding uses the name exactly as written.
                HttpMgr.BindDataType(IModelDataHandle.NetData.KJPro.S_GetDeviceAbilitySwitch_Pro._ID, typeof(IModelDataHandle.NetData.KJPro.S_GetDeviceAbilitySwitch_Pro));//获取设备能力
                // S_GetDeviceAbility and the GD, CloudPlay and BeforeLive classes around it are
                // four separate classes, each bound under its own _ID, so each of these requests
                // gets its own reply class. S_GetDeviceAbility2 and S_ZJ_GetDeviceAbility are
                // bound later, also under their own keys.
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetDeviceAbility._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetDeviceAbility));//获取设备能力
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetGDDeviceAbility._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetGDDeviceAbility));//获取国标设备能力
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetDeviceAbilityForCloudPlay._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetDeviceAbilityForCloudPlay));//获取设备能力在CloudPlay界面
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetDeviceAbilityBeforeLive._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetDeviceAbilityBeforeLive));//获得设备直播前能力(从我的设备和电视墙进入)
                // Binds the plain permission class. Its BeforeLive and ForTVWall relatives follow,
                // and none of the three shares a key or a Type with another, so each reply maps to
                // exactly one of them in this table.
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_QryDevicePer._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_QryDevicePer));//获取用户设备权限
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_QryDevicePerBeforeLive._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_QryDevicePerBeforeLive));//获取用户设备权限(带直播前置校验)
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_QryDevicePerForTVWall._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_QryDevicePerForTVWall));//获取用户设备通道权限列表(包含设备类型本身)-电视墙专用
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetResourceByChannelId._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetResourceByChannelId));//根据设备编码查找此设备下属所有的通道号
                #endregion

                #region 报警信息 同一页面
                // S_GetAlarmMsg_Pro is bound here under its own key and again, further down, as
                // the Type for the message-center face-alarm key. Its fields therefore serve
                // replies arriving under two different keys, and a change to this class reaches
                // both.
                HttpMgr.BindDataType(IModelDataHandle.NetData.KJPro.S_GetAlarmMsg_Pro._ID, typeof(IModelDataHandle.NetData.KJPro.S_GetAlarmMsg_Pro));//按照页数获取人脸告警信息new
                // Unlike the list class above, this detail class is bound under just its own key
                // in Init.
                HttpMgr.BindDataType(IModelDataHandle.NetData.KJPro.S_GetAlarmMsgDetail_Pro._ID, typeof(IModelDataHandle.NetData.KJPro.S_GetAlarmMsgDetail_Pro));//查看人脸告警详情（人脸）new GetAlarmMsgDetail
                #endregion

                #region AI智能识别 人脸设置 人脸检索 抓拍检索 
                //人脸
                HttpMgr.BindDataType(IModelDataHandle.NetData.KJPro.S_GetFaceAIDeviceTree_Pro._ID, typeof(IModelDataHandle.NetData.KJPro.S_GetFaceAIDeviceTree_Pro));//获取人脸AI设备树 new
                // Each AI device class in this run has its own _ID, while the two device-status
                // keys that follow reuse the shared S_GetDeviceStatus class.
                HttpMgr.BindDataType(IModelDataHandle.NetData.KJPro.S_GetFaceAIDeviceList_Pro._ID, typeof(IModelDataHandle.NetData.KJPro.S_GetFaceAIDeviceList_Pro));//获取人脸AI设备列表新接口 new
                // Starts a set of keys that all resolve to S_GetDeviceStatus: the class's _ID plus
                // a view-name suffix, here FaceSettingVM. Appending creates a new, distinct key.
                // With an _ID of X, this call registers XFaceSettingVM alongside the plain X bound
                // in the device-tree region. Replies under either key still become
                // S_GetDeviceStatus, but the key tells the requests apart.
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetDeviceStatus._ID + "FaceSettingVM", typeof(IModelDataHandle.NetData.CloudEyes.S_GetDeviceStatus));
                // A second suffix, FaceConfigVM, on the same _ID gives another distinct key for
                // the same class. A key with a different suffix is a different entry in this
                // table.
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetDeviceStatus._ID + "FaceConfigVM", typeof(IModelDataHandle.NetData.CloudEyes.S_GetDeviceStatus));
                HttpMgr.BindDataType(IModelDataHandle.NetData.KJPro.S_GetFaceListByAccount_Pro._ID, typeof(IModelDataHandle.NetData.KJPro.S_GetFaceListByAccount_Pro));//查询人脸信息列表 new GetFaceListByAccount
                // Adding and deleting faces use CloudEyes classes, while the list, detail and
                // device-page queries around them use KJPro classes. The namespace is chosen per
                // class and each binding stands alone.
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_AddFace._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_AddFace));//新增人脸信息 new AddFace
                HttpMgr.BindDataType(IModelDataHandle.NetData.KJPro.S_GetFaceDetail_Pro._ID, typeof(IModelDataHandle.NetData.KJPro.S_GetFaceDetail_Pro));//查看人脸信息详情 new GetFaceDetail
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_DeleteFace._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_DeleteFace));//删除人脸信息 new DeleteFace
                HttpMgr.BindDataType(IModelDataHandle.NetData.KJPro.S_GetAIdeviceByPage_Pro._ID, typeof(IModelDataHandle.NetData.KJPro.S_GetAIdeviceByPage_Pro));//查询人脸下发列表AI设备分页 new GetAIdeviceByPage
                HttpMgr.BindDataType(IModelDataHandle.NetData.KJPro.S_GetFaceSwitch_Pro._ID, typeof(IModelDataHandle.NetData.KJPro.S_GetFaceSwitch_Pro));//查看设备事件开关 new GetDeviceSwitch
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetFaceControl._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetFaceControl));//查询下发管理 new faceControl
                HttpMgr.BindDataType(IModelDataHandle.NetData.KJPro.S_GetFaceControlList_Pro._ID, typeof(IModelDataHandle.NetData.KJPro.S_GetFaceControlList_Pro));//按照设备查询下发管理列表 new
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_SendFace._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_SendFace));//重新下发设备 new SendFace
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_CancelFace._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_CancelFace));//取消下发 new CancelFace
                                                                                                                                                  //抓拍
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetFaceCapture._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetFaceCapture));//查询抓拍记录列表 new GetFaceCapture
                #endregion

                #region AI智能识别 车辆设置 车辆检索 抓拍检索 

                // S_CatchPatDetails is bound at the head of the vehicle region. #region placement
                // has no effect on what this call registers.
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_CatchPatDetails._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_CatchPatDetails));//查询抓拍记录详情new
                //车辆
                HttpMgr.BindDataType(IModelDataHandle.NetData.KJPro.S_GetCarListByAccount_Pro._ID, typeof(IModelDataHandle.NetData.KJPro.S_GetCarListByAccount_Pro));//查询车辆信息列表new
                // Vehicle add, delete and status change use CloudEyes classes, while the list,
                // detail, switch and alarm queries use KJPro ones. This matches the face section,
                // and each class keeps its own key.
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_AddCarInfo._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_AddCarInfo));//新增车辆new
                HttpMgr.BindDataType(IModelDataHandle.NetData.KJPro.S_GetCarDetail_Pro._ID, typeof(IModelDataHandle.NetData.KJPro.S_GetCarDetail_Pro));//查看车辆详情new
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_DeleteCar._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_DeleteCar));//删除车辆new
                HttpMgr.BindDataType(IModelDataHandle.NetData.KJPro.S_GetAICardeviceByPage_Pro._ID, typeof(IModelDataHandle.NetData.KJPro.S_GetAICardeviceByPage_Pro));//查询车辆下发列表AI设备分页new
                HttpMgr.BindDataType(IModelDataHandle.NetData.KJPro.S_GetCarSwitch_Pro._ID, typeof(IModelDataHandle.NetData.KJPro.S_GetCarSwitch_Pro));//条件查询设备事件开关new
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_ModifyCarStatus._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_ModifyCarStatus));//下发设备归属布控new
                // S_GetCarAlarmMsg_Pro is bound here under its own key. It is also the Type for
                // the message-center car-alarm key in the popup region, so replies under both keys
                // share this class's shape.
                HttpMgr.BindDataType(IModelDataHandle.NetData.KJPro.S_GetCarAlarmMsg_Pro._ID, typeof(IModelDataHandle.NetData.KJPro.S_GetCarAlarmMsg_Pro));//分页查询布控告警new
                HttpMgr.BindDataType(IModelDataHandle.NetData.KJPro.S_GetCarAlarmMsgDetail_Pro._ID, typeof(IModelDataHandle.NetData.KJPro.S_GetCarAlarmMsgDetail_Pro));//查看布控告警详情new
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetPictureList._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetPictureList));//条件查询抓拍记录列表分页查询抓拍图片new
                // The vehicle AI device tree is a class separate from the face AI tree. A KJPro
                // list class for vehicle AI devices, S_GetCarAIDeviceList_Pro, is bound later in
                // the simplified block under its own key.
                HttpMgr.BindDataType(IModelDataHandle.NetData.KJPro.S_GetCarAIDeviceTree_Pro._ID, typeof(IModelDataHandle.NetData.KJPro.S_GetCarAIDeviceTree_Pro));//获取车辆AI设备树 new
                #endregion

                #region 查看开通详情
                // The device-name-by-code class is from KJPro, while the two full-path classes
                // after it are from CloudEyes: three separate keys and three separate Types.
                HttpMgr.BindDataType(IModelDataHandle.NetData.KJPro.S_GetDeviceNameByCode_Pro._ID, typeof(IModelDataHandle.NetData.KJPro.S_GetDeviceNameByCode_Pro));//推流变名字
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetDeviceFullPath._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetDeviceFullPath));//获取设备详情
                // This message-popup variant has its own class rather than a suffixed key, so its
                // reply is not parsed into S_GetDeviceFullPath.
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetDeviceFullPathForLiveMessage._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetDeviceFullPathForLiveMessage));//获取设备详情 消息弹窗
                #endregion

                #region 布控配置 条件查询设备布控属性配置
                // A region holding a single binding. The call records only a key and a Type, and
                // nothing in it marks whether the request reads data or writes it.
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_InsertOrUpdateDeviceAbilityAndConfig._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_InsertOrUpdateDeviceAbilityAndConfig));
                #endregion

                #region 判断设备是否超限
                // S_CheckDeviceCount comes from KJPro although its name has no _Pro ending. The
                // ending appears on some KJPro names and not others, so each class must be bound
                // by its exact name.
                HttpMgr.BindDataType(IModelDataHandle.NetData.KJPro.S_CheckDeviceCount._ID, typeof(IModelDataHandle.NetData.KJPro.S_CheckDeviceCount));
                #endregion

                //获取设备截图
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GatherStateInfo._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GatherStateInfo));//采集设备状态信息

                //获取设备截图
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GatherStateInfoForCloudPlay._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GatherStateInfoForCloudPlay));//采集设备状态信息 云播放
                // Binds the Urgent variant of the gather-state class. Together with the base
                // S_GatherStateInfo, the CloudPlay variant above and the TVWall variant below,
                // this request family has four classes and four keys.
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GatherStateInfoForUrgent._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GatherStateInfoForUrgent));//采集设备状态信息 紧急迫降
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GatherStateInfoForTVWall._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GatherStateInfoForTVWall));//采集设备状态信息 电视墙

                #region 父域code获取数据
                //获取国标Nvr详情
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetGbDeviceNvrDetail._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetGbDeviceNvrDetail));

                //获取NVR设备列表
                HttpMgr.BindDataType(IModelDataHandle.NetData.S_GetNvrDeviceList._ID, typeof(IModelDataHandle.NetData.S_GetNvrDeviceList));
                #endregion


                #region 菜单列表（根据菜单组code返回对应菜单列表）
                // Menu list and menu URL sit in two regions holding one binding each. The regions
                // are markers only, and nothing in Init ties the two keys together.
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetMenuList._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetMenuList));
                #endregion
                #region 获取菜单URL （根据增值服务编码获取 菜单url）
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetMenuUrl._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetMenuUrl));
                #endregion
                #region 增值服务
                // S_GetAppList and S_IndustryGetAppList are distinct classes bound under distinct
                // keys within the same region.
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetAppList._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetAppList));//获得应用列表
                //new 
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_IndustryGetAppList._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_IndustryGetAppList));
                #endregion

                #region 获取指令
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetAllCityList._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetAllCityList));//获当前用户权限下所有地市
                #endregion


                #region 跳转URL
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetAppUrl._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetAppUrl));//获当跳转URL
                #endregion

                #region 虚拟仿真
                // This is one of three regions in Init that share the same title. Repeated region
                // titles are allowed, and the bindings in each region stay separate.
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetVcpCameraUrl._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetVcpCameraUrl));//获取虚拟仿真直播地址
                #endregion

                #region 设备树
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_QueryRegionList._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_QueryRegionList));//根据区域编码查询下级直属区域数量
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_QueryDeviceList._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_QueryDeviceList));//根据区域编码查询直属设备
                // S_QuerySingleDevice is a class separate from S_QueryDeviceList above it and is
                // bound under its own _ID, so its reply shape does not depend on the list class.
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_QuerySingleDevice._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_QuerySingleDevice));//根据区域编码查询直属设备
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_QueryIndustryTreeDeviceByDeviceCode._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_QueryIndustryTreeDeviceByDeviceCode));
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetReginWithStatisticList._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetReginWithStatisticList));//分页获取区域信息及其设备统计信息
                // S_GetReginWithStatisticList and S_GetRegionWithStatisticListNew are two
                // differently spelled classes under two keys, so each is bound by its own exact
                // name.
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetRegionWithStatisticListNew._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetRegionWithStatisticListNew));//分页获取区域信息及其设备统计信息
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetRegionOnlineDeviceCount._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetRegionOnlineDeviceCount));//获取各个地市区域在线设备数量
                // Cache clearing is bound like the queries. The binding says nothing about cache
                // behaviour, only which Type the reply is parsed into.
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_ClearAllDeviceStatusCache._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_ClearAllDeviceStatusCache));

                //获取区域及设备树
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetReginWithList._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetReginWithList));

                //获取区域及设备树
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetDeviceList._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetDeviceList));
                // This is the plain-key binding of S_GetDeviceStatus. Nine more keys in Init are
                // this class's _ID with a view-name suffix, so ten keys in all parse into this one
                // class, and a field change in S_GetDeviceStatus reaches every one of them.
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetDeviceStatus._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetDeviceStatus));

                //获取当前用户分享设备组
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetShareDeviceList._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetShareDeviceList));

                //获取下级用户列表
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetUserCascadeInfo._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetUserCascadeInfo));

                //解除关联
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_RemoveShare._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_RemoveShare));

                //激活分享
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_ActivateShare._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_ActivateShare));

                //通过设备编码查询关联信息
                HttpMgr.BindDataType(IModelDataHandle.NetData.S_GetAssociatedbyDeviceCode._ID, typeof(IModelDataHandle.NetData.S_GetAssociatedbyDeviceCode));
                #endregion

                #region 消息弹窗
                //物联网
                HttpMgr.BindDataType(S_QueryByIOTDevice._ID, typeof(S_QueryByIOTDevice));
                // The video-popup switch has a getter and a setter class, bound here and two calls
                // later, with the frequency setter between them. All three come from the
                // CloudEyes.IOT namespace, and each binds its own _ID.
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.IOT.S_GetVideoPopupSwitch._ID, typeof(IModelDataHandle.NetData.CloudEyes.IOT.S_GetVideoPopupSwitch));
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.IOT.S_SetVideoPopupFrequency._ID, typeof(IModelDataHandle.NetData.CloudEyes.IOT.S_SetVideoPopupFrequency));
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.IOT.S_SetVideoPopupSwitch._ID, typeof(IModelDataHandle.NetData.CloudEyes.IOT.S_SetVideoPopupSwitch));
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetAlertInfoList._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetAlertInfoList));
                // Here the key and the Type come from different classes. The key is
                // S_GetMsgCenterCarAlarmMsg._ID, but replies under it are parsed as the KJPro
                // S_GetCarAlarmMsg_Pro, the same class bound in the vehicle region.
                // S_GetMsgCenterCarAlarmMsg is never passed as a Type in Init; only its _ID is
                // read.
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetMsgCenterCarAlarmMsg._ID, typeof(IModelDataHandle.NetData.KJPro.S_GetCarAlarmMsg_Pro));
                // Uses the same cross-binding for face alarms. The key from
                // S_GetMsgCenterFaceAlarmMsg._ID resolves to KJPro S_GetAlarmMsg_Pro, so that
                // class has to fit replies arriving under both its own key and this one.
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetMsgCenterFaceAlarmMsg._ID, typeof(IModelDataHandle.NetData.KJPro.S_GetAlarmMsg_Pro));
                // Unlike the car and face message-center keys above, the regional message-center
                // key is bound to its own class.
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetMsgCenterRegionalMsg._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetMsgCenterRegionalMsg));
                // S_GetDevicePath is bound under its own key here and is also the Type for the
                // three keys that follow, so four keys in Init end in this one class.
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetDevicePath._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetDevicePath));
                // Reuses S_GetDevicePath as the Type. The key comes from
                // S_GetFaceAlarmDevicePath._ID, which is the only value read from that class, so
                // this request has its own key while sharing the reply shape.
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetFaceAlarmDevicePath._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetDevicePath));
                // Follows the same pattern with the car-alarm class: S_GetCarAlarmDevicePath
                // supplies only the key, and S_GetDevicePath supplies the Type.
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetCarAlarmDevicePath._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetDevicePath));
                // Follows the pattern once more for the regional key. If S_GetDevicePath changes
                // shape, all four path keys are affected together.
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetRegionalDevicePath._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetDevicePath));
                // Comes from the AlertInfo sub-namespace of CloudEyes. Every call names its class
                // in full, so the namespace path must match the class exactly.
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.AlertInfo.S_GetImgByIds._ID, typeof(IModelDataHandle.NetData.CloudEyes.AlertInfo.S_GetImgByIds));
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetDeviceInfoInMessage._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetDeviceInfoInMessage));
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.IOT.S_GetIotSnapImg._ID, typeof(IModelDataHandle.NetData.CloudEyes.IOT.S_GetIotSnapImg));

                // The four IOT bindings here for detail, status log, capture-and-video and
                // related-device all come from CloudEyes.IOT, each with its own key.
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.IOT.S_GetIotDeviceDetail._ID, typeof(IModelDataHandle.NetData.CloudEyes.IOT.S_GetIotDeviceDetail));//物联网布控设置数据获取或更新
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.IOT.S_GetIotStatusLog._ID, typeof(IModelDataHandle.NetData.CloudEyes.IOT.S_GetIotStatusLog));//查看状态历史记录
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.IOT.S_SetIotCapAndVideo._ID, typeof(IModelDataHandle.NetData.CloudEyes.IOT.S_SetIotCapAndVideo));//视频点击截图录像
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.IOT.S_AddOrDelRelDevice._ID, typeof(IModelDataHandle.NetData.CloudEyes.IOT.S_AddOrDelRelDevice));//关联视频设备
                #endregion

                #region 我的分组

                //所见所得json数据存储
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_SaveGroup._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_SaveGroup));
                //修改区域中设备数据
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_EditGroupDevice._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_EditGroupDevice));
                //删除我的分组
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_DeleteGroup._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_DeleteGroup));
                #endregion

                #region 深度搜索
                // The deep-search region binds six AI classes, each under its own key with none
                // shared, so adding a seventh means one more independent call.
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetAIRegions._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetAIRegions));//AI识别查询各区域设备数统计
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetAIDeviceListByPage._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetAIDeviceListByPage));//AI识别分区域查询设备数统中列表
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetAIDeviceCountByRegions._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetAIDeviceCountByRegions));//AI识别根据区域id统计设备数
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetAiAbilityListByPC._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetAiAbilityListByPC));//AI识别深入分析走PC
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetAiWebUrl._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetAiWebUrl));//AI识别Web露高能力跳转
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetOpenAiPackageDevicePage._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetOpenAiPackageDevicePage));

                #endregion
                #region 虚拟仿真

                //报警巡检
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetInspectionMsg._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetInspectionMsg));
                //日常巡检
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetDailyInspectionMsg._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetDailyInspectionMsg));

                //应急预案--关联设备列表
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetPatrolDeviceList._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetPatrolDeviceList));
                #endregion

                #region 客流统计
                //获取客流数据
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetPassengerFlowMsg._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetPassengerFlowMsg));
                //客流统计 点击时段柱图查看当日各时间节点的进出客流量
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetDailyPassengerFlowMsg._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetDailyPassengerFlowMsg));
                //获取设备数量 
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetPassengerFlowDeviceList._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetPassengerFlowDeviceList));
                #endregion

                #region 时光相册
                //获取日期
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_QueryTimePhotoDeviceByPage._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_QueryTimePhotoDeviceByPage));

                //点击时光相册获取缩略图集合
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_QueryTimePhotoList._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_QueryTimePhotoList));

                ///获取视频地址
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_QueryTimePhotoVideo._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_QueryTimePhotoVideo));
                #endregion

                #region 事件统计

                //获取前端区域入侵设备列表
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetRegionalInvasionDevices._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetRegionalInvasionDevices));

                //查询用户前端区域入侵设备的布控状态
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetRegionalInvasionDeviceStatus._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetRegionalInvasionDeviceStatus));

                #endregion

                #region 告警设置

                //设置新消息订阅
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_SetNewsSubscription._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_SetNewsSubscription));

                #endregion

                #region 消息推送订阅
                //消息推送-设置区域
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_SetRegion._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_SetRegion));
                //消息推送-获取区域
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetRegion._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetRegion));
                //消息推送-设置
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_SetMsgPushConfig._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_SetMsgPushConfig));
                //消息推送-获取
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetMsgPushConfig._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetMsgPushConfig));
                #endregion
                #region 告警接收数据
                //获取openApi 签名 
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetSignature._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetSignature));
                #endregion

                #region //虚拟仿真
                //设备开关
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_UpdateDeviceSwitch._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_UpdateDeviceSwitch));
                // The switch getter and the updater above it are separate classes. A further
                // setter, S_SetDeviceSwitchStatus, is the last binding in Init and also has its
                // own key.
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetDeviceSwitch._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetDeviceSwitch));
                #endregion

                #region 新疾呼相关
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetDevicemediaImg._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetDevicemediaImg));//按照设备编码获取设备截图

                // EpitomeTimeSearchVM is one of seven view suffixes on S_GetDeviceStatus._ID in
                // this region. The same suffix text is also appended to
                // S_GetDeviceRelevantState._ID a few calls later. Because the suffix is identical,
                // the two keys stay apart only as long as the two base _ID values differ.
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetDeviceStatus._ID + "EpitomeTimeSearchVM", typeof(IModelDataHandle.NetData.CloudEyes.S_GetDeviceStatus));//深入分析 时光相册查询 获取设备状态信息

                // RegionSearchVM is also used on both base classes in this region. Each resulting
                // key is bound to its own class, so the two replies become different types.
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetDeviceStatus._ID + "RegionSearchVM", typeof(IModelDataHandle.NetData.CloudEyes.S_GetDeviceStatus));//深入分析 区域检索查询 获取设备状态信息
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetDeviceStatus._ID + "CarSettingVM", typeof(IModelDataHandle.NetData.CloudEyes.S_GetDeviceStatus));//深入分析 车辆设置 获取设备状态
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetDeviceStatus._ID + "PatrolDBManagementVM", typeof(IModelDataHandle.NetData.CloudEyes.S_GetDeviceStatus));//深入分析 巡检库管理 获取设备状态
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetDeviceStatus._ID + "PassengerStatisticsSearchVM", typeof(IModelDataHandle.NetData.CloudEyes.S_GetDeviceStatus));//深入分析 客流统计查询 获取设备状态
                // DailyVM follows the same scheme as ChartVM on the next call. With an _ID of X,
                // they register XDailyVM and XChartVM, two more entries for S_GetDeviceStatus.
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetDeviceStatus._ID + "DailyVM", typeof(IModelDataHandle.NetData.CloudEyes.S_GetDeviceStatus));//深入分析 日客流统计 获取设备状态
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetDeviceStatus._ID + "ChartVM", typeof(IModelDataHandle.NetData.CloudEyes.S_GetDeviceStatus));// 深入分析 报警图表统计 获取设备状态
                // Opens a run of four AI package bindings, three of them from the AIPackageSearch
                // sub-namespace, each under its own key.
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetAIPackage._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetAIPackage));// 深入分析 获取AI设备套餐
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.AIPackageSearch.S_GetPackageByDeviceCode._ID, typeof(IModelDataHandle.NetData.CloudEyes.AIPackageSearch.S_GetPackageByDeviceCode));//深入分析 获取设备所有能力
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.AIPackageSearch.S_GetAbilityBindDeviceCode._ID, typeof(IModelDataHandle.NetData.CloudEyes.AIPackageSearch.S_GetAbilityBindDeviceCode));//深入分析 获取设备能力集
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.AIPackageSearch.S_GetDeviceAiAbilityList._ID, typeof(IModelDataHandle.NetData.CloudEyes.AIPackageSearch.S_GetDeviceAiAbilityList));//深入分析 获取设备AI能力

                // S_GetP2PCode and S_GetMediaInfoService are separate classes under separate keys,
                // even though their trailing comments match the one on the KJPro device-name
                // binding. The Type passed decides the reply class, not the comment.
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetP2PCode._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetP2PCode));//推流变名字
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetMediaInfoService._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetMediaInfoService));//推流变名字
                // S_GetDeviceRelevantState is bound under its plain _ID here and under four
                // view-suffixed keys right after, so five keys in Init parse into this class.
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetDeviceRelevantState._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetDeviceRelevantState));//根据mediaid对应设备的状态 
                // PatrolSearchVM and PassengerSearchVM are used only with this class.
                // RegionSearchVM and EpitomeTimeSearchVM also appear on S_GetDeviceStatus._ID, and
                // for those pairs the base _ID, not the suffix, keeps the keys apart.
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetDeviceRelevantState._ID + "PatrolSearchVM", typeof(IModelDataHandle.NetData.CloudEyes.S_GetDeviceRelevantState));
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetDeviceRelevantState._ID + "PassengerSearchVM", typeof(IModelDataHandle.NetData.CloudEyes.S_GetDeviceRelevantState));
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetDeviceRelevantState._ID + "RegionSearchVM", typeof(IModelDataHandle.NetData.CloudEyes.S_GetDeviceRelevantState));
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetDeviceRelevantState._ID + "EpitomeTimeSearchVM", typeof(IModelDataHandle.NetData.CloudEyes.S_GetDeviceRelevantState));
                #endregion


                #region 回放
                // The record list and the time-record URL are bound plainly. The Seek variant
                // after them is a separate class, so a seek reply is not parsed into
                // S_GetTimeRecordUrl.
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_ListRecord._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_ListRecord));//查询录像列表
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetTimeRecordUrl._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetTimeRecordUrl));//获取时光云录像放地址
                //new
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetTimeRecordUrlForSeek._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetTimeRecordUrlForSeek));//查询录像回放播放地址(Seek)
                #endregion

                #region 联动告警
                // The same region title appears twice in a row. The first region holds the cascade
                // list and the alert-config read and write pair; the second holds the CloudPlay
                // alert lists. All are bound under their own keys.
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetUserCascadeInfoList._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetUserCascadeInfoList));//获取用户联动告警列表
                // Config read and write are two classes, each bound under its own key, so their
                // replies need not share a shape.
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetAlertMessageConfig._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetAlertMessageConfig));//查询联动设置
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_SetAlertMessageConfig._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_SetAlertMessageConfig));//设置联系告警
                #endregion

                #region 联动告警
                //获取用户AI联动告警列表
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_CloudPlayGetAiAlertInfoList._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_CloudPlayGetAiAlertInfoList));
                //获取用户联动告警列表
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_CloudPlayGetAlertInfoListV3._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_CloudPlayGetAlertInfoListV3));
                #endregion

                #region 设置面板 面板顶部
                //根据c端、p端，国标设备码获取P端的设备码
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetP2PDevice._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetP2PDevice));
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetP2PDeviceRegister._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetP2PDeviceRegister));//deviceSettingForPanel

                #endregion

                #region 设置面板 资源
                // The SD card class and its ForQuery variant are bound separately, so requests
                // from the settings panel and from the playback query each parse into their own
                // class.
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetSDCardInfo._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetSDCardInfo));//获取SD卡的信息
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetSDCardInfoForQuery._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetSDCardInfoForQuery));//回放查询获取SD卡的信息

                #endregion
                #region 增强解析：获取增强能力集
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_ZJ_GetDeviceAbility._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_ZJ_GetDeviceAbility));//获取被设备能力
                #endregion

                #region 获取设备音量
                // The volume read class and the update class on the next call form a pair under
                // separate keys.
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetCameraVolume._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetCameraVolume));//获取设备音量
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_UpdateCameraVolume._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_UpdateCameraVolume));//设置设备音量
                #endregion

                #region 一键关闭开启所有能力
                // The region-wide switch update and its FromMenu variant are distinct classes, not
                // a suffixed key, so the two replies use two Types.
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_UpdateRegionAllDeviceSwitch._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_UpdateRegionAllDeviceSwitch));//一键关闭开启所有设备的所有能力
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_UpdateRegionAllDeviceSwitchFromMenu._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_UpdateRegionAllDeviceSwitchFromMenu));//一键关闭开启所有设备的所有能力
                #endregion

                #region 告警接收
                //批量设置告警接收开关
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_BatchAlertReceiveSwitch._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_BatchAlertReceiveSwitch));
                #endregion

                #region 告警消息
                //精简版查询告警消息
                HttpMgr.BindDataType(IModelDataHandle.NetData.KJPro.S_GetSysMessageList._ID, typeof(IModelDataHandle.NetData.KJPro.S_GetSysMessageList));
                // The report-file list, file download, export and false-alarm submit bindings are
                // four KJPro classes without the _Pro ending, bound like the rest.
                HttpMgr.BindDataType(IModelDataHandle.NetData.KJPro.S_SelectReportFileList._ID, typeof(IModelDataHandle.NetData.KJPro.S_SelectReportFileList));//获取文件名列表
                HttpMgr.BindDataType(IModelDataHandle.NetData.KJPro.S_FileDownload._ID, typeof(IModelDataHandle.NetData.KJPro.S_FileDownload));//获取文件
                HttpMgr.BindDataType(IModelDataHandle.NetData.KJPro.S_ExportMsg._ID, typeof(IModelDataHandle.NetData.KJPro.S_ExportMsg));//导出报表
                HttpMgr.BindDataType(IModelDataHandle.NetData.KJPro.S_SubmitErrorAlert._ID, typeof(IModelDataHandle.NetData.KJPro.S_SubmitErrorAlert));//报警误报提交
                #endregion

                #region 获取字典表的编码和名称    -   告警分类显示  人脸AI图片检索   车辆 AI图片检索  右下角弹出消息设置  处置告警
                // One key and one class serve every use named in this region's title, so any
                // change to S_GetDict affects all of them at once.
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetDict._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetDict));
                #endregion

                #region 工作台
                // S_SingleLogin comes from the WorkBench sub-namespace, while S_GetFolderList
                // beside it is plain CloudEyes. The region groups them; the namespaces do not.
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.WorkBench.S_SingleLogin._ID, typeof(IModelDataHandle.NetData.CloudEyes.WorkBench.S_SingleLogin));//无感登录
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetFolderList._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetFolderList));//获取文件
                #endregion

                #region 视频查看
                //视频查看获取详细数据
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetVideoGatherDetailData._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetVideoGatherDetailData));
                // The bind-guidance, gather-list and batch-bind classes sit with the gather detail
                // class above, each bound under its own _ID.
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GuideToBind._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GuideToBind));
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetVideoGatherList._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetVideoGatherList));
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_BatchBindVideoGather._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_BatchBindVideoGather));

                //获取高级地址
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetAIByOrderOnlineWebUrl._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetAIByOrderOnlineWebUrl));

                //获取视频采集
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetVideoGatherData._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetVideoGatherData));

                //获取视频资源状态
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_PropertyStatus._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_PropertyStatus));

                #endregion

                #region Ukey授权
                // Ukey classes live in their own CloudEyes.Ukey sub-namespace, and this is the
                // only binding from it in Init.
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.Ukey.S_UkeyAuth._ID, typeof(IModelDataHandle.NetData.CloudEyes.Ukey.S_UkeyAuth));//Ukey授权
                #endregion

                #region 轨迹记录
                //云台控制
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_ExecutePTZ._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_ExecutePTZ));
                #endregion

                #region 云视讯
                //获取云视讯设备树
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetCloudRadioDeviceTree._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetCloudRadioDeviceTree));
                //5101000017--------获取设备信息 列表
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetDeviceListByPage._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetDeviceListByPage));
                //5101000018--------根据区域id查询设备数量
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetDeviceCountByRegionIds._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetDeviceCountByRegionIds));
                //5101000125--------AI-PRO获取订阅区域统计设备数量
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetAiProRegionDeviceCount._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetAiProRegionDeviceCount));
                //5101000021--------条件查询设备树
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetDeviceByLongitudeAndLatitude._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetDeviceByLongitudeAndLatitude));
                //5101000025---按照输入的设备名称模糊匹配查询数据---BD
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetDeviceByNameEndCloud._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetDeviceByNameEndCloud));
                //5101000096---按照输入的设备名称模糊匹配查询数据---云端-前端
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetDeviceByNameCloudEnd._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetDeviceByNameCloudEnd));
                //5101000026--------获取设备在线用户数
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetDeviceUserCount._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetDeviceUserCount));
                //5201000005--------分组保存
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_CloudRadioAddGroupInfo._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_CloudRadioAddGroupInfo));
                //5201000004--------分组删除
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_CloudRadioDeleteGroupInfo._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_CloudRadioDeleteGroupInfo));
                //5201000006--------分组修改
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_CloudRadioUpdateGroupInfo._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_CloudRadioUpdateGroupInfo));
                //5201000007--------分组列表
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_CloudRadioQueryGroupInfoList._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_CloudRadioQueryGroupInfoList));
                //5201000008--------分组设备数量
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_QueryGroupDeviceCount._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_QueryGroupDeviceCount));
                //5201000009--------分组里设备列表
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_CloudRadioGetGroupDeviceInfo._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_CloudRadioGetGroupDeviceInfo));
                //5201000014--------分组设备已选设备回显
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_CloudRadioGetGroupDeviceWithUidInfo._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_CloudRadioGetGroupDeviceWithUidInfo));
                //5201000010--------分组移动设备
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_MoveGroupDeviceInfo._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_MoveGroupDeviceInfo));
                //5101000012--------设置设备开启声音
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_SetDeviceHaveSound._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_SetDeviceHaveSound));
                //5101000013--------获取地址
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_CloudRadioGetUrl._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_CloudRadioGetUrl));
                //5301000001--------查询素材库
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetMediaList._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetMediaList));
                //5301000002--------创建素材
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_AddMedia._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_AddMedia));
                //5301000003-------素材详情
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetMediaInfo._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetMediaInfo));
                //5301000004--------获取音频文件地址
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_CloudRadioGetMediaUrl._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_CloudRadioGetMediaUrl));
                //5301000005--------素材审核接口
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_AuditMedia._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_AuditMedia));
                // Real-time broadcast add, add-device, cancel, list and info are five classes
                // bound under five keys.
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_AddRealBc._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_AddRealBc));
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_AddDeviceToBc._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_AddDeviceToBc));
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_CancelBc._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_CancelBc));
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetBcList._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetBcList));
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetBcInfo._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetBcInfo));

                // The fixed broadcast set matches the real-time set above with add, list, detail
                // and cancel, again one class per key.
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_AddFixedBc._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_AddFixedBc));
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetBcFixedList._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetBcFixedList));
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetBcFixedDetail._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetBcFixedDetail));
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_CancelFixedBc._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_CancelFixedBc));
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_CloudRadioUpLoadLocalFile._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_CloudRadioUpLoadLocalFile));
                // The authorize call and the authorized-info query on the next call are separate
                // classes, so a write reply and a read reply never share a Type here.
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_CloudRadioAuthorized._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_CloudRadioAuthorized));
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_CloudRadioGetAuthorizedInfo._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_CloudRadioGetAuthorizedInfo));
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetAiProRegions._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetAiProRegions));
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetAiProRegionDevices._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetAiProRegionDevices));
                #endregion

                #region 物联网
                //获取物联网告警息
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.AlertInfo.S_GetIotAlertInfoList._ID, typeof(IModelDataHandle.NetData.CloudEyes.AlertInfo.S_GetIotAlertInfoList));
                //获取AI告警消息
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.AlertInfo.S_GetAiAlertInfoList._ID, typeof(IModelDataHandle.NetData.CloudEyes.AlertInfo.S_GetAiAlertInfoList));//查询告警获取设备Id
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetBindVideoInfo._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetBindVideoInfo));//查看视频信息
                #endregion

                #region 消息中心
                //AlertV3-获取消息列表
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.AlertInfo.S_GetAlertInfoListV3._ID, typeof(IModelDataHandle.NetData.CloudEyes.AlertInfo.S_GetAlertInfoListV3));
                //AlertV3-获取消息详情
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.AlertInfo.S_GetAlertInfoDetailV3._ID, typeof(IModelDataHandle.NetData.CloudEyes.AlertInfo.S_GetAlertInfoDetailV3));

                //Alert-获取物联网消息详情
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.AlertInfo.S_GetIotAlertInfo._ID, typeof(IModelDataHandle.NetData.CloudEyes.AlertInfo.S_GetIotAlertInfo));
                //Alert-获取物联网消息详情-弹窗
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.AlertInfo.S_GetIotAlertInfoForPopup._ID, typeof(IModelDataHandle.NetData.CloudEyes.AlertInfo.S_GetIotAlertInfoForPopup));
                //Alert-获取消息各类型数量
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.AlertInfo.S_GetTabAlertTypeList._ID, typeof(IModelDataHandle.NetData.CloudEyes.AlertInfo.S_GetTabAlertTypeList));      //用于消息中心
                // The ForOutput variant and the ForAllType variant on the next call give the tab
                // alert-type request three classes under three keys, so each reply stays in its
                // own class.
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.AlertInfo.S_GetTabAlertTypeListForOutput._ID, typeof(IModelDataHandle.NetData.CloudEyes.AlertInfo.S_GetTabAlertTypeListForOutput));//用于输出
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.AlertInfo.S_GetTabAlertTypeListForAllType._ID, typeof(IModelDataHandle.NetData.CloudEyes.AlertInfo.S_GetTabAlertTypeListForAllType));//用于报警设置
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.AlertInfo.S_GetAlertInfoCountV3._ID, typeof(IModelDataHandle.NetData.CloudEyes.AlertInfo.S_GetAlertInfoCountV3));//用于5101000146

                //AlertV4-获取AI抓拍图片
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.AlertInfo.S_GetSnapImgV4._ID, typeof(IModelDataHandle.NetData.CloudEyes.AlertInfo.S_GetSnapImgV4));
                // The snap-image class has two named variants, ForSwitchPage here and
                // ForMessageDetail next, each with its own _ID rather than a suffix on the base
                // key.
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.AlertInfo.S_GetSnapImgV4ForSwitchPage._ID, typeof(IModelDataHandle.NetData.CloudEyes.AlertInfo.S_GetSnapImgV4ForSwitchPage));
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.AlertInfo.S_GetSnapImgV4ForMessageDetail._ID, typeof(IModelDataHandle.NetData.CloudEyes.AlertInfo.S_GetSnapImgV4ForMessageDetail));

                //AlertV4-告警接收开关
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.AlertInfo.S_GetAlertReceiveSwitchList._ID, typeof(IModelDataHandle.NetData.CloudEyes.AlertInfo.S_GetAlertReceiveSwitchList));
                // The receive-switch list above and this update form a read and write pair from
                // AlertInfo, bound under separate keys.
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.AlertInfo.S_UpdateAlertReceiveSwitch._ID, typeof(IModelDataHandle.NetData.CloudEyes.AlertInfo.S_UpdateAlertReceiveSwitch));
                #endregion

                #region 增值服务-报警语音主页、报警语音弹窗
                //报警语音-获取当前用户自定义报警语音、设备告警类型对应的报警语音
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetCusVoiceAndCurVoice._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetCusVoiceAndCurVoice));
                //报警语音-保存用户自定义报警语音
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_SaveAlertCusVoice._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_SaveAlertCusVoice));
                //报警语音-删除用户自定义报警语音
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_DeleteAlertCusVoice._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_DeleteAlertCusVoice));
                //报警语音-查询自定义报警语音文件URL
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetCusVoiceUrl._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetCusVoiceUrl));
                //报警语音-更新设备告警类型对应的报警语音
                HttpMgr.BindDataType(IModelDataHandle.NetData.KJPro.S_UpdateCurVoice._ID, typeof(IModelDataHandle.NetData.KJPro.S_UpdateCurVoice));
                #endregion

                #region 子账户管理-工作台
                //子账户管理-分页查询子账户信息
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.WorkBench.S_GetSubAccountList._ID, typeof(IModelDataHandle.NetData.CloudEyes.WorkBench.S_GetSubAccountList));
                //子账户管理-查询角色列表
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.WorkBench.S_GetSubAccountRoles._ID, typeof(IModelDataHandle.NetData.CloudEyes.WorkBench.S_GetSubAccountRoles));
                //工作台-查询当前用户的报警数量
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.WorkBench.S_GetUserAlertTotal._ID, typeof(IModelDataHandle.NetData.CloudEyes.WorkBench.S_GetUserAlertTotal));
                //工作台-查询统计用户设备数量
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.WorkBench.S_GetUserDeviceCount._ID, typeof(IModelDataHandle.NetData.CloudEyes.WorkBench.S_GetUserDeviceCount));
                //工作台-查看订单编号
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.WorkBench.S_SelectOrderNum._ID, typeof(IModelDataHandle.NetData.CloudEyes.WorkBench.S_SelectOrderNum));
                //工作台-查看分享设备用户级联列表
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.WorkBench.S_GetCascadeList._ID, typeof(IModelDataHandle.NetData.CloudEyes.WorkBench.S_GetCascadeList));
                //工作台-根据token_code获取token
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetTokenByTokenCode._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetTokenByTokenCode));
                //工作台-根据token获取token_code
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetTokenCodeByToken._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetTokenCodeByToken));
                #endregion

                #region 主账户无需验证码 快速进入控制台
                //无验证码登录-获取Tgc
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.WorkBench.S_GetTgc._ID, typeof(IModelDataHandle.NetData.CloudEyes.WorkBench.S_GetTgc));
                //无验证码登录-登录
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.WorkBench.S_LoginWithOutRedirect._ID, typeof(IModelDataHandle.NetData.CloudEyes.WorkBench.S_LoginWithOutRedirect));
                #endregion

                #region 精简版接口
                // The simplified-interface block begins with four KJPro _Pro classes for device
                // list, state, single-device info and ability switch. They are bound independently
                // of the CloudEyes device classes earlier in Init.
                HttpMgr.BindDataType(IModelDataHandle.NetData.KJPro.S_DeviceList_Pro._ID, typeof(IModelDataHandle.NetData.KJPro.S_DeviceList_Pro));
                HttpMgr.BindDataType(IModelDataHandle.NetData.KJPro.S_DeviceState_Pro._ID, typeof(IModelDataHandle.NetData.KJPro.S_DeviceState_Pro));
                HttpMgr.BindDataType(IModelDataHandle.NetData.KJPro.S_GetSingleDeviceInfo_Pro._ID, typeof(IModelDataHandle.NetData.KJPro.S_GetSingleDeviceInfo_Pro));
                // This ability-switch update pairs with S_GetDeviceAbilitySwitch_Pro, bound in the
                // live-preview region. Read and write are separate classes under separate keys.
                HttpMgr.BindDataType(IModelDataHandle.NetData.KJPro.S_UpdateDeviceAbilitySwitch_Pro._ID, typeof(IModelDataHandle.NetData.KJPro.S_UpdateDeviceAbilitySwitch_Pro));
                #endregion

                #region 语音获取网关设备   精简版 token  根据语音指令，进行设备操作
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetGatewayByVoice._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetGatewayByVoice));//根据语音提供的设备名称获取网关设备
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_DeviceOperationByVoice._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_DeviceOperationByVoice));//根据语音提供的指令，进行设备与能力的操作
                #endregion

                #region 精简版 我的分组

                //所见所得json数据存储==========================================
                HttpMgr.BindDataType(IModelDataHandle.NetData.KJPro.S_UpdateGroup_Pro._ID, typeof(IModelDataHandle.NetData.KJPro.S_UpdateGroup_Pro));
                //删除我的分组  
                HttpMgr.BindDataType(IModelDataHandle.NetData.KJPro.S_DelNewGroup_Pro._ID, typeof(IModelDataHandle.NetData.KJPro.S_DelNewGroup_Pro));
                //修改区域中设备数据
                HttpMgr.BindDataType(IModelDataHandle.NetData.KJPro.S_GroupUpdateDevice_Pro._ID, typeof(IModelDataHandle.NetData.KJPro.S_GroupUpdateDevice_Pro));
                //查询设备列表类型
                HttpMgr.BindDataType(IModelDataHandle.NetData.KJPro.S_GetDeviceType_Pro._ID, typeof(IModelDataHandle.NetData.KJPro.S_GetDeviceType_Pro));
                HttpMgr.BindDataType(IModelDataHandle.NetData.KJPro.S_GetDeviceList_Push_Pro._ID, typeof(IModelDataHandle.NetData.KJPro.S_GetDeviceList_Push_Pro));
                HttpMgr.BindDataType(IModelDataHandle.NetData.KJPro.S_ModifyDeviceOption_Pro._ID, typeof(IModelDataHandle.NetData.KJPro.S_ModifyDeviceOption_Pro));
                //精简版消息中心接口
                HttpMgr.BindDataType(IModelDataHandle.NetData.KJPro.S_GetAlarmMessage_Pro._ID, typeof(IModelDataHandle.NetData.KJPro.S_GetAlarmMessage_Pro));
                HttpMgr.BindDataType(IModelDataHandle.NetData.KJPro.S_ExportAlarmMessage_Pro._ID, typeof(IModelDataHandle.NetData.KJPro.S_ExportAlarmMessage_Pro));

                // This KJPro cache-clearing class is separate from S_ClearAllDeviceStatusCache in
                // the device-tree region, and each has its own key.
                HttpMgr.BindDataType(IModelDataHandle.NetData.KJPro.S_ClearCache_Pro._ID, typeof(IModelDataHandle.NetData.KJPro.S_ClearCache_Pro));


                // The AI alarm message request and its picture request are two classes with two
                // keys, so the picture reply is parsed apart from the message list.
                HttpMgr.BindDataType(IModelDataHandle.NetData.KJPro.S_GetAlarmAIMessage_Pro._ID, typeof(IModelDataHandle.NetData.KJPro.S_GetAlarmAIMessage_Pro));
                HttpMgr.BindDataType(IModelDataHandle.NetData.KJPro.S_GetAlarmAIMessagePicture_Pro._ID, typeof(IModelDataHandle.NetData.KJPro.S_GetAlarmAIMessagePicture_Pro));


                // The token, SSO, URL-by-token and security-code _Pro classes are four separate
                // KJPro bindings. S_GetVideoSecurityCode_Pro is distinct from the CloudEyes
                // S_GetVideoSecurityCode bound in the live region.
                HttpMgr.BindDataType(IModelDataHandle.NetData.KJPro.S_GetToken_Pro._ID, typeof(IModelDataHandle.NetData.KJPro.S_GetToken_Pro));
                HttpMgr.BindDataType(IModelDataHandle.NetData.KJPro.S_OpenSso_Pro._ID, typeof(IModelDataHandle.NetData.KJPro.S_OpenSso_Pro));
                HttpMgr.BindDataType(IModelDataHandle.NetData.KJPro.S_GetUrlByTk_Pro._ID, typeof(IModelDataHandle.NetData.KJPro.S_GetUrlByTk_Pro));
                HttpMgr.BindDataType(IModelDataHandle.NetData.KJPro.S_GetVideoSecurityCode_Pro._ID, typeof(IModelDataHandle.NetData.KJPro.S_GetVideoSecurityCode_Pro));


                HttpMgr.BindDataType(IModelDataHandle.NetData.KJPro.S_GetCarAIDeviceList_Pro._ID, typeof(IModelDataHandle.NetData.KJPro.S_GetCarAIDeviceList_Pro));



                HttpMgr.BindDataType(IModelDataHandle.NetData.KJPro.S_SensitiveWordCheck._ID, typeof(IModelDataHandle.NetData.KJPro.S_SensitiveWordCheck));


                // Region configuration read and update are KJPro classes without the _Pro ending,
                // bound as a pair under separate keys.
                HttpMgr.BindDataType(IModelDataHandle.NetData.KJPro.S_GetRegionConfiguration._ID, typeof(IModelDataHandle.NetData.KJPro.S_GetRegionConfiguration));//查询区域配置信息
                HttpMgr.BindDataType(IModelDataHandle.NetData.KJPro.S_UpdateRegionConfiguration._ID, typeof(IModelDataHandle.NetData.KJPro.S_UpdateRegionConfiguration));//修改区域配置信息


                #endregion

                #region 解码器详情
                //获取解码器详情
                HttpMgr.BindDataType(IModelDataHandle.ResponseModel.Decoder.DecoderOrders._ID, typeof(IModelDataHandle.ResponseModel.Decoder.DecoderOrders));
                //根据订单编号 查询订单资源用量
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.Decoder.DecoderOrdersNum._ID, typeof(IModelDataHandle.NetData.CloudEyes.Decoder.DecoderOrdersNum));
                //删除存储的电视墙布局与轮切配置
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.Decoder.DeleteTvWall._ID, typeof(IModelDataHandle.NetData.CloudEyes.Decoder.DeleteTvWall));
                //保存电视墙布局与轮切配置
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.Decoder.S_SetLayoutInfo._ID, typeof(IModelDataHandle.NetData.CloudEyes.Decoder.S_SetLayoutInfo));
                //分页查询电视墙布局与轮切配置
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.Decoder.TvWallLayoutList._ID, typeof(IModelDataHandle.NetData.CloudEyes.Decoder.TvWallLayoutList));
                //升级订单接口
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.Decoder.UpperWallConsume._ID, typeof(IModelDataHandle.NetData.CloudEyes.Decoder.UpperWallConsume));
                #endregion

                #region 设备筛选
                //设备筛选 Device
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_DeviceFilterSelect._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_DeviceFilterSelect));
                //获取所有标签类型 Device
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetAllTagTypeList._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetAllTagTypeList));
                // The tag-info class is bound under three keys: its _ID followed by 0, 1 and 2.
                // The digits are string literals, so this is text concatenation, not arithmetic.
                // With an _ID of X the keys are X0, X1 and X2, and even a numeric _ID of 5 would
                // give "50", not 5. All three replies become S_GetTagInfoByTagTypeCode, and Init
                // binds no plain-_ID key for this class.
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetTagInfoByTagTypeCode._ID + "0", typeof(IModelDataHandle.NetData.CloudEyes.S_GetTagInfoByTagTypeCode));
                // A requester using suffix 1 gets a key different from those using 0 or 2, while
                // all three keys map to the same class.
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetTagInfoByTagTypeCode._ID + "1", typeof(IModelDataHandle.NetData.CloudEyes.S_GetTagInfoByTagTypeCode));
                // This is the last of the three digit keys. Nothing generates these suffixes in a
                // loop or range, so any further suffix needs its own call.
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetTagInfoByTagTypeCode._ID + "2", typeof(IModelDataHandle.NetData.CloudEyes.S_GetTagInfoByTagTypeCode));
                //导出接口 Device
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_DeviceFilterExport._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_DeviceFilterExport));
                //获取文件名 DeviceFilterFileDownload
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_DeviceFilterFileDownload._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_DeviceFilterFileDownload));
                //设备筛选总数 Device
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_DeviceFilterCount._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_DeviceFilterCount));
                //获取文件名列表 FileReport
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_SelectFileReportList._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_SelectFileReportList));
                #endregion

                #region  2.0接口
                //获取设备能力集 GetDeviceAbility2
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetDeviceAbility2._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetDeviceAbility2));
                //直表能力传入 GetDeviceAbility2
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetDeviceAbility2ForPlayback._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetDeviceAbility2ForPlayback));
                //获取设备配置 GetDeviceConfig2
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetDeviceConfig2._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetDeviceConfig2));
                //设置电池模式
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_SetPowerMode._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_SetPowerMode));
                //获取设备网络信息
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_GetNetInfo._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_GetNetInfo));
                #endregion



                #region 物联设备接入 5101000148 批量查询设备狀態及是否被分享
                //物联设备接入 5101000148 批量查询设备狀態及是否被分享 BatchGetDidStatus
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_BatchGetDidStatus._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_BatchGetDidStatus));

                // This is the last binding in Init. S_SetDeviceSwitchStatus is a class separate
                // from S_UpdateDeviceSwitch and S_UpdateRegionAllDeviceSwitch, and each is bound
                // under its own key. After this call the brace blocks close and Init returns.
                HttpMgr.BindDataType(IModelDataHandle.NetData.CloudEyes.S_SetDeviceSwitchStatus._ID, typeof(IModelDataHandle.NetData.CloudEyes.S_SetDeviceSwitchStatus));
                #endregion

            }
        }
    }
}
