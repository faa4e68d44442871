/*
 * Holds one click count as a plain integer that accepts any value.
 */
namespace CYVEREX.Book.Entity
{
    public class BookCount 
    {
        private int clickCount;

        public int ClickCount
        {
            get { return clickCount; }
            set { clickCount = value; }
        }
    }
}
