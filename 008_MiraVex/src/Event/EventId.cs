/*
 * Gives a name to every event number the application uses, one public static int per event, in a
 * class with no logic and an empty constructor. Related ids sit in numeric blocks, and several
 * blocks share a layout of fixed offsets from a base. Where the next number is already taken, a
 * digit is appended to a neighbour's id instead, as with 1041 beside 104. No two fields share a
 * value, but declaration order is not numeric order, so check the whole list before choosing a new
 * number. The fields are not const, so they are read at run time and cannot be used as switch case
 * labels. NotifyTurnMonitoringSetting (110) is marked Obsolete and draws a compiler warning
 * wherever it is referenced.
 */
using System;

namespace MiraVex.Event
{
    public class EventId
    {
        /// <summary>
        /// Every member is static, so this constructor does nothing and an instance holds no state;
        /// the ids are read through the class name.
        /// </summary>
        public EventId()
        { }



        //主页面切换事件(通知子页面刷新数据)
        public static int NotifyTabPageChange = 95;
        //云视频事件
        public static int NotifyNavigationStyleChanged = 96;
        //云视频事件
        public static int DeviceCloudStatus = 97;
        //云视频事件
        public static int AllDevice = 98;
        //云视频事件
        public static int DeviceLineState = 99;
        //云视频事件
        public static int AllVideoCloud = 100;
        //本地录像事件
        public static int AllLocalRecord = 101;
        //视频流URL 事件
        public static int VideoCloudURL = 102;
        //通道窗体URL信息
        public static int CloudUrlItem = 103;
        //通知显示 告警消息列表
        public static int NotifyDeviceListMsg = 104;

        /// <summary>
        /// 1041 is declared next to 104, but by value it falls between 1014 and 1100. A four-digit
        /// id can never equal a three-digit one, but it still has to be checked against the
        /// 1000–3006 range, and 1041 is clear of 1000–1014 and 1100–1102.
        /// </summary>
        public static int NotifyWarnListMsg = 1041;

        //通知显示修改处理 告警消息列表
        public static int NotifyModifyDeviceOptionMsg = 105;
        //绑定处理 消息列表
        public static int NotifyAlarmMessageMsg = 106;
        //绑定处理 消息列表
        public static int NotifyExportAlarmMessageMsg = 107;
        //绑定处理 消息列表
        public static int NotifyHisAlarmMessageMsg = 109;

        //禁动检测车牌的界面
        [Obsolete]
        public static int NotifyTurnMonitoringSetting = 110;
        //绑定处理AI报警消息列表
        public static int NotifyBindHisAlarmMessageMsg = 111;
        //绑定处理 AI报警消息列表
        public static int NotifyAlarmAIMessageMsg = 112;
        /// <summary>
        /// The AI alarm ids are not a fixed offset from their plain counterparts. 106 pairs with
        /// 112 (a difference of 6) and 109 with 113 (a difference of 4), so one cannot be computed
        /// from the other.
        /// </summary>
        public static int NotifyHisAlarmAIMessageMsg = 113;
        //绑定处理 主页面消息列表
        public static int NotifyMainTabAlarmMessageMsg = 114;
        //绑定处理 消息列表_变化区改变
        public static int NotifyNextHisAlarmMessageMsg = 115;
        //绑定处理 消息列表_变化区改变
        public static int NotifyNextAlarmMessageMsg = 116;
        //绑定处理 实时界面报警消息列表
        public static int NotifyBindMoveAlarmMessageMsg = 117;
        //绑定处理 消息列表_报警截图
        public static int NotifyBindAlarmMsgPicture = 118;

        /// <summary>
        /// From 104 to 126 the ids run without gaps except at 108, so 119 follows 118 directly and
        /// 120 is taken right after it.
        /// </summary>
        public static int NotifyRefreshWebToLogin = 119;


        /// <summary>
        /// Because 119 and 120 are both taken, this id uses 1191. By value it lies after 1102 and
        /// before 1200, and no other id falls in 1103–1199.
        /// </summary>
        public static int NotifyCloseMsgWindow = 1191;


        /// <summary>
        /// 120–126 form the face block, and the car block at 140, the patrol block at 150 and the
        /// passenger block at 170 repeat its layout. The switch id is at offset 0, the by-page id
        /// at 1, the control list at 3, the config list at 4 and the group id at 5.
        /// </summary>
        public static int NotifySwitchFaceDBMsg = 120;

        /// <summary>
        /// This is offset 1 of the face block; its car counterpart is 141, exactly 20 higher.
        /// </summary>
        public static int NotifyAIdeviceByPageMsg = 121;

