using System;
using SQLite;

namespace SuperDad.Schema
{
    /// <summary>
    /// SQLite table for the baby set up on the first page; SaveBaby keeps it at a single row.
    /// Gender holds the key of the chosen gender, "1" or "2".
    /// </summary>
    [Table("Baby")]
    public class Baby
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        public DateTime BabyDueDate { get; set; }
        public string BabyName { get; set; }
        public string Gender { get; set; }
        public bool IsBabyBorn { get; set; }
        public string LanuageKey { get; set; }
        public string LanuageName { get; set; }
        public bool IsLanuageUpdated { get; set; }
    }
}
