using System;
using System.IO;
using SQLite;
using Xamarin.Forms;

[assembly: Dependency(typeof(SuperDad.Droid.SQLite_Android))]
namespace SuperDad.Droid
{
    // The app's database file in the app's own folder, its home (on Android the app's files folder;
    // SpecialFolder.Personal is that folder under Mono for Android, but $HOME/Documents on .NET).
    public class SQLite_Android : ISQLite
    {
        public SQLiteConnection GetConnection()
        {
            var path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "SuperDad.db3");
            return new SQLiteConnection(path);
        }
    }
}
