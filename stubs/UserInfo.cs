// Stand-in for the maker's Garretor.User library: the user record.
using System;

namespace Garretor.User.Entities.User
{
    public class UserInfo
    {
        public string Dicname { get; set; }
        public string Username { get; set; }
        public int Role { get; set; }
        public string UserCard { get; set; }
        public string Remark { get; set; }
        public DateTime? LastLogin { get; set; }
        public DateTime? LastLogout { get; set; }
        public DateTime? UserCreateTime { get; set; }
        public bool UserLogViewer { get; set; }
    }
}
