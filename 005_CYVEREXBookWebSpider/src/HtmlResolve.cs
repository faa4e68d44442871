/*
 * Renders a scraped book as static HTML by filling text templates that hold {name} placeholders.
 * ToHtml writes the detail page first and, only if that succeeds, the chapter list page. The list
 * page step also renders each downloaded chapter's own page and links to it. CreateHtmlFile fills
 * one placeholder per public Book property through reflection, chapter pages fill {content}, and
 * the list page fills {ChaptersList}. Detail and list pages go in LocalHostPath with its "BookId\"
 * segment removed, while chapter pages go inside LocalHostPath itself.
 */
using System;
using System.Text;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Web;
using CYVEREX.Book.Entity;

namespace CYVEREX.Book.WebSpider
{
    using Book = CYVEREX.Book.Entity.Book;

    public static class HtmlResolve
    {
        /// <summary>
        /// 保存Html
        /// </summary>
        /// <param name="book"></param>
        /// <param name="DetailModuleFile"></param>
        /// <param name="ChapterListModuleFile"></param>
        /// <param name="ChatperModuleFile"></param>
        /// <param name="VirtualDirectory"></param>
        /// <returns></returns>
        public static bool ToHtml(Book book, string DetailModuleFile, string ChapterListModuleFile, string ChatperModuleFile, string VirtualDirectory)
        {
            // For example, BookId 12345 gives k = 12 and base_url VirtualDirectory + "/12/", and a
            // LocalHostPath ending "\12345\" loses that segment.
            int k = book.BookId / 1000;
            string path = book.LocalHostPath.Replace(book.BookId.ToString() + "\\", "");

            string base_url = VirtualDirectory + "/" + k.ToString() + "/";

            bool status = BookDetailHtml(book, DetailModuleFile, base_url, path);

            // Chapter pages and the list page are produced only when the detail page was written.
            if (status)
            {
                var chapterlistpath = path + book.BookId.ToString() + "_chapters.htm";

                status = BookChaptersHtml(book, ChapterListModuleFile, base_url,
                    chapterlistpath, ChatperModuleFile);
                return status;
            }
            else return false;
        }

        /// <summary>
        /// 创建目录列表
        /// </summary>
        /// <param name="book"></param>
        /// <param name="ModuleFileName"></param>
        /// <param name="baseurl"></param>
        /// <param name="ChapterListFilename"></param>
        /// <param name="ChatperModuleFile"></param>
        /// <returns></returns>
        private static bool BookChaptersHtml(Book book, string ModuleFileName, string baseurl, string ChapterListFilename, string ChatperModuleFile)
        {
            // The list page is first rendered with the book's properties, then read back so its
            // {ChaptersList} placeholder can be filled.
            bool status = CreateHtmlFile(book, ModuleFileName, ChapterListFilename);
            if (status)
            {
                book.ChaptersUrl = baseurl + book.BookId.ToString() + "_chapters.htm";
                // These fields are cleared after the list page's book fields were already
                // rendered, so that page shows their earlier values.
                book.LastChapterName = "";
                book.LastVipChaptername = "";

                // Each entry uses the chapter's ContentUrl, which is read after
                // BookChapterContentHtml updates it.
                string f_v = "<li><a a href='{0}' target='_blank'>{1}</a></li>";

                string _chapterlist = "";
                for (int i = 0; i < book.Chapters.Count; i++)
                {
                    // Chapters that are not downloaded, or that have another status, keep their
                    // current ContentUrl, and their list entry links to that value.
                    BookChapterContentHtml(book, ChatperModuleFile, baseurl, book.Chapters[i]);

                    var _cpthtml = String.Format(f_v, HttpUtility.HtmlAttributeEncode(book.Chapters[i].ContentUrl), HttpUtility.HtmlEncode(book.Chapters[i].ChapterName));
                    _chapterlist += _cpthtml;

                }



                // Reads back the page that was just rendered, not the template.
                string Html = File.ReadAllText(ChapterListFilename);
                string Pattern1 = @"{ChaptersList}";
                MatchCollection Muatch1 = Regex.Matches(Html, Pattern1);
                foreach (Match item in Muatch1)
                {
                    Html = Regex.Replace(Html, item.Value, _chapterlist);
                }

                File.WriteAllText(ChapterListFilename, Html);
            }
            return status;
        }