        /// <summary>
        /// Offset 2 is used only by the face and car blocks (122 and 142); the patrol and passenger
        /// blocks leave 152 and 172 unassigned.
        /// </summary>
        public static int NotifyGetFaceSwitchMsg = 122;
        /// <summary>
        /// The control-list id keeps offset 3 in every block: 123, 143, 153 and 173.
        /// </summary>
        public static int NotifyFaceControlGetFaceControlListMsg = 123;
        /// <summary>
        /// The config-list id keeps offset 4 in every block: 124, 144, 154 and 174.
        /// </summary>
        public static int NotifyFaceConfigGetFaceControlListMsg = 124;
        /// <summary>
        /// The group id keeps offset 5 in every block: 125, 145, 155 and 175.
        /// </summary>
        public static int NotifyFaceControlGroupIdMsg = 125;

        /// <summary>
        /// 126 has no counterpart in the other blocks; the car block uses offsets 6 to 9 (146–149)
        /// for its own extra ids instead.
        /// </summary>
        public static int NotifyFaceCaptureDoubleClickDevice = 126;

        /// <summary>
        /// 127–129 are unused, so this run starts at 130, and 131 has three suffix forms,
        /// 1311–1313, declared right after it.
        /// </summary>
        public static int NotifySwitchFaceAlarmMsg = 130;
        public static int NotifySetMsgWindowsShowMsg = 131;
        /// <summary>
        /// 1311 to 1313 fall by value between 1208 and 2000, far from 131, so sorting the list by
        /// number separates them from their base.
        /// </summary>
        public static int NotifySetMsgWindowsShowMsgBar = 1311;
        public static int NotifyMsgDeleteChange = 1312;
        public static int NotifyMsgCountChange = 1313;

        //禁动检测车牌的界面

        public static int NotifySwitchCarAlarmMsg = 132;
        /// <summary>
        /// 132 and 133 mirror 130 and 131 for the car side: a switch id followed by a show-message
        /// id.
        /// </summary>
        public static int NotifySetMsgWindowsShowCarMsg = 133;

        /// <summary>
        /// 135 is unused, so 134 and 136 are not consecutive.
        /// </summary>
        public static int NotifyConnectJpushMsg = 134;

        //列席
        public static int NotifySwitchPatrolListMsg = 136;
        //乘客屏
        public static int NotifySwitchPassengerListMsg = 137;

        //检测消息流列表
        public static int NotifySwitchMessageCenterMsg = 138;
        public static int NotifyMsgCenterUpdateMsg = 139;

        /// <summary>
        /// This starts the car block, 20 above the face block's 120; ids 146–149 extend it past the
        /// shared layout.
        /// </summary>
        public static int NotifySwitchCarDBMsg = 140;

        public static int NotifyAICardeviceByPageMsg = 141;

        public static int NotifyGetCarSwitchMsg = 142;
        public static int NotifyCarControlGetCarControlListMsg = 143;
        public static int NotifyCarConfigGetCarControlListMsg = 144;
        public static int NotifyCarControlGroupIdMsg = 145;
        public static int NotifyCarKeyShow = 146;

        public static int NotifyCarSearchToShowDevice = 147;

        public static int NotifyCarBar = 148;

        //设置AI卡口抓拍--点击报警图图标刷新通道
        public static int NotifyRefreshCarNum = 149;

        /// <summary>
        /// This starts the patrol block; 152 stays free here, matching the passenger block's unused
        /// 172.
        /// </summary>
        public static int NotifySwitchPatrolDBMsg = 150;

        public static int NotifyPatroldeviceByPageMsg = 151;

        public static int NotifyPatrolControlGetPatrolControlListMsg = 153;
        public static int NotifyPatrolConfigGetPatrolControlListMsg = 154;
        public static int NotifyPatrolControlGroupIdMsg = 155;



        //乘客数据最大化
        public static int NotifySwitchPassengerDBMsg = 170;

        /// <summary>
        /// The passenger block at 170–175 comes before 160–169 in value, although 160–169 are
        /// declared further down; 172 and 176–186 are unused.
        /// </summary>
        public static int NotifyPassengerdeviceByPageMsg = 171;

        public static int NotifyPassengerControlGetPassengerControlListMsg = 173;
        public static int NotifyPassengerConfigGetPassengerControlListMsg = 174;
        public static int NotifyPassengerControlGroupIdMsg = 175;



        //告警中心是否显示loading
        public static int NotifyMsgLoadingEnable = 187;

