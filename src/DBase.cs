using MySql.Data.MySqlClient;
using System.Configuration;

namespace LanveTor
{
    /// <summary>
    /// Base of every data class: one MySqlConnection made from the connection string named
    /// LanveTor in App.config, opened and closed around each query.
    /// </summary>
    public class DBase
    {
        #region Fields

        protected MySqlConnection dbCon = new MySqlConnection(ConfigurationManager.ConnectionStrings["LanveTor"].ConnectionString);

        #endregion

        #region Properties

        /// <summary>
        /// Gets the connection; protected so that grids and reports don't list it
        /// </summary>
        protected MySqlConnection DBCon
        {
            get { return dbCon; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Open the connection
        /// </summary>
        protected void dbOpen()
        {
            dbCon.Open();
        }

        /// <summary>
        /// Close the connection
        /// </summary>
        protected void dbClose()
        {
            dbCon.Close();
        }

        #endregion
    }
}
