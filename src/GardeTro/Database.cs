using System.Configuration;
using System.Data.SqlClient;

namespace GardeTro.Common
{
    // Runs a query on the site's database (connection string connOne) and returns its first value, or null.
    internal static class Database
    {
        public static object Scalar(string sql, params SqlParameter[] parameters)
        {
            using (SqlConnection conn = new SqlConnection(ConfigurationManager.ConnectionStrings["connOne"].ConnectionString))
            {
                SqlCommand cmd = new SqlCommand(sql, conn);
                cmd.Parameters.AddRange(parameters);
                conn.Open();
                return cmd.ExecuteScalar();
            }
        }
    }
}
