/*
 * Keeps one shared set of session values about the expected baby and the current content position,
 * reached through a single lazily created instance.
 */
using System;
namespace SuperDad.Configurations
{
    public class SessionManager
    {
        private static SessionManager _instance;

        public static SessionManager Instance
        {
            get
            {
                // The first read creates the object, and every later read returns that same
                // object, so values set anywhere are seen everywhere.
                if (_instance == null)
                {
                    _instance = new SessionManager();
                }
                return _instance;
            }
        }

        public DateTime BabyDueDate { get; set; }
        public string BabyName { get; set; }
        public string Gender { get; set; }
        public string ContentKey { get; set; }
        public int SubHeadingId { get; set; }
        public int CurrentWeek { get; set; }

        /// <summary>
        /// Private, so Instance is the only way to get an object.
        /// </summary>
        private SessionManager()
        {

        }

        public void Reset()
        {

        }
    }
}
