using System.Collections.Generic;
using System.Linq;

namespace DrareTra.Net
{
    public static class NetDispose
    {
        /// <summary>
        /// What listeners of a request key receive: the bare reply when the sender passed no
        /// arguments, else [reply, sender args...].
        /// </summary>
        public static object ToEventCallBackParam(object[] senderArgs, object[] results)
        {
            if (senderArgs == null || senderArgs.Length == 0)
            {
                return results[0];
            }
            return results.Concat(senderArgs).ToArray();
        }

        /// <summary>
        /// "k1=v1&amp;k2=v2", or "" for no parameters.
        /// </summary>
        public static string ParamDictToStr(Dictionary<string, string> paramDict)
        {
            return paramDict == null ? "" : string.Join("&", paramDict.Select(p => p.Key + "=" + p.Value));
        }
    }
}