        /// <summary>
        /// 187–194 run without gaps. After them the declarations drop back to 160, so reading the
        /// list in order does not give rising values.
        /// </summary>
        public static int NotifyMsgSetCondition = 188;
        //告警中心条件收起
        public static int NotifyGetMsgCenterData = 189;
        //告警中心checkbox事件
        public static int NotifyMsgCheckBoxChecked = 190;

        //绑定处理 消息列表
        public static int NotifyBindRegionAlarmMessageMsg = 191;
        //绑定处理 消息列表_变化区改变
        public static int NotifyRegionAlarmAIMessageMsg = 192;

        //绑定处理 消息列表
        public static int NotifyBindRegionSearchMessageMsg = 193;

        //绑定处理 消息列表
        public static int NotifyBindEpitomeTimeSearchMessageMsg = 194;

        //微卡口相关
        //绑定处理 消息列表
        public static int NotifyRegionalMessageMsg = 160;
        //绑定处理 消息列表_变化区改变
        public static int NotifyNextRegionalMessageMsg = 161;
        //绑定处理 微卡口消息列表
        public static int NotifyBindRegionalMessageMsg = 162;
        //绑定处理 消息列表
        public static int NotifyFaceAlarmMessageMsg = 163;
        //绑定处理 消息列表_变化区改变
        public static int NotifyNextFaceAlarmMessageMsg = 164;
        //绑定处理 人脸告警消息列表
        public static int NotifyBindFaceAlarmMessageMsg = 165;
        //绑定处理 消息列表
        public static int NotifyCarAlarmMessageMsg = 166;
        //绑定处理 消息列表_变化区改变
        public static int NotifyNextCarAlarmMessageMsg = 167;
        //绑定处理 车牌AI告警消息列表
        public static int NotifyBindCarAlarmMessageMsg = 168;
        //绑定处理 设备移动轨迹
        public static int NotifyDevicePathMessageMsg = 169;
        
        
        /// <summary>
        /// 195–202 are unused, so the application and window run begins at 203 and continues
        /// without gaps to 208.
        /// </summary>
        public static int AppActive = 203;


        /// <summary>
        /// The field is spelled WindowCloing, so every reference has to use that exact name.
        /// </summary>
        public static int WindowCloing = 204;
        public static int WindowActive = 205;
        public static int WindowDeactivated = 206;
        public static int WindowMaxOrNormal = 207;
        public static int WindowMove = 208;
        /// <summary>
        /// 210–230 are mostly consecutive; 209 and 219 are unused, so 218 is followed by 220.
        /// </summary>
        public static int NotifyMyGroupShowPatrol = 210;

        public static int NotifyPatrolMyGroupData = 211;

        public static int NotifyMyGroupShowPatrolDetail = 212;

        /// <summary>
        /// 213 and 224 form a start and stop pair split across the run. 225 to 229 follow the stop
        /// id, with 227–229 as three ready ids in a row.
        /// </summary>
        public static int NotifyLiveToStartPatrol = 213;
        public static int NotifyUpdatePatrolMyGroupData = 214;
        public static int NotifyHiddenPatrolControl = 215;

        public static int NotifyLiveToPlayDevice = 216;

        public static int NotifyExchangeSquare = 217;
        public static int NotifyFullExchangeSquare = 218;
        public static int NotifyLockPreViewControl = 220;

        public static int NotifyStopPlaying = 221;
        public static int NotifyLiveToFastPlay = 222;
        public static int SendPlayingDeviceUpdateToPreview = 223;

        public static int NotifyLiveToStopPatrol = 224;
        public static int NotifyPatrolTimes = 225;
        public static int NotifyPatrolEnd =226;

        public static int NotifyPatrolReadyToEnd = 227;
        public static int NotifyPatrolReadyToPause = 228;
        public static int NotifyPatrolReadyToFinish = 229;


        /// <summary>
        /// 230 is the last id below 300; 231–299 are all unused.
        /// </summary>
        public static int NotifyDeviceNameDisplay = 230;


        /// <summary>
        /// 300–318 hold the group ids without gaps. 319 is unused, and 320–322 continue after it.
        /// </summary>
        public static int GetGroupDeviceInfo = 300;

        public static int NotifyMyGroupDataToCtl = 301;
        public static int NotifyMyGroupDeviceDataToCtl = 302;
        public static int NotifyGetAllMyGroupData = 303;
        public static int NotifyWaitLoadingMyGroupData = 304;
        public static int NotifyMyGroupDataChekBoxUpdate = 305;
        public static int NotifyClearMyGroupChildData = 306;
        public static int NotifyAddDeviceLeftChekBoxUpdate = 307;
        public static int NotifyAddDeviceRightChekBoxUpdate = 308;
        public static int NotifyMyGroupDevicePlaying = 309;

