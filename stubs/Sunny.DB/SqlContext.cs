// 替代品：原 Sunny.DB 数据库帮助库无处可得，这里只写 CPHelper 调用的成员，
// 经 System.Data.SqlClient 在 SQL Server 上真正执行。
using System.Data;
using System.Data.SqlClient;

namespace Sunny.DB
{
    public class SqlContext
    {
        private string connectionString;

        public SqlContext(string connectionString)
        {
            this.connectionString = connectionString;
        }

        public DataSet ExecuteDataSet(string sql)
        {
            DataSet data = new DataSet();
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                new SqlDataAdapter(new SqlCommand(sql, conn)).Fill(data);
            }
            return data;
        }

        public DataSet ExcuteProcedure(string procedureName, params SqlParameter[] parameters)
        {
            DataSet data = new DataSet();
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                SqlCommand cmd = new SqlCommand(procedureName, conn) { CommandType = CommandType.StoredProcedure };
                cmd.Parameters.AddRange(parameters);
                new SqlDataAdapter(cmd).Fill(data);
            }
            return data;
        }

        public int ExcuteNonQuery(string sql, params SqlParameter[] parameters)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                SqlCommand cmd = new SqlCommand(sql, conn);
                cmd.Parameters.AddRange(parameters);
                conn.Open();
                return cmd.ExecuteNonQuery();
            }
        }
    }
}