        /// <summary>
        /// 书籍
        /// </summary>
        /// <param name="book"></param>
        /// <param name="ModuleFileName"></param>
        /// <param name="baseurl"></param>
        /// <param name="chap"></param>
        /// <returns></returns>
        private static bool BookChapterContentHtml(Book book, string ModuleFileName, string baseurl, Chapter chap)
        {
            // Chapter pages are written inside the book's LocalHostPath, unlike the detail and
            // list pages.
            string htmlFile = book.LocalHostPath + chap.ChapterId + ".htm";
            string _giffilename = book.LocalHostPath + chap.ChapterId + ".gif";
            // Only downloaded chapters with status 成功 or 图片 produce a page; any other case returns
            // false and writes nothing.
            if (chap.IsDownload)
            {
                string base_url = baseurl + book.BookId + "/";

                string _url = "";
                string _picurl = "";

                string _contenttemplate = File.ReadAllText(ModuleFileName, Encoding.Default);

                bool IsReplaceHtml = false;
                switch (chap.ChapterStatus)
                {
                    case DownloadType.成功:
                        // Text is read with Encoding.Default from the chapter's own LocalHostPath,
                        // named ChapterId plus ".txt".
                        var _contentText = File.ReadAllText(chap.LocalHostPath + chap.ChapterId + ".txt", Encoding.Default);
                        char[] chars = { '\r', '\n' };
                        string divcontent = "<div id='content' class='readtext'>";
                        // Splitting on '\r' and '\n' separately turns each "\r\n" into an empty
                        // entry, so "a\r\nb" gives "a", "" and "b", and an empty <p></p> appears
                        // between lines.
                        var strs = _contentText.Split(chars);

                        var fvp = "<p>{0}</p>";
                        var vl = "";

                        for (int i = 0; i < strs.Length; i++)
                        {
                            var _vlcontentstring = string.Format(fvp, HttpUtility.HtmlEncode(strs[i]));
                            vl += _vlcontentstring;
                        }

                        divcontent = divcontent + vl + "</div>";

                        var Pattern1 = "{content}";
                        MatchCollection Muatch1 = Regex.Matches(_contenttemplate, Pattern1);
                        foreach (Match item in Muatch1)
                        {
                            // Every {content} placeholder receives the HTML-encoded paragraphs.
                            _contenttemplate = Regex.Replace(_contenttemplate, item.Value, vl);
                        }

                        _url = base_url + chap.ChapterId + ".htm";
                        IsReplaceHtml = true;
                        break;
                    case DownloadType.图片:

                        _picurl = chap.LocalHostPath + chap.ChapterId.ToString();
                        _picurl += ".gif";
                        // The image is moved once; a later build reuses the gif already in place.
                        if (File.Exists(_picurl) && !File.Exists(_giffilename))
                            File.Move(_picurl, _giffilename);
                        // The image URL sits beside the chapter page under base_url, using the
                        // same ChapterId.
                        var strvis_v = base_url + chap.ChapterId + ".gif";
                        _url = base_url + chap.ChapterId + ".htm";

                        var ChPic = "<div id='divimage' class='readimage'>";
                        var ChPic2 = "<img src='" + HttpUtility.HtmlAttributeEncode(strvis_v) + "' alt='" + HttpUtility.HtmlAttributeEncode(chap.ChapterName) + "' />";
                        divcontent = ChPic + ChPic2 + "</div>";
                        _contenttemplate = _contenttemplate.Replace("{content}", divcontent);

                        IsReplaceHtml = true;
                        break;
                }

                // ContentUrl changes only when a page was actually written.
                if (IsReplaceHtml)
                {
                    File.WriteAllText(htmlFile, _contenttemplate);
                    chap.ContentUrl = _url;
                    return true;
                }
            }
            return false;
        }

        private static bool BookDetailHtml(Book book, string ModuleFileName, string baseurl, string CreateHtmlPath)
        {
            // The detail page lives at baseurl plus BookId plus ".htm", and BookUrl now points
            // there.
            string _url = baseurl + book.BookId.ToString() + ".htm";
            book.BookUrl = _url;


            book.BookImageUrl = "";
            // For example, "cover.big.jpg" gives "jpg", so the file moves to CreateHtmlPath +
            // "12345.jpg" and BookImageUrl becomes baseurl + "12345.jpg". A name without a dot
            // leaves BookImageUrl empty.
            if (book.BookImageLocalFilePath != null && book.BookImageLocalFilePath.Length > 0)
            {
                // The extension is the last dot-separated part of the filename.
                var rarydd = Path.GetFileName(book.BookImageLocalFilePath).Split('.');

                var exname = "";
                if (rarydd.Length > 1)
                {
                    exname = rarydd[rarydd.Length - 1];
                    var newtempfilename = baseurl + book.BookId.ToString() + "." + exname;

                    // If the target already exists, the source image stays where it is and the
                    // existing file is used.
                    if (!File.Exists(CreateHtmlPath + book.BookId.ToString() + "." + exname))
                        File.Move(book.BookImageLocalFilePath, CreateHtmlPath + book.BookId.ToString() + "." + exname);

                    book.BookImageUrl = newtempfilename;
                }
            }

            var BookHtmlPath = CreateHtmlPath + book.BookId + ".htm";

            bool status = CreateHtmlFile(book, ModuleFileName, BookHtmlPath);
            return status;
        }

        private static bool CreateHtmlFile(Book book, string ModuleFileName, string htmlFile)
        {
            try
            {
                PropertyInfo[] objinfo = book.GetType().GetProperties();
                string Html = File.ReadAllText(ModuleFileName, Encoding.Default);
                for (int i = 0; i < objinfo.Length; i++)
                {
                    // For example, a property named BookName fills every {bookname} in the
                    // template.
                    string PropertyName = objinfo[i].Name.ToLower();
                    string keyword = "{" + PropertyName + "}";
                    string Patter = keyword;
                    // Each value is converted with ToString and HTML-encoded. A property holding
                    // null throws there, so the page is not written.
                    MatchCollection muatch = Regex.Matches(Html, Patter);
                    foreach (Match ito in muatch)
                    {
                        // Placeholders are matched in lowercase.
                        Html = Regex.Replace(Html, ito.Value, HttpUtility.HtmlEncode(objinfo[i].GetValue(book, null).ToString()));
                    }
                }
                string writeFilepath = htmlFile;
                File.WriteAllText(writeFilepath, Html);
                return true;
            }
            catch (Exception)
            {
                // Any failure, such as a missing template, a null property or a write error,
                // returns false.
                return false;
            }

        }
    }
}
