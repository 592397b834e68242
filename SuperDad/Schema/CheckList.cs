/*
 * SQLite row type for the CheckList table: an auto-incremented Id, name and type strings, three
 * boolean flags, and CreatedAt and ModifiedAt timestamps. Nothing in this type sets the
 * timestamps, so callers must set them.
 */
using System;
using SQLite;
namespace SuperDad.Schema
{
    [Table("CheckList")]
    public class CheckList
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        public string Name { get; set; }
        public string Name_IT { get; set; }
        public string Type { get; set; }
        public bool IsSeed { get; set; }
        public bool IsSelected { get; set; }
        public bool IsDeleted { get; set; }
        public DateTime CreatedAt { get; set; }
        public DateTime ModifiedAt { get; set; }
    }
}
