/*
 * SQLite row type for the BabyName table; unlike the other tables here, its auto-incremented Id is
 * a long rather than an int.
 */
using SQLite;
namespace SuperDad.Schema
{
    [Table("BabyName")]
    public class BabyName
    {
        [PrimaryKey, AutoIncrement]
        public long Id { get; set; }
        public bool IsSelected { get; set; }
        public string Gender { get; set; }
        public string Name { get; set; }
        public string Name_IT { get; set; }
        public string Name_ES { get; set; }
    }
}