        public static int SendMyGroupUpdateToMyGroup = 310;
        public static int NotifyLeftMyGroupsCtlSizeChanged = 311;

        //群呼
        public static int NotifyGroupCallDataChekBoxUpdate = 312;
        public static int NotifyGroupCallDataIsNone = 313;
        public static int NotifyDoubleClickItemToGroupCallList = 314;
        public static int NotifyWaitLoadingGroupCallData = 315;
        public static int NotifyLockGroupViewControl = 316;
        public static int NotifyRefreshGroupViewControl = 317;
        public static int NotifyLockGroupCallControl = 318;




        public static int NotifyAddDeviceToLeftDeviceListChekBoxUpdate = 320;
        public static int NotifyAddDeviceToLeftCascadeListChekBoxUpdate = 321;
        public static int NotifyAddDeviceToRightGroupListChekBoxUpdate = 322;

        //CloudRadioTreeViewUserCtl
        public static int CloudRadioTreeToDetail = 330;

        /// <summary>
        /// 330–355 hold the radio ids, and 339 is the only gap in that range; one more radio id
        /// sits outside it at 3412.
        /// </summary>
        public static int NotifyAddRealTimeBroadCast = 331;

        public static int NotifyAddTimedBroadCastPlayTime = 332;

        public static int NotifyAddTimedBroadCastDevice = 333;
        public static int NotifyAddTimedBroadCastAudio = 334;

        public static int NotifyCloudRadioGroupDataToCtl = 335;
        public static int NotifyCloudRadioGroupDeviceDataToCtl = 336;

        public static int SendCloudRadioGroupUpdateToMyGroup = 337;
        public static int NotifyGetAllCloudRadioGroupData = 338;

        public static int NotifyCloudRadioDataChekBoxUpdate = 340;

        /// <summary>
        /// 341 to 344 keep the same order as the face, car and patrol region blocks: top list,
        /// region list, device list, then wait-loading.
        /// </summary>
        public static int NotifyGetTopReginWithGroupListByCloudRadio = 341;

        /// <summary>
        /// This id appends a digit to 341 because 342 is taken. By value, 3412 is the only id
        /// between 3006 and 4591.
        /// </summary>
        public static int NotifyGetTopGDReginWithGroupListByCloudRadio = 3412;

        public static int NotifyGetReginWithGroupListByCloudRadio = 342;

        public static int NotifyGetDeviceListByCloudRadio = 343;

        public static int NotifyWaitLoadingReginWithGroupDataByCloudRadio = 344;


        public static int NotifyRefreshCloudRadioMediaFileList = 345;

        public static int NotifyCloudRadioNewRealTimeChekBoxUpdate = 346;
        public static int NotifyCloudRadioRealTimeChekBoxUpdate = 347;
        public static int NotifyRefreshCloudRadioBcInfoList = 348;
        public static int NotifyClearCloudRadioSoundInfo = 349;
        public static int NotifyCloudRadioStopPreview = 350;
        public static int NotifyCloudRadioResetAudio = 351;
        public static int NotifyCloudRadioTreeMoreLoading = 352;
        public static int NotifyNetErrorWhenGetDeviceListForRadioCloud = 353;
        public static int NotifyDeviceAblityChanged = 354;

        public static int NotifyDeletePlayTime = 355;





        /// <summary>
        /// 400–405 set the layout shared by 470–475 and 480–485: top list at 0, region list at 1,
        /// device list at 2, all-regions list at 3 and clear at 5. Offset 4 (404, 474, 484) is
        /// unused in all three.
        /// </summary>
        public static int NotifyGetTopReginWithGroupList = 400;
        public static int NotifyGetReginWithGroupList = 401;
        public static int NotifyGetDeviceList = 402;

        public static int NotifyGetAllReginWithGroupList = 403;

        public static int NotifyClearReginWithGroupChildData = 405;

        public static int NotifyDeviceTreeDevicePlaying = 406;
        public static int NotifyPlayBackDeviceTreeDevicePlaying = 407;

        public static int NotifyLoadingDevices = 408;

        /// <summary>
        /// 409 and 411–419 are unused, so 410 stands alone between the tree ids and the 420 run.
        /// </summary>
        public static int NotifyElectronicMapPageDeviceDataChanged = 410;

