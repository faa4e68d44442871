/*
 * Holds one site's scan result: the Web, a message, a success flag, and three counters for top,
 * search and library successes. The constructor starts the three counters at zero. Every member is
 * a plain get/set property over a private field, with no checks on the values it is given.
 */
namespace CYVEREX.Spider
{
    public class ScanMessage
    {
        public ScanMessage()
        {
            TopSuccess = 0;
            SearchSuccess = 0;
            LibrarySuccess = 0;
        }

        private Book.Entity.Web  _web;

        public Book.Entity.Web Web
        {
            get { return _web; }
            set { _web = value; }
        }
        private string _message;

        public string Message
        {
            get { return _message; }
            set { _message = value; }
        }
        private bool _success;

        public bool Success
        {
            get { return _success; }
            set { _success = value; }
        }
        private int _searchSuccess;

        public int SearchSuccess
        {
            get { return _searchSuccess; }
            set { _searchSuccess = value; }
        }
        private int _topSuccess;

        public int TopSuccess
        {
            get { return _topSuccess; }
            set { _topSuccess = value; }
        }
        private int _librarySuccess;

        public int LibrarySuccess
        {
            get { return _librarySuccess; }
            set { _librarySuccess = value; }
        }
    }
}
