/*
 * Enums for user-name and password keys and a user-info section.
 */
namespace DrareTra.Helpers
{
    public enum KeyType
    {
        UserName,

        Password
    }

    public enum SectionType
    {
        /// <summary>
        /// 用户信息节点
        /// </summary>
        UserInfo,
    }
}
