/*
 * Declares a WebBook whose constructor sets Kind to 3 and adds nothing else.
 */
using CYVEREX.Book.Entity;
using CYVEREX.HttpSocket;
using CYVEREX.Utilities;
using HtmlAgilityPack;

namespace CYVEREX.Book.WebSpider
{
    public  class KindThreeWebBook: WebBook
    {
        public KindThreeWebBook()
        {
            this.Kind = 3;
   
        }

    }
}
