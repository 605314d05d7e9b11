using System;

namespace Calranex.CtiOs.Util
{
	/// <summary>
	/// Event data carrying the description of a log entry.
	/// </summary>
	public class LogEventArgs : System.EventArgs
	{
		#region ** Constructor ***
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="description">See Description.</param>
		public LogEventArgs(string description)
		{
            // Stored as given, with no null check, so Description may be null.
            _Description = description;
		}
        #endregion

        #region ** Public Properties **
        /// <summary>
        /// Gets or sets the Description property.
        /// </summary>
        public string Description
        {
            get { return _Description; }
            // The setter lets a handler replace the text after the event is raised; other handlers
            // of the same event see the change.
            set { _Description = value; }
        }

        #endregion

        #region ** Private Properties **
        /// <summary>
        /// Stores the value for the Description property.
        /// </summary>
        private string _Description;
        #endregion
    }
}
