using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Garretor.Dispenser.Tests
{
    public class OperationLogScreenTests
    {
        static readonly DateTime Today = DateTime.Today;

        [Fact]
        public void OpeningListsTodaysRowsNewestFirstNumberedFromOne()
        {
            using (var screen = new OperationLogScreen(
                ("admin", "登录", "Logged in", Today.AddHours(8)),
                ("operator", "出料", "Dispensed", Today.AddHours(10)),
                ("admin", "昨天", "Yesterday", Today.AddHours(-2))))
            {
                OperationLogScreen.WaitFor(() => screen.Rows().Length == 2);

                Assert.Equal(new[] { (1, "operator", "出料"), (2, "admin", "登录") },
                    screen.Rows().Select(r => (r.RowNum, r.Username, r.Content)));
                Assert.Equal(new[] { "0:全部", "1:管理员", "2:操作员" },
                    screen.Find<ComboBox>("cbbUsers").Items.Cast<User.Entities.User.UserInfo>().Select(u => u.Dicname));
            }
        }
    }
}
