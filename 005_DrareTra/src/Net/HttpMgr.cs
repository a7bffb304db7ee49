using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using DrareTra.Helpers;
using IModelDataHandle.NetData;

namespace DrareTra.Net
{
    /// <summary>
    /// Sends the cloud API's requests and turns each reply into the type bound to its request key;
    /// the result reaches the key's EventMgr listeners.
    /// </summary>
    public static class HttpMgr
    {
        /// <summary>Sent with every signed request once the user has signed in.</summary>
        public static string accessToken;

        private static Type baseType = typeof(NetDataBase);
        private static readonly Dictionary<string, Type> dataTypes = new Dictionary<string, Type>();

        public static void SetBaseType(Type type)
        {
            baseType = type;
        }

        /// <summary>A key bound again keeps the last type.</summary>
        public static void BindDataType(string eventId, Type type)
        {
            lock (dataTypes)
            {
                dataTypes[eventId] = type;
            }
        }

        /// <summary>The type bound to the key, or the base type for a key never bound.</summary>
        public static Type GetEventObjectType(string eventId)
        {
            lock (dataTypes)
            {
                return dataTypes.TryGetValue(eventId, out Type type) ? type : baseType;
            }
        }

        /// <summary>
        /// Parses a reply into the key's type and runs its Init(); null when the text is not JSON
        /// of that shape.
        /// </summary>
        public static object JsonToObject(string eventId, string json, int statusCode, long requestTimeOut)
        {
            if (!JsonHelper.IsJson(json))
            {
                return null;
            }
            try
            {
                object result = JsonConvert.DeserializeObject(json, GetEventObjectType(eventId));
                (result as NetDataBase)?.Init();
                return result;
            }
            catch (JsonException)
            {
                return null;
            }
        }

        /// <summary>
        /// An instance of the type with code -1 and the error text as its message.
        /// </summary>
        public static object CreateNetErrorObj(Type type, string msg, int statusCode, long requestTimeOut)
        {
            ResponseModel error = (ResponseModel)Activator.CreateInstance(type ?? baseType);
            error.code = -1;
            error.msg = msg;
            error.statusCode = statusCode;
            error.requestTimeOut = requestTimeOut;
            return error;
        }

        /// <summary>A signed, encrypted POST; the reply reaches the listeners of eventId.</summary>
        public static void SendPost(string eventId, string url, Dictionary<string, string> param, params object[] senderArgs)
        {
            new HttpClientAsk(eventId, "POST", url, param, senderArgs).Send();
        }

        /// <summary>A signed, encrypted GET; the reply reaches the listeners of eventId.</summary>
        public static void SendGet(string eventId, string url, Dictionary<string, string> param, params object[] senderArgs)
        {
            new HttpClientAsk(eventId, "GET", url, param, senderArgs).Send();
        }

        /// <summary>A POST of the body as it is, neither signed nor encrypted.</summary>
        public static void SendPostNormal(string eventId, string url, string body, params object[] senderArgs)
        {
            new HttpClientAsk(eventId, "POST", url, body, senderArgs) { sendNormal = true }.Send();
        }
    }
}
