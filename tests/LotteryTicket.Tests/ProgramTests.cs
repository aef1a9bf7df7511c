/*
 * Runs the LotteryTick program's entry point with the "allchance" argument inside an empty
 * temporary folder, then streams the ssq_all_chance.txt it leaves there. The test checks the
 * header, the number of data lines, and the first and last rows, then deletes the folder.
 */
using System.IO;
using System.Reflection;
using Xunit;

namespace LotteryTicket.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void AllChanceWritesEveryTicket()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            string current = Directory.GetCurrentDirectory();
            // The test reads the output from the temporary folder, so the program runs with that
            // folder as its working directory; the original directory is put back afterwards.
            Directory.SetCurrentDirectory(folder);
            Assembly.Load("LotteryTick").EntryPoint.Invoke(null, new object[] { new[] { "allchance" } });
            Directory.SetCurrentDirectory(current);

            string header = null, first = null, last = null;
            // Starting at -1 keeps the header out of the count, and the line read while count is 0
            // is the first data row.
            long count = -1;
            foreach (string line in File.ReadLines(Path.Combine(folder, "ssq_all_chance.txt")))
            {
                header = header ?? line;
                first = count == 0 ? line : first;
                last = line;
                count++;
            }
            Directory.Delete(folder, true);
            Assert.Equal("I_ID\tTI_NUMBER1\tTI_NUMBER2\tTI_NUMBER3\tTI_NUMBER4\tTI_NUMBER5\tTI_NUMBER6\tTI_NUMBER7", header);
            // 17721088 is C(33,6) = 1107568 red sets times 16 blue numbers.
            Assert.Equal(17721088, count);
            Assert.Equal("1\t1\t2\t3\t4\t5\t6\t1", first);
            Assert.Equal("17721088\t28\t29\t30\t31\t32\t33\t16", last);
        }
    }
}
