/*
 * Checks the SQLite manager's paging against a seeded temporary database. Its 25 rows alternate
 * between admin and operator, so the admin filter matches the 13 even values of i from 0 to 24,
 * ordered by creation time. Pages 1, 0 and 3 at size 5 must each report all 13 matches, page 0
 * must equal page 1, and page 3 must hold the last three.
 */
using Garretor.Dispenser.Entities.OperationLogs;
using System;
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace Garretor.Dispenser.Tests
{
    public class OperationLogManagerTests
    {
        [Fact]
        public async Task PagesCountEveryMatchAndPageZeroIsTheFirstPage()
        {
            // Rows are one minute apart in i order, so ordering by CreationTime keeps that order.
            using (var screen = new OperationLogScreen(Enumerable.Range(0, 25)
                .Select(i => (i % 2 == 0 ? "admin" : "operator", $"操作{i}", $"Operation {i}", DateTime.Today.AddMinutes(i))).ToArray()))
            {
                // The screen just registered its manager under this name, so this reads the
                // temporary database.
                var manager = GlobalManager.Instance.GetManager<Managers.OperationLogs.IOperationLogManager>("OperationLogManager");
                Task<(System.Collections.Generic.List<OperationLogEntity>, int)> Page(int pageIndex) =>
                    manager.GetListAndCountAsync(w => w.Username == "admin", o => o.OrderBy(r => r.CreationTime), pageIndex, 5);

                var (first, firstCount) = await Page(1);
                var (zero, zeroCount) = await Page(0);
                // Page 3 skips the ten admin rows for i from 0 to 18 and takes the three left: i =
                // 20, 22 and 24.
                var (last, lastCount) = await Page(3);

                Assert.Equal(new[] { 13, 13, 13 }, new[] { firstCount, zeroCount, lastCount });
                Assert.Equal(new[] { "操作0", "操作2", "操作4", "操作6", "操作8" }, first.Select(r => r.ContentCN));
                // Page 0 asks Skip for -5 rows, which skips none, so it yields the same ids as
                // page 1.
                Assert.Equal(first.Select(r => r.Id), zero.Select(r => r.Id));
                Assert.Equal(new[] { "操作20", "操作22", "操作24" }, last.Select(r => r.ContentCN));
            }
        }
    }
}
