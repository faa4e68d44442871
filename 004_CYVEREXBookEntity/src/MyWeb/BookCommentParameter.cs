/*
 * Plain data holder that carries a book name, two integer ids and a comment text together; each
 * property reads and writes its own private field with no checks on the values.
 */
namespace CYVEREX.Book.Entity.MyWeb
{
    public class BookCommentParameter
    {
        #region 定义变量

        private string _bookName;
        private int _webId;
        private int _bookId;
        private string _comment;

        #endregion
        public string BookName 
        {
            get { return _bookName; }
            set { _bookName = value; }
        }

        public int WebId
        {
            get { return _webId; }
            set { _webId = value; }
        }

        public int BookId
        {
            get { return _bookId; }
            set { _bookId = value; }
        }

        public string Comment
        {
            get { return _comment; }
            set { _comment = value; }
        }
    }
}
