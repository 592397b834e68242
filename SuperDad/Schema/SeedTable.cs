/*
 * SQLite row type for the SeedTable table, holding an auto-incremented Id and a single
 * SeedComplete flag.
 */
using System;
using SQLite;
namespace SuperDad.Schema
{
    [Table("SeedTable")]
    public class SeedTable
    {
        [PrimaryKey, AutoIncrement]
        public int Id
        {
            get; set;
        }
        public Boolean SeedComplete { get; set; }
    }
}
