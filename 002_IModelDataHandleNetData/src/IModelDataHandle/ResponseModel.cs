// Reply parts that the reply types hold as fields. Nothing in the program reads their members, so
// they carry none: the JSON's values for them are parsed and left aside.

namespace IModelDataHandle.ResponseModel
{
    public class AICusRegionDto { }
    public class AddDeviceToBC { }
    public class AiFunction { }
    public class CameraVolumeRespDto { }
    public class CasacdeCodeNew { }
    public class CascadeCodeInfo { }
    public class GetAIDataModelList { }
    public class GetFaceControlListModel { }
    public class GetFaceListByAccountModel { }
    public class NetDataAlarmAIMessageDto { }
    public class NetDataAlarmMessageDto { }
    public class NetDataDeviceAbility { }
    public class NetDataDeviceDto { }
    public class NetDataDeviceList { }
    public class NetDataDeviceTree { }
    public class NetDataFaceAIAlarmMessageDto { }
    public class NetDataFeatureSet { }
    public class NetDataGetDict { }
    public class NetDataLocalRecord { }
    public class NetDataLocalRecordUrl { }
    public class NetDataShareDevice { }
    public class NetDataSingleDevice { }
    public class NetDataVideoCloud { }
    public class PageDto { }
    public class QueryGroupDeviceCount { }
    public class aiDevicePageRespDto { }
}

namespace IModelDataHandle.ResponseModel.AlertInfo
{
    public class AlertInfoDetailDto { }
    public class MsgNotReadTotalCountDto { }
    public class AlertTabInfo { }
}

namespace IModelDataHandle.NetData
{
    public class AlertInfoDto { }
    public class PicInfo { }
    public class Alarm { }
    public class CarInfo { }
    public class Devices { }
    public class NetDataGetTokenDto { }
}
