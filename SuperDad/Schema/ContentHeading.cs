/*
 * SQLite row type for the ContentHeading table: an auto-incremented Id plus four string columns,
 * none of which is declared unique or required.
 */
using SQLite;
namespace SuperDad.Schema
{
    [Table("ContentHeading")]
    public class ContentHeading
    {
        [PrimaryKey, AutoIncrement]
        public int Id
        {
            get; set;
        }
        public string Heading { get; set; }
        public string HeadingItalian { get; set; }
        public string HeadingImage { get; set; }
        public string Key { get; set; }
    }
}
