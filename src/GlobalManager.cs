/*
 * A single process-wide registry maps names to manager objects; Program.Main and the test screen
 * register the SQLite log manager as "OperationLogManager", and readers cast it back by that name.
 */
using System.Collections.Concurrent;

namespace Garretor.Dispenser
{
    /// <summary>
    /// 全局管理器：按名称注册和查找管理器
    /// </summary>
    public class GlobalManager
    {
        public static GlobalManager Instance { get; } = new GlobalManager();

        readonly ConcurrentDictionary<string, object> _managers = new ConcurrentDictionary<string, object>();

        public void RegisterManager(string name, object manager)
        {
            // A second registration under the same name replaces the first, which is how the tests
            // swap in a temporary database.
            _managers[name] = manager;
        }

        public T GetManager<T>(string name)
        {
            // An unknown name throws KeyNotFoundException and a wrong T throws
            // InvalidCastException.
            return (T)_managers[name];
        }
    }
}
