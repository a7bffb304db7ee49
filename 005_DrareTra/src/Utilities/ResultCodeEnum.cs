/*
 * Lists result codes, each tagged with a Desc text; HTTP-style status numbers sit beside negative
 * timeout and network-error values.
 */
namespace DrareTra.Utilities
{
    public enum ResultCodeEnum
    {
        [Desc("超时")]
        TimeOut = -1,
        [Desc("成功")]
        Success = 200,
        [Desc("失败")]
        Fail = 400,
        [Desc("发生错误")]
        Error = 500,
        [Desc("认证错误")]
        AuthError = 401,
        [Desc("网络异常")]
        NetError = -9998
    }
}
