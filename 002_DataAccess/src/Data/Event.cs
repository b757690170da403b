/*
 * Holds one log entry as plain settable fields. Date is stamped with the local time at
 * construction. Type is a public field, exposed as text through TypeStr.
 */
using System;

namespace Data
{
    public class Event
    {
        /// <summary>
        /// Left at the enum's default value when the parameterless constructor is used, because
        /// only the two-argument constructor assigns it.
        /// </summary>
        public EventType Type;

        #region Fiels        
        private int _id;
        private string _date;
        private string _thread;
        private string _level;
        private string _logger;
        private string _message;
        #endregion

        #region Properties
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string Date
        {
            get { return _date; }
            set { _date = value; }
        }

        public string Thread
        {
            get { return _thread; }
            set { _thread = value; }
        }

        public string Level
        {
            get { return _level; }
            set { _level = value; }
        }

        public string Logger
        {
            get { return _logger; }
            set { _logger = value; }
        }

        public string Message
        {
            get { return _message; }
            set { _message = value; }
        }

        public string TypeStr
        {
            // This is a read-only, derived view, so its text always follows the current Type
            // value.
            get { return this.Type.ToString(); }
        }
        #endregion Properties

        #region Constructor
        public Event()
        {
            // The date is the local time formatted by the current culture, so its text layout
            // depends on the machine's settings.
            this.Date = DateTime.Now.ToString();
        }

        public Event(EventType type, string message)
        {
            this.Type = type;
            this.Message = message;
            this.Date = DateTime.Now.ToString();
        }
        #endregion Constructor
    }
}
