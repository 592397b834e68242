/*
 * SQLite row type for the Tool table, with an auto-incremented Id and two string columns.
 */
using SQLite;
namespace SuperDad.Schema
{
    [Table("Tool")]
    public class Tool
    {
        [PrimaryKey, AutoIncrement]
        public int Id
        {
            get; set;
        }
        public string ToolName { get; set; }
        public string ImageName { get; set; }
    }
}
