/*
 * Response model for the user's role list; each entry has a long roleId, a name, an integer
 * roleType and an entPhone string.
 */
using System;
using System.Collections.Generic;

namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_GetUserRoles : NetDataBase
    {
        public static string _ID = "getUserRoles";
        public static string _URL = _proURLs + "/user/getUserRoles";
        public List<UserRoleRespDto> data;


    }

    public class UserRoleRespDto
    {
        public long roleId;
        public string roleName;
        public Int32 roleType;
        public string entPhone;
    }
}
