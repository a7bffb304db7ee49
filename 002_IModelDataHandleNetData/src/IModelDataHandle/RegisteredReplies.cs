// Reply types that NetModelRegister binds and whose requests nothing in the program sends yet:
// each carries its request key; the common reply fields come from NetDataBase.

using IModelDataHandle.NetData;

namespace IModelDataHandle.NetData
{
    public class S_GetAssociatedbyDeviceCode : NetDataBase
    {
        public static new string _ID = "getAssociatedbyDeviceCode";
    }

    public class S_GetNvrDeviceList : NetDataBase
    {
        public static new string _ID = "getNvrDeviceList";
    }

    public class S_QueryByIOTDevice : NetDataBase
    {
        public static new string _ID = "queryByIOTDevice";
    }

    public class S_RebootDevice : NetDataBase
    {
        public static new string _ID = "rebootDevice";
    }
}

namespace IModelDataHandle.NetData.Common
{
    public class S_Login : NetDataBase
    {
        public static new string _ID = "login";
    }

    public class S_LoginEncode : NetDataBase
    {
        public static new string _ID = "loginEncode";
    }

    public class S_OutLogin : NetDataBase
    {
        public static new string _ID = "outLogin";
    }
}

namespace IModelDataHandle.ResponseModel.Decoder
{
    public class DecoderOrders : NetDataBase
    {
        public static new string _ID = "decoderOrders";
    }
}
