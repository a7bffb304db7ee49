/*
 * Lists PTZ request states as codes -1 to -6, so the default value 0 names no member.
 */
namespace MiraVex.Sdk
{
    public enum KJUNI_PTZ_STATUS
    {
        KJUNI_RESQUEST_FAILED = -1,
        KJUNI_RESQUEST_SUCC = -2,
        KJUNI_RESQUESTING = -3,
        KJUNI_IDLE = -4,
        KJUNI_CONNECT_INTERRUPT = -5,
        KJUNI_EXCEPTION = -6
    }
}