        /// <summary>
        /// 420–427 run without gaps; 428–430 are skipped before 431.
        /// </summary>
        public static int NotifyLivePageClick = 420;
        public static int NotifyLivePage = 421;
        public static int NotifyElectronicMapPageModifyPoint = 422;
        public static int ConfirmElectronicMapPageModifyPoint = 423;
        public static int CompleteElectronicMapPageModifyPoint = 424;
        public static int CompleteFailElectronicMapPageModifyPoint = 425;
        public static int NotifyToLeftMapSelectedNode = 426;
        public static int NotifyLocateToMapSelectedNode = 427;
        public static int DevicesTreeLineHide = 431;
        public static int LeftCameraPanBarSwitchShow = 432;


        /// <summary>
        /// The face region block at 433–439 runs in this order: all, top, region, device,
        /// wait-loading, search, top node.
        /// </summary>
        public static int NotifyGetAllReginWithGroupListByFaceAI = 433;

        public static int NotifyGetTopReginWithGroupListByFaceAI = 434;

        public static int NotifyGetReginWithGroupListByFaceAI = 435;

        public static int NotifyGetDeviceListByFaceAI = 436;

        public static int NotifyWaitLoadingReginWithGroupDataByFaceAI = 437;

        public static int NotifySearchFaceAIAlarmMsg = 438;

        public static int NotifyGetTopNodeByFaceAI = 439;


        /// <summary>
        /// The car block at 440–447 follows the face order but adds a second search id at 446. That
        /// pushes its top node to offset 7 (447), one further than the face block's 439.
        /// </summary>
        public static int NotifyGetAllReginWithGroupListByCarAI = 440;

        public static int NotifyGetTopReginWithGroupListByCarAI = 441;

        public static int NotifyGetReginWithGroupListByCarAI = 442;

        public static int NotifyGetDeviceListByCarAI = 443;

        public static int NotifyWaitLoadingReginWithGroupDataByCarAI = 444;

        public static int NotifySearchCarAIAlarmMsg = 445;

        public static int NotifySearchCarAISearchMsg = 446;

        public static int NotifyGetTopNodeByCarAI = 447;

        /// <summary>
        /// The patrol block at 450–455 has no search id, so its top node sits at offset 5 (455),
        /// against 6 for face and 7 for car.
        /// </summary>
        public static int NotifyGetAllReginWithGroupListByPatrol = 450;

        public static int NotifyGetTopReginWithGroupListByPatrol = 451;

        public static int NotifyGetReginWithGroupListByPatrol = 452;

        public static int NotifyGetDeviceListByPatrol = 453;

        public static int NotifyWaitLoadingReginWithGroupDataByPatrol = 454;

        public static int NotifyGetTopNodeByPatrol = 455;

        //CarCapture
        public static int NotifyGetAllReginWithGroupListByCarCaptureAI = 456;

        /// <summary>
        /// The car-capture block starts at 456 and reaches 459 for the device list. Its
        /// wait-loading and top-node ids would be 460 and 461, which are taken, so they use 4591
        /// and 4592.
        /// </summary>
        public static int NotifyGetTopReginWithGroupListByCarCaptureAI = 457;

        public static int NotifyGetReginWithGroupListByCarCaptureAI = 458;

        public static int NotifyGetDeviceListByCarCaptureAI = 459;

        public static int NotifyWaitLoadingReginWithGroupDataByCarCaptureAI = 4591;

        public static int NotifyGetTopNodeByCarCaptureAI = 4592;

        

        //获取所有分享树的区域数据 
        public static int NotifyGetAllReginWithGroupListForShare = 460;
        //获取所有分享树的区域数据 
        public static int NotifyGetAllReginWithGroupListForMyShare = 4601;

        /// <summary>
        /// 461 has the suffix forms 4612–4618, while 4611 is unused.
        /// </summary>
        public static int NotifyMyDeviceListToSearch = 461;

        public static int NotifyMyDeviceListToEditSearchContent = 4612;

        public static int NotifyMyDeviceListToChangeSearchType = 4613;

        public static int NotifyMyDeviceListToChangeSearchType2 = 4614;

        public static int NotifyMyDeviceListToChangeSearchTypeAiServicePk = 4615;

        public static int NotifyMyDeviceListToChangeSearchTypeAiServicePk2 = 4616;

        public static int CleanCascadeSearchOptions = 4617;

        public static int CleanDeviceSearchOptions = 4618;

        /// <summary>
        /// 46991 is declared inside the 461x run but has five digits. It is one of only two ids
        /// above 9999, the other being 49041.
        /// </summary>
        public static int StopAllOnWall = 46991;

