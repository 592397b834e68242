/*
 * SQLite row type for the BabyDiary table with an auto-incremented Id; PhotoArray is a byte array,
 * which sqlite-net stores as a blob column.
 */
using System;
using SQLite;
namespace SuperDad.Schema
{
    [Table("BabyDiary")]
    public class BabyDiary
    {
        [PrimaryKey, AutoIncrement]
        public int Id
        {
            get; set;
        }
        public string BabyName { get; set; }
        public string Caption { get; set; }
        public byte[] PhotoArray { get; set; }
        public DateTime CreatedDate { get; set; }
    }
}
