/*
 * Holds a host name or address and a port, with the name marshalled as an inline 128-byte array.
 */
using System.Runtime.InteropServices;

namespace DrareTra.Rpc
{
    public struct SourceInfo
    {
        /// <summary>
        /// 服务器或主机名
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
        public byte[] ip;
        /// <summary>
        /// 端口号
        /// </summary>
        public int port;
    }
}