        /// <summary>
        /// The search ids for 462 mirror those for 461. 4622–4624 match 4612–4614 in name ending
        /// and last digit, and 4625 and 4626 add two more.
        /// </summary>
        public static int NotifyMyCascadeListToSearch = 462;

        public static int NotifyMyCascadeListToEditSearchContent = 4622;

        public static int NotifyMyCascadeListToChangeSearchType = 4623;

        public static int NotifyMyCascadeListToChangeSearchType2 = 4624;
        public static int NotifyMyCascadeChangeSearchType = 4625;

        public static int NotifyMyDeviceListChangeSearchType = 4626;

        /// <summary>
        /// The refresh ids 463 and 464 keep the device-then-cascade order of 461 and 462.
        /// </summary>
        public static int NotifyMyDeviceListToRefresh = 463;

        public static int NotifyMyCascadeListToRefresh = 464;



        /// <summary>
        /// This is the base of the list layout shared with 400 and 480. By value, its suffix ids
        /// 4701–4703 are the only ids between 4626 and 4901.
        /// </summary>
        public static int NotifyGetTopReginWithGroupListForList = 470;

        public static int NotifyWorkToGetTopReginWithGroupList = 4701;

        public static int NotifyGetRegionOnlineDeviceCount = 4702;

        public static int NotifyGetRegionWithStatisticListNew= 4703;
        
        public static int NotifyGetReginWithGroupListForList = 471;
        public static int NotifyGetDeviceListForList = 472;

        public static int NotifyGetAllReginWithGroupListForList = 473;

        public static int NotifyClearReginWithGroupChildDataForList = 475;

        /// <summary>
        /// The network-error id takes offset 6 in both the list and custom layouts (476 and 486).
        /// The 400 layout has no such id, because 406 belongs to NotifyDeviceTreeDevicePlaying.
        /// </summary>
        public static int NotifyNetErrorWhenGetDeviceList = 476;

        //Custom
        //获取分组
        public static int NotifyGetTopReginWithGroupListForCus = 480;
        //获取监控点
        public static int NotifyGetReginWithGroupListForCus = 481;
        //获取设备 
        public static int NotifyGetDeviceListForCus = 482;
        //获取所有分组
        public static int NotifyGetAllReginWithGroupListForCus = 483;

        public static int NotifyClearReginWithGroupChildDataForCus = 485;

        public static int NotifyNetErrorWhenGetDeviceListForCus = 486;

        /// <summary>
        /// 490 has the suffix forms 4901–4905, and 4904 has a further suffix, 49041.
        /// </summary>
        public static int LeftFocusZoomPanBarSwitchShow = 490;

        public static int LeftZoomAndPtzBarSwitchShow = 4901;

        public static int LeftFocusZoomAndPtzPanBarClose = 4902;

        public static int LeftFocusZoomAndPtzPanBarShow = 4903;
        public static int LeftZoomAndPtzBarSpeedSwitchShow = 4904;
        /// <summary>
        /// This is the only id built by appending a digit to a four-digit id: 4904 plus 1.
        /// </summary>
        public static int LeftZoomAndPtzBarSpeedValue = 49041;

        public static int MyGroupDoubleClick = 4905;

        /// <summary>
        /// 491–499 run without gaps and differ from the suffixes 4901–4905 and 4991–4994 only by
        /// digit count, so keep the digit count in mind when comparing values.
        /// </summary>
        public static int NotifyGetFaceAIDeviceListForList = 491;
        public static int NotifyGetFaceCaptureDeviceListForList = 492;

        public static int NotifyGetTopFaceAIReginWithGroupList = 493;
        public static int NotifyGetTopFaceCaptureReginWithGroupList = 494;
        public static int NotifyGetTopCarAIReginWithGroupList = 495;
        public static int NotifyGetTopCarCaptureReginWithGroupList = 496;

        public static int NotifyAITreeFaceAIWaitLoading = 497;
        public static int NotifyAITreeFaceCaptureWaitLoading = 498;

        public static int NotifyDeviceChoosen = 499;
        public static int NotifyDeviceChoosenDone = 4991;
        public static int GetMonitorSearchCamera = 4992;
        public static int GetDeviceSearchCamera = 4993;
        public static int TreeNodeExpandNotify = 4994;

        /// <summary>
        /// 502–516 are unused, so 501 is followed by 517.
        /// </summary>
        public static int NotifyDoubleClickItemToCloudSearch = 500;

        public static int NotifyRightClickVolumeChanged = 501;

