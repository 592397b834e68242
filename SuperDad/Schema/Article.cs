/*
 * SQLite row type for the Article table; SQLite assigns the Id primary key on insert because of
 * AutoIncrement. Every other column is a plain string except the integer SubHeadingId.
 */
using SQLite;
namespace SuperDad.Schema
{
    [Table("Article")]
    public class Article
    {
        [PrimaryKey, AutoIncrement]
        public int Id
        {
            get; set;
        }
        public int SubHeadingId { get; set; }
        public string ArticleName { get; set; }
        public string Image1 { get; set; }
        public string Image2 { get; set; }
        public string Description1 { get; set; }
        public string Description2 { get; set; }
        public string Key { get; set; }
        public string Links { get; set; }
        public string VideoUrl { get; set; }
        public string PosterImage { get; set; }
        public string HtmlFileName { get; set; }
    }
}
