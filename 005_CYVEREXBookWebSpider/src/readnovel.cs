using System;
using System.Linq;
using CYVEREX.HttpSocket;
using CYVEREX.Book.Entity;
using HtmlAgilityPack;
using CYVEREX.Utilities;
namespace CYVEREX.Book.WebSpider
{
    using Book = CYVEREX.Book.Entity.Book;

    public class readnovel : WebBook
    {

        public readnovel()
        {
            this.Kind = 2;
        }

        public override ChapterCollection DownloadChapters(Book book)
        {
            ChapterCollection books = new ChapterCollection();

            HtmlDocument doc = new HtmlDocument();
            SocketRequest res = new SocketRequest();
            res.Cookie = "COOKIE_PLACEHOLDER";
            string url = book.ChaptersUrl;
            string content = res.Get(book.ChaptersUrl);
            if (content.Contains("YFSocketRedirect"))
            {
                url = UrlParser.GetAbsoluteUrl(content.Replace("YFSocketRedirect=", ""), url);
                content = res.Get(url);
            }
            doc.LoadHtml(content);
            HtmlNodeCollection nodes = doc.DocumentNode.SelectNodes(book.Web.ChapterCollectionElement);
            if (nodes == null)
                return books;
            for (int i = 0; i < nodes.Count; i++)
            {

                HtmlNodeCollection ndUrls = nodes[i].SelectNodes(".//a");
                if (ndUrls != null)
                {
                    for (int l = 0; l < ndUrls.Count; l++)
                    {
                        string text = ndUrls[l].InnerText.ToLower();
                        string href = "";
                        if (ndUrls[l].Attributes["href"] != null)
                            href = UrlParser.GetAbsoluteUrl(ndUrls[l].Attributes["href"].Value, book.ChaptersUrl);
                        else if (ndUrls[l].Attributes["hre"] != null)//最后网站可能错字
                            href = UrlParser.GetAbsoluteUrl(ndUrls[l].Attributes["hre"].Value, book.ChaptersUrl);
                        if (href.Length > 0 && text.Length > 0 && !text.Contains("分卷"))
                        {
                            Chapter chapter = new Chapter();

                            //去掉回车换行
                            string value = StringUtils.DeleteAllLine(MatchTextUtils.ReplaceHtmlSpeicalCode(text));

                            ////章节名替换，否则无法保存
                            value = value.Replace("<", "(");
                            value = value.Replace(">", ")");

                            chapter.ChapterName = value;
                            chapter.KeyWork = MatchTextUtils.ChnNumWord(chapter.ChapterName);
                            chapter.Seq = ChapterListParser.GetChapterNumber(text);
                            chapter.ChapterId = books.Count + 1;
                            chapter.Index = books.Count;
                            chapter.ContentUrl = href;
                            chapter.InFactUrl = href;
                            chapter.SourceUrl = href;
                            chapter.ChapterStatus = DownloadType.NotDownload;
                            chapter.LocalHostPath = book.LocalHostPath + book.BookId + "\\";
                            chapter.WebName = book.WebName;
                            chapter.WebId = book.WebId;
                            books.Add(chapter);
                        }
                    }
                }

            }
            return books;

        }
    }
}
