/*
 * SQLite row type for the ContractionTimer table; StartTime and EndTime are DateTime columns,
 * while length and Frequency are stored as strings.
 */
using System;
using SQLite;
namespace SuperDad.Schema
{
    [Table("ContractionTimer")]
    public class ContractionTimer
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        public System.DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public string length { get; set; }
        public string Frequency { get; set; }
    }
}
