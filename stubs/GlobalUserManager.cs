// Stand-in for the maker's Garretor.User library: a plain sign-in with the users of users.json
// beside the exe, and no passwords.
using Garretor.User.Entities.User;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace Garretor.User
{
    public interface IUserManager
    {
        UserInfo CurrentUserInfo { get; }
        event EventHandler<UserInfo> OnUserLoginChanged;
        event EventHandler<UserInfo> OnUserLogoutChanged;
    }

    public interface IUserManagerInternal
    {
        Task<List<UserInfo>> GetAllUserList();
    }

    public class GlobalUserManager : IUserManager, IUserManagerInternal
    {
        public static GlobalUserManager Instance { get; } = new GlobalUserManager();

        public UserInfo CurrentUserInfo { get; private set; }
        public event EventHandler<UserInfo> OnUserLoginChanged;
        public event EventHandler<UserInfo> OnUserLogoutChanged;

        /// <summary>
        /// A new list on each call.
        /// </summary>
        public Task<List<UserInfo>> GetAllUserList()
        {
            return Task.FromResult(ReadUsers());
        }

        /// <summary>
        /// Logs in the user of that name; an unknown name changes nothing.
        /// </summary>
        public void Login(string username)
        {
            var user = ReadUsers().FirstOrDefault(u => u.Username == username);
            if (user == null)
                return;
            CurrentUserInfo = user;
            OnUserLoginChanged?.Invoke(this, user);
        }

        public void Logout()
        {
            var user = CurrentUserInfo;
            CurrentUserInfo = null;
            OnUserLogoutChanged?.Invoke(this, user);
        }

        static List<UserInfo> ReadUsers()
        {
            var path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "users.json");
            return JsonConvert.DeserializeObject<List<UserInfo>>(File.ReadAllText(path));
        }
    }
}
