/*
 * Response model for the user information call, carrying identity, role and client flags; RuleJson
 * is a separate shape with one ashSetting field.
 */
using System;

namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_GetUserInformation : NetDataBase
    {
        public static string _ID = "getUserInformation";
        public static string _URL = _proURLs + "/user/getUserInformation";
        public string result;
        public string userId;
        public string userName;
        /// <summary>
        /// roleType, selfDevClient and userType are nullable and stay null unless set, unlike
        /// roleId and havMultiRoles, which default to 0.
        /// </summary>
        public int? roleType;
        public string role;
        public string phone;
        /// <summary>
        /// //是否能自建客户端（0否，1是）
        /// </summary>
        public int? selfDevClient;

        public int? userType;
        public long roleId;
        public Int32 havMultiRoles;
        public string ruleJson;
        /// <summary>
        /// 个人信息中心是否展示退出登录按钮：1展示，2不展示
        /// </summary>
        public string logoutFlag;
    }
    public class RuleJson
    {
        public string ashSetting;
    }
}