        /// <summary>
        /// 517–532 run without gaps; 534 and 535 are unused, so 533 is followed by 536.
        /// </summary>
        public static int NotifyLocalRecordBtnChanged = 517;
        public static int NotifyLocalRecordToCloudPageClick = 518;
        public static int NotifyShareToCloudPageClick = 519;
        public static int NotifyCloudPageClick = 520;
        public static int NotifyCloudPage = 521;
        public static int NotifyCloudPageToStopVideo = 522;
        public static int NotifyDownLoadStatesChanged = 523;
        public static int NotifyDownLoadCompleted = 524;
        public static int NotifyDownLoadCompletedException = 525;
        public static int NotifyCloudDateTimeChanged = 526;
        public static int NotifySetTimeBarData = 527;
        public static int NotifyShareDeviceToCloudPage = 528;
        public static int NotifyChangeCloudRadioImg = 529;
        public static int NotifyGBDeviceLocalRecordToCloudPage = 530;

        public static int NotifyDoubleClickItemToCloudPlay = 531;
        public static int NotifyCloudPlaybackDateChanged = 532;

        public static int GetCurrentCamera = 533;
        public static int CloudPlaybackListAllLoadedNotify = 536;
        public static int CloudPlayGetCloudVideoList = 537;
        public static int NotifyFileDownLoadCompleted = 538;
        public static int MenuRBClickPlayback = 539;

        public static int AutoNextPlay = 540;
        public static int UpdateProgessBar = 541;

        /// <summary>
        /// 543 is the last id below 600; 544–599 are unused.
        /// </summary>
        public static int NotifyCloudDownLoadToCancel = 542;
        public static int NotifyCloudUIReset = 543;




        //PTZ控制面板
        public static int NotifyDeviceYuntaiTopMove = 600;
        /// <summary>
        /// 600–603 run clockwise: top, right, bottom, left. That differs from the up, down, left,
        /// right order of the SDK's PTZ enums, so an id cannot be turned into a PTZ command by
        /// subtracting a fixed offset.
        /// </summary>
        public static int NotifyDeviceYuntaiRightMove = 601;
        public static int NotifyDeviceYuntaiBottomMove = 602;
        public static int NotifyDeviceYuntaiLeftMove = 603;
        public static int NotifyYuntaiDeviceNameChanged = 604;
        public static int NotifyCameraPanDataContextChanged = 605;
       






        /// <summary>
        /// Focus and zoom come as increase and decrease pairs, 650–651 and 652–653; 654 is the
        /// single enable id after them.
        /// </summary>
        public static int NotifyDeviceFocusAdd = 650;
        public static int NotifyDeviceFocusMinus = 651;
        public static int NotifyDeviceZoomAdd = 652;
        public static int NotifyDeviceZoomMinus = 653;
        public static int NotifyFocusZoomBtnIsEnabled = 654;







        /// <summary>
        /// 700 is unused, and 701–709 run without gaps.
        /// </summary>
        public static int ToMulitLivingFullScreen = 701;


        public static int NotifyLiveSqureToClose = 702;

        public static int NotifyWaterMarkEnableChanged = 703;

        public static int NotifyMainWindowEnableHDSD = 704;

        public static int NotifyRreshVideo = 705;

        public static int NotifyLiveBackgroundChanged = 706;

        /// <summary>
        /// This id uses 7061 because 707 is taken. By value it is the only id between 4994 and
        /// 46991.
        /// </summary>
        public static int NotifyLiveListBackgroundChanged = 7061;

        public static int NotifyLiveMouseMove = 707;

        public static int NotifyPrePageVis = 708;

        public static int NotifyNextPageVis = 709;



        //预览页面的播放控制器禁用通知
        public static int LivePlayCtrLock = 998;

        /// <summary>
        /// 998 and 999 are declared before 997 down to 991, which run downward in the list. By
        /// value 990–999 form a complete run, with 990 declared much further below.
        /// </summary>
        public static int MainWindowLoading = 999;


        public static int MainWindowStateChanged = 997;
        public static int MainWindowStateChangedNotifyVlcPlayerCtl = 996;


        public static int DeviceTreeLoading = 995;


        //更多应用页面
        public static int NotifyMoreAppLoadUrl = 994;
        public static int NotifyMoreAppPageChooseApp = 993;


        /// <summary>
        /// The next field's name ends in 10002, but its value is 991; the digits in a name here do
        /// not give the number.
        /// </summary>
        public static int NotifyBackToMenu = 992;
        //直接跳转指定URL链接
        public static int NotifyMainWindowInterfaceListen_10002 = 991;


