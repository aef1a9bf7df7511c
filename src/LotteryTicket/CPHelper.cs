/*
 * Stores lottery draws and their analysis in a SQL database and reads them back. Every method goes
 * through one shared static SqlContext. AddHistory inserts a draw. AnalyzeHistory then finds the
 * draws that have no SSQ_HIT rows, expands each one into hit rows through SSQHelper, and sends
 * them to add_ssq_hit as a table-valued parameter. It finishes by running SP_Analyze_History. The
 * two GetHistoryAnalyzeData methods read the newest N draws and their aggregates, and
 * GuessNextHitNumber passes filter bounds to sp_calculate.
 */
using Sunny.DB;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace LotteryTick
{
    public class CPHelper
    {
        /// <summary>
        /// A single context shared by every static method. It is created once, when the class is
        /// first used, so a call cannot switch to another connection.
        /// </summary>
        static SqlContext _sql = new SqlContext("Data Source=db-server.example;Initial Catalog=lottery;Integrated Security=True;Persist Security Info=False;");


        /// <summary>
        /// Expands one seven-number draw into rows of the hit table and hands them to add_ssq_hit
        /// in one call. The dictionary from SSQHelper holds comma-separated strings. Each string
        /// must have at least seven integers that fit in a short, or short.Parse throws and nothing
        /// is sent.
        /// </summary>
        public static void AddHistoryHit(int[] numbers,int history_id) {
             
            var dict= SSQHelper.GetWinNumbersOfOneTime(numbers, 5);
            var ht = CreatHITTable();
            
            foreach (var k in dict)
            {
                k.Value.ToList().ForEach(p=> {
                    var number = p.Split(',');
                    // The first seven fields become ti_number1 to ti_number7, and the dictionary
                    // key becomes ti_level, in the column order set up by CreatHITTable. For
                    // example, "1,5,9,12,20,33,7" under key 3 gives the row 1,5,9,12,20,33,7,3.
                    ht.Rows.Add(short.Parse(number[0]), short.Parse(number[1]), short.Parse(number[2]),
                        short.Parse(number[3]), short.Parse(number[4]), short.Parse(number[5]), short.Parse(number[6]), k.Key);
                    
                });
            }

            var p1 = new SqlParameter("i_history_id", SqlDbType.Int) { Value = history_id };

            // SqlDbType.Structured sends the whole DataTable as a table-valued parameter, so all
            // of the draw's rows reach the procedure in one round trip, together with
            // i_history_id.
            var p2 = new SqlParameter("hitInfo", SqlDbType.Structured) { Value = ht };
            _sql.ExcuteProcedure("add_ssq_hit", p1, p2);
        }

        public static void GenerateAllChanceNumberToFile() {
            SSQHelper.AllChance();
        }

        /// <summary>
        /// Builds an empty table shaped like ssq_hit_type: seven short number columns, then the
        /// level column. AddHistoryHit fills rows by position, so reordering these columns changes
        /// what each value means.
        /// </summary>
        static DataTable CreatHITTable() {
            var table = new DataTable("ssq_hit_type");
            table.Columns.AddRange(new DataColumn[]{
                new DataColumn("ti_number1", typeof(short))
                ,new DataColumn("ti_number2", typeof(short))
                ,new DataColumn("ti_number3", typeof(short))
                ,new DataColumn("ti_number4", typeof(short))
                ,new DataColumn("ti_number5", typeof(short))
                ,new DataColumn("ti_number6", typeof(short))
                ,new DataColumn("ti_number7", typeof(short))
                ,new DataColumn("ti_level", typeof(short))
            });
            return table;
        }

        /// <summary>
        /// Returns the newest selectedCount draws, by history id descending, that have a row in
        /// ssq_history_analyze. The seven numbers are joined into one space-separated string, such
        /// as "3 8 15 22 27 31 9", next to the stored level counts, continuous time and sum. The
        /// inner join drops draws that have no analysis row.
        /// </summary>
        public static DataSet GetHistoryAnalyzeData(int selectedCount) {
            var sql = string.Format(@"select top {0} 
                                        A.VC_PERIODNUMBER,A.DT_OPEN_DATE
                                        ,convert(varchar(2),A.TI_NUMBER1)+' '+convert(varchar(2),A.TI_NUMBER2)+' '+convert(varchar(2),A.TI_NUMBER3)+' '+convert(varchar(2),A.TI_NUMBER4)
	                                        +' '+convert(varchar(2),A.TI_NUMBER5)+' '+convert(varchar(2),A.TI_NUMBER6)+' '+convert(varchar(2),A.TI_NUMBER7) as numbers
                                        ,B.ti_level1,B.ti_level2,B.ti_level3,B.ti_level4,B.ti_level5,B.ti_continuous_time,B.ti_sum_number
                                        from SSQ_HISTORY A inner join ssq_history_analyze B on A.I_ID=B.i_history_id
                                        order by i_history_id desc", selectedCount);
            return _sql.ExecuteDataSet(sql);
        }

        /// <summary>
        /// Aggregates into one row: the average of each level column and the min and max of the sum
        /// and continuous-time columns. The N draws are picked by I_ID in SSQ_HISTORY, so a recent
        /// draw with no analysis row counts toward N but adds nothing to the aggregates.
        /// </summary>
        public static DataSet GetHistoryAnalyzeDataSummary(int selectedCount)
        {
            var sql = string.Format(@"select AVG(ti_level1) level1
                                        ,AVG(ti_level2) level2
                                        ,AVG(ti_level3) level3
                                        ,AVG(ti_level4) level4
                                        ,AVG(ti_level5) level5
                                        ,MIN(ti_sum_number) sum_number_min
                                        ,MAX(ti_sum_number) sum_number_max
                                        ,MIN(ti_continuous_time) continuous_time_min
                                        ,MAX(ti_continuous_time) continuous_time_max
                                        from ssq_history_analyze 
                                        where i_history_id in 
                                        (
	                                        select top {0} I_ID from SSQ_HISTORY order by I_ID desc
                                        )
                                        ", selectedCount);
            return _sql.ExecuteDataSet(sql);
        }

        /// <summary>
        /// Forwards the five level values, the start and end of the continuous-time and sum ranges,
        /// and number7 to sp_calculate as named int parameters, and returns the procedure's data
        /// set. This method does no checking of its own, so a start above its end is passed through
        /// as is.
        /// </summary>
        public static DataSet GuessNextHitNumber(int level1,int level2,int level3,int level4,int level5
            ,int continuous_Time_Start,int continuous_Time_End,int sum_Number_Start,int sum_Number_End, int number7)
        {
            var p1 = new SqlParameter("hit1", SqlDbType.Int) { Value = level1 };
            var p2 = new SqlParameter("hit2", SqlDbType.Int) { Value = level2 };
            var p3 = new SqlParameter("hit3", SqlDbType.Int) { Value = level3 };
            var p4 = new SqlParameter("hit4", SqlDbType.Int) { Value = level4 };
            var p5 = new SqlParameter("hit5", SqlDbType.Int) { Value = level5 };
            var p6 = new SqlParameter("Continuous_Time_start", SqlDbType.Int) { Value = continuous_Time_Start };
            var p7= new SqlParameter("Continuous_Time_end", SqlDbType.Int) { Value = continuous_Time_End };
            var p8 = new SqlParameter("sum_number_start", SqlDbType.Int) { Value = sum_Number_Start };
            var p9 = new SqlParameter("sum_number_end", SqlDbType.Int) { Value = sum_Number_End };
            var p10 = new SqlParameter("number7", SqlDbType.Int) { Value = number7 };
            return _sql.ExcuteProcedure("sp_calculate", p1,p2,p3,p4,p5,p6,p7,p8,p9,p10);
        }

        /// <summary>
        /// Inserts one draw with a parameterised statement. numbers must hold at least seven
        /// entries, or indexing throws before anything is sent. Null strings become DBNull, and the
        /// numbers go as text for the server to convert to the column types.
        /// </summary>
        public static void AddHistory(string periodNumber,string openDate,string[] numbers)
        {
            var sql = @"insert into SSQ_HISTORY(VC_PERIODNUMBER,DT_OPEN_DATE,TI_NUMBER1,TI_NUMBER2,TI_NUMBER3,TI_NUMBER4,TI_NUMBER5,TI_NUMBER6,TI_NUMBER7)
                            values(@period,@openDate,@n1,@n2,@n3,@n4,@n5,@n6,@n7)";
            _sql.ExcuteNonQuery(sql,
                new SqlParameter("@period", (object)periodNumber ?? DBNull.Value),
                new SqlParameter("@openDate", (object)openDate ?? DBNull.Value),
                new SqlParameter("@n1", (object)numbers[0] ?? DBNull.Value),
                new SqlParameter("@n2", (object)numbers[1] ?? DBNull.Value),
                new SqlParameter("@n3", (object)numbers[2] ?? DBNull.Value),
                new SqlParameter("@n4", (object)numbers[3] ?? DBNull.Value),
                new SqlParameter("@n5", (object)numbers[4] ?? DBNull.Value),
                new SqlParameter("@n6", (object)numbers[5] ?? DBNull.Value),
                new SqlParameter("@n7", (object)numbers[6] ?? DBNull.Value));
        }

        /// <summary>
        /// Selects each draw with no SSQ_HIT row and stores its hits one draw at a time. Only then
        /// does it run SP_Analyze_History, so the procedure sees the new rows. Draws that already
        /// have hits are skipped on later calls. SP_Analyze_History runs even when no draw is
        /// pending.
        /// </summary>
        public static void AnalyzeHistory() {
            var sql = @"select ti_number1,ti_number2,ti_number3,ti_number4,ti_number5,ti_number6,ti_number7,I_ID from ssq_history A
                            where I_ID not in 
                            (
	                            select distinct i_history_id from SSQ_HIT
                            )";
            var data = _sql.ExecuteDataSet(sql);
            if (data != null && data.Tables.Count > 0 && data.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in data.Tables[0].Rows)
                {
                    // Values are read by position: columns 0 to 6 are the drawn numbers and column
                    // 7 is the draw id, so the select list order must stay as written.
                    int[] arr = new int[] { int.Parse(row[0].ToString())
                        , int.Parse(row[1].ToString())
                        , int.Parse(row[2].ToString())
                        , int.Parse(row[3].ToString())
                        , int.Parse(row[4].ToString())
                        , int.Parse(row[5].ToString())
                    , int.Parse(row[6].ToString()) };

                    int id = int.Parse(row[7].ToString());

                    AddHistoryHit(arr, id);
                }
            }
            _sql.ExcuteProcedure("SP_Analyze_History");
        }
    }
}
