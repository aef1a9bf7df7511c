/*
 * Reads a verb from the first argument and passes the remaining arguments to a static CPHelper
 * method. The history, summary and guess verbs print the returned DataSet as tab-separated text. A
 * missing or unknown verb prints a usage line.
 */
using Sunny.DB;
using System;
using System.Data;
using System.Linq;

namespace LotteryTick
{
    class Program
    {
        static void Main(string[] args)
        {
            // With no arguments the command is "", which matches no verb and ends in the usage
            // branch.
            string command = args.Length > 0 ? args[0] : "";
            if (command == "allchance")
            {
                CPHelper.GenerateAllChanceNumberToFile();
            }
            else if (command == "add")
            {
                // args[1] and args[2] are indexed directly, so "add" needs at least two arguments
                // after the verb; everything past them is passed on as the number list, which may
                // be empty.
                CPHelper.AddHistory(args[1], args[2], args.Skip(3).ToArray());
            }
            else if (command == "analyze")
            {
                CPHelper.AnalyzeHistory();
            }
            else if (command == "history")
            {
                Print(CPHelper.GetHistoryAnalyzeData(int.Parse(args[1])));
            }
            else if (command == "summary")
            {
                Print(CPHelper.GetHistoryAnalyzeDataSummary(int.Parse(args[1])));
            }
            else if (command == "guess")
            {
                // Every argument after the verb goes through int.Parse, so non-numeric text throws
                // FormatException, and fewer than ten numbers makes the indexing below throw
                // IndexOutOfRangeException.
                int[] n = args.Skip(1).Select(int.Parse).ToArray();
                Print(CPHelper.GuessNextHitNumber(n[0], n[1], n[2], n[3], n[4], n[5], n[6], n[7], n[8], n[9]));
            }
            else
            {
                Console.WriteLine("usage: allchance | add <periodNumber> <openDate> <n1>..<n7> | analyze | history <count> | summary <count> | guess <level1>..<level5> <continuousTimeStart> <continuousTimeEnd> <sumNumberStart> <sumNumberEnd> <number7>");
            }
        }

        //打印 DataSet：一行列名，之后每行一条，以 tab 分隔
        static void Print(DataSet data)
        {
            foreach (DataTable table in data.Tables)
            {
                Console.WriteLine(string.Join("\t", table.Columns.Cast<DataColumn>().Select(c => c.ColumnName)));
                foreach (DataRow row in table.Rows)
                {
                    Console.WriteLine(string.Join("\t", row.ItemArray));
                }
            }
        }
    }
}
