/*
 * SQLite row type for the ContentSubHeading table; HeadingId is only an integer column, since no
 * foreign-key constraint is declared on it.
 */
using SQLite;
namespace SuperDad.Schema
{
    [Table("ContentSubHeading")]
    public class ContentSubHeading
    {
        [PrimaryKey, AutoIncrement]
        public int Id
        {
            get; set;
        }
        public int HeadingId { get; set; }
        public string SubHeading { get; set; }
        public string SubHeadingItalian { get; set; }
        public string ImageUrl { get; set; }
    }
}
