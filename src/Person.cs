using MySql.Data.MySqlClient;

namespace LanveTor
{
    /// <summary>
    /// Base for exam takers and report rows; inherits the connection handling (dbCon, dbOpen,
    /// dbClose) from DBase, so every subclass shares that single-connection pattern.
    /// </summary>
    public class Person: DBase
    {

        #region Properties

        #region Read-Write Properties

        /// <summary>
        /// Gets or sets the Id value of the exam taker
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Gets or sets the last name of the exam taker
        /// </summary>
        public string LastName { get; set; }

        /// <summary>
        /// Gets or sets the first name of the exam taker
        /// </summary>
        public string FirstName { get; set; }

        /// <summary>
        /// Gets or sets the middle name of the exam taker
        /// </summary>
        public string MiddleName { get; set; }

        /// <summary>
        /// Gets or sets the gender of the exam taker
        /// </summary>
        public string Gender { get; set; }

        #endregion

        #endregion

        #region Constructors

        public Person()
        {

        }

        /// <summary>
        /// Assigns the five identity fields as given; no value is checked or trimmed here.
        /// </summary>
        public Person(string id, string lastname, string firstname, string middlename, string gender)
        {
            this.Id = id;
            this.LastName = lastname;
            this.FirstName = firstname;
            this.MiddleName = middlename;
            this.Gender = gender;
        }

        #endregion
    }
}
