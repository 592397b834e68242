/*
 * SQLite row type for the Logger table: an auto-incremented Id and one Description string.
 */
using SQLite;

namespace SuperDad.Schema
{
    [Table("Logger")]
    public class Logger
    {
        [PrimaryKey, AutoIncrement]
        public int Id
        {
            get; set;
        }
        public string Description { get; set; }
    }
}
