using MySql.Data.MySqlClient;
using System.Configuration;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LanveTor.Tests
{
    /// <summary>
    /// Direct SQL on the test database, for the rows that a test writes or checks itself.
    /// </summary>
    static class Db
    {
        public static object Scalar(string sql, params object[] values)
        {
            using (MySqlConnection con = new MySqlConnection(ConfigurationManager.ConnectionStrings["LanveTor"].ConnectionString))
            {
                con.Open();
                MySqlCommand cmd = new MySqlCommand(sql, con);
                for (int i = 0; i < values.Length; i++)
                {
                    cmd.Parameters.AddWithValue("@p" + i, values[i]);
                }
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// Empties every table but settings
        /// </summary>
        public static void Clear()
        {
            Scalar("DELETE FROM taker; DELETE FROM question; DELETE FROM takerexam; DELETE FROM examination; DELETE FROM result");
        }
    }
}