        //退出登陆
        public static int NotifyLogOut = 1002;


        //更多应用
        public static int NotifyAppCenterLoadUrl = 956;

        //回到四个菜单页面
        public static int NotifyBackToAppMenu = 957;
        //在四个菜单中加载应用
        public static int NotifyInitLoadAppList = 958;
        //在首页加载菜单
        public static int NotifyInitLoadMenuList = 959;

        //更多应用页面
        public static int NotifyMenuWebAppLoadUrl = 960;
        /// <summary>
        /// 956–962 are declared after 1002 but are smaller; 955 and 963–989 are unused.
        /// </summary>
        public static int NotifyMenuWebAppPageChooseApp = 961;


        public static int NotifyInitLoadAIList = 962;


        //搜索特效
        public static int NotifyCarSearchScroll = 1000;
        /// <summary>
        /// 1000 and 1001 precede 1002, which is declared earlier in the list, and 1003–1014
        /// continue without gaps.
        /// </summary>
        public static int NotifyCarSearchScrollRestore = 1001;


        
        

        public static int NotifyWebWiewSetStyle = 1003;

        public static int NotifyWebWiewSetModifyPoint = 1004;

        public static int NotifyWebWiewSetMapListData = 1005;

        public static int NotifyWebWiewSetSingleMapData = 1006;

        public static int NotifyWebWiewSetLocation = 1007;
        //树节点,设备点击时,更新当前设备的经纬度数据
        public static int NotifyTreeUpdateDeviceLocationData = 1008;

        public static int NotifyGroupManage = 1009;


        public static int RedirectToManageWeb = 1010;



        //分组数据,图片数据,点位数据数据
        public static int NotifyWebWiewSetCloudImagesData = 1011;
        //发送网页通知
        public static int NotifySendCloudImagesDataToWebWiew = 1012;

        //进入巡更的群组
        public static int NotifyPatrolGroupDevice = 1013;


        //锁定窗体状态变化
        public static int NotifyLockChanged = 1014;


        /// <summary>
        /// 1100–1102 come after the gap 1015–1099, and 1041 is the only id inside that gap.
        /// </summary>
        public static int NotifyActivateDone = 1100;


        public static int NotifyShowDeviceShareWindow = 1101;
        public static int NotifyRefreshDeviceShareWindow = 1102;

        /// <summary>
        /// 990 is declared here, far from the rest of 990–999, and is the lowest value in that run.
        /// </summary>
        public static int HideTreeViewReginWithGroup = 990;

        /// <summary>
        /// 1200–1208 run without gaps except at 1203.
        /// </summary>
        public static int NotifySaveCascadeCode = 1200;

        public static int NotifyCopyCascadeCode = 1201;

        public static int NotifyUploadLog = 1202;

        public static int SwitchIntercomTalkOpen = 1204;

        public static int AudioIntercomAddinTalkOpen = 1205;

        public static int AddNewAudio = 1206;

        public static int MessageOutputSuccessed = 1207;

        public static int AddDiyMsgSuccessed = 1208;


        //云内接口
        public static int UploadExceptionLog = 2000;

        //获取webiew2句柄
        public static int NotifyGetWindowHandlerToWeb = 2001;

        /// <summary>
        /// 2000–2007 run without gaps; 2008 and 2009 are unused before 2010–2012.
        /// </summary>
        public static int NotifyCloudPlayIsHasYtstApp = 2002;
        public static int PlaybackFullScreenSwitch = 2003;
        public static int PlaybackDoubleClick = 2004;

        public static int SwitchPlaybackSquare = 2005;
        public static int FastPlayback = 2006;
        public static int CloseAllPlayback = 2007;

        public static int NotifyOpenMsgLiveBox = 2010;
        public static int NotifyCloseMsgLiveBox = 2011;
        public static int NotifyCloseIotWebWindow= 2012;


        //解码器搜索
        public static int NewDecoderSearched = 2021;
        /// <summary>
        /// 2021–2023 follow 2012 after the unused range 2013–2020.
        /// </summary>
        public static int UpdateDeviceBackground = 2022;


        /// <summary>
        /// After 2023 the next id is 3000; 3002 and 3003 are unused between 3001 and 3004.
        /// </summary>
        public static int NotifyWallZoomRecovery = 2023;
        public static int NotifyAllRecordGot = 3000;
        public static int NotifyGroupDeviceSelect = 3001;
        public static int FullPush = 3004;
        public static int IntercomProgress = 3005;
        public static int VideoRefreshEvent = 3006;
    }
}
