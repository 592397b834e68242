namespace SuperDad
{
    /// <summary>
    /// The platform's SQLite connection on the app's database file.
    /// </summary>
    public interface ISQLite
    {
        SQLite.SQLiteConnection GetConnection();
    }
}
