/*
 * Site-specific WebBook that parses one novel site's list pages, book detail page, chapter table
 * and chapter text. Listing uses the shared title and page parsers. DownloadBookDetail fills the
 * Book, including ChaptersUrl, which DownloadChapters then reads to build numbered Chapter
 * entries. Each Chapter's ContentUrl and LocalHostPath then drive DownloadChapter, which writes
 * the text to disk.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using CYVEREX.Book.Entity;
using CYVEREX.HttpSocket;
using HtmlAgilityPack;
using CYVEREX.Utilities;
using System.Text.RegularExpressions;

namespace CYVEREX.Book.WebSpider
{
	public class qwsy:WebBook
	{
		public qwsy()
		{
			// Kind is copied onto each book in DownloadBookDetail and passed to SetCategory.
			Kind = 3;
		}
		/// <summary>
		/// Swaps the page number in a URL that carries exactly one "page=N" part. For example,
		/// "list?page=1" with "4" gives "list?page=4". With zero or several matches, the URL is
		/// returned unchanged.
		/// </summary>
		public override string GetPagerUrl(string pageNumber, string sourceUrl){
			string regexText = "page=[0-9]{1,}";
            MatchCollection ms = System.Text.RegularExpressions.Regex.Matches(sourceUrl, regexText);
            if (ms.Count != 1)
                return sourceUrl;
            string url = sourceUrl.Replace(ms[0].Value, "page=" + pageNumber);
		    return url;
		}
		/// <summary>
		/// Returns null when no column titles are found. Otherwise the titles are bound to
		/// web.BindColumnsTopType before the generic PageParser.Download runs.
		/// </summary>
		public override Page GetPage(Web web, HtmlDocument doc, string SourceUrl)
        {
		    List<BookAttribute> tTop = new List<BookAttribute>();
        	tTop = TitleParser.GetListTitle(doc);
        	if (tTop == null) return null;
        	web.BindColumnsTopType = tTop;
            
            Page page = PageParser.Download(web, doc, SourceUrl);
        	return page;
        }
		public override bool DownloadBookDetail(CYVEREX.Book.Entity.Book book){
			// Any exception, such as a missing node, makes the method return false, and fields set
			// before it stay on the book.
			try{
			IResponse res = CYVEREX.HttpSocket.Factory.CreateObject(HttpSocketType.ClientFastHttp);
			string bookUrl = book.BookUrl;
			var html = res.Get(bookUrl);
			// The redirect address after "YFSocketRedirect=" is resolved against the old URL and
			// fetched once. Later steps use the new address.
			if (html.Contains("YFSocketRedirect"))
			{
				var newUrl = html.Replace("YFSocketRedirect=", "");
				newUrl = UrlParser.GetAbsoluteUrl(newUrl, bookUrl);
				bookUrl = newUrl;
				html = res.Get(bookUrl);
			}
			if (html.Length < 1) return false;
			HtmlDocument doc = new HtmlDocument();
			doc.LoadHtml(html);
			BookUtils.SetDefault(book, bookUrl);
			book.Kind = Kind;
			HtmlNode nd = doc.DocumentNode.SelectSingleNode(".//div[@class='zpdfmpic borgrey']");
            HtmlNode nd2 = HtmlNodeUtils.SelectSingleNode(nd, HtmlElementType.Image);
            book.BookSourceImageUrl = UrlParser.GetAbsoluteUrl(nd2.Attributes["src"].Value, book.BookUrl);
			book.BookImageUrl = book.BookSourceImageUrl;
            nd2 = doc.DocumentNode.SelectSingleNode(".//div[@class='zpdfmpic']");
            // Status is 3 when a div whose class is exactly 'zpdfmpic' exists, and 1 otherwise.
            if (nd2 != null)
                book.Status = 3;
            else
                book.Status = 1;
            nd = doc.DocumentNode.SelectSingleNode(".//div[@class='zpdfm_R']");
            BookUtils.SetAuthorName(book, nd.SelectSingleNode(".//a"));
            nd2 = nd.SelectSingleNode(".//div[@class='zpdfmR2 noborder']");
            HtmlNode n = nd2.SelectSingleNode(".//a");
            BookUtils.SetCategory(book, n, Kind);
            HtmlNodeCollection nc = nd2.SelectNodes(".//span");
            // Starts at index 1, skipping the first span. Each remaining span is classified by its
            // text, and one span can match more than one keyword.
            for (int i = 1; i < nc.Count; i++)
            {
                var v = nc[i].InnerText.Trim();
                string cnt = "";
                if (v.Contains("总点"))
                {
                	BookUtils.SetClickCount(book, nc[i]);
                }
                if (v.Contains("更"))
                {
                    cnt = MatchTextUtils.GetDate(v.Trim());
                    book.LastUpdate = cnt;
                    // LastUpdateDate is set only when the extracted text parses as a date.
                    if (MatchTextUtils.IsDateTime(book.LastUpdate))
                        book.LastUpdateDate = Convert.ToDateTime(book.LastUpdate);
                }
                if (v.Contains("总字"))
                {
                	BookUtils.SetWordCount(book, nc[i]);
                }
            }
            nd = doc.DocumentNode.SelectSingleNode(".//div[@id='div_jj2']");
            BookUtils.SetIntroduction(book, nd);
            nd2 = doc.DocumentNode.SelectSingleNode(".//div[@class='zpdfmR4_frcon00']");
            // The first link in the zpdfmR4_frcon00 block gives the chapter list address that
            // DownloadChapters reads.
            var href =HtmlNodeUtils.SelectSingleNode(nd2, HtmlElementType.Href).Attributes["href"].Value;
            book.ChaptersSourceUrl = UrlParser.GetAbsoluteUrl(href, book.BookUrl);
            book.ChaptersUrl = book.ChaptersSourceUrl;
            return true;
            }catch(Exception){
            	return false;
            }
		}
		public override bool DownloadChapter(Chapter chapter, CYVEREX.Book.Entity.Web web)
        {
			IResponse res = CYVEREX.HttpSocket.Factory.CreateObject(HttpSocketType.ClientFastHttp);
			var html = res.Get(chapter.ContentUrl);
            if (html.Length < 1) return false;
            string cnt = "";
            try
            {
                HtmlDocument doc = new HtmlDocument();
                doc.LoadHtml(html);
                // The chapter body is not inline. div_readContent holds a script tag whose source
                // returns the text as HTML paragraphs.
                HtmlNode nd = doc.DocumentNode.SelectSingleNode(".//div[@id='div_readContent']");
                if(nd==null) return false;
				HtmlNode nd2 = nd.SelectSingleNode(".//script");
				if(nd2==null) return false;
				// The script src is resolved against the chapter URL.
				var src = nd2.Attributes["src"].Value;
				var jsUrl = UrlParser.GetAbsoluteUrl(src, chapter.ContentUrl);
				res = CYVEREX.HttpSocket.Factory.CreateObject(HttpSocketType.ClientFastHttp);
				// The script response is decoded as UTF-8.
				res.EncoderType = Encoding.UTF8;
				html = res.Get(jsUrl);
				if (html.Length > 0)
                {
                    doc.LoadHtml(html);
                    HtmlNodeCollection nc = HtmlNodeUtils.SelectNodes(doc.DocumentNode, HtmlElementType.P);
                    // Without paragraphs, nothing is written and false is returned.
                    if (nc != null)
                    {
                        for (int i = 0; i < nc.Count; i++)
                        {
                            var pInnerHtml = nc[i].InnerHtml;
                            HtmlNode nr = nc[i].SelectSingleNode(".//font");
                            // Only the first font element in each paragraph is removed before tags
                            // are stripped.
                            if (nr != null)
                            	pInnerHtml = pInnerHtml.Replace(nr.OuterHtml, "");
                            pInnerHtml = StringUtils.DeleteHtml(pInnerHtml);
                            // Each paragraph becomes one line, indented by four spaces and ended
                            // with CRLF.
                            cnt += "    "+ pInnerHtml + "\r\n";
                        }
                        chapter.ChapterStatus =DownloadType.isok;
                        Directory.CreateDirectory(chapter.LocalHostPath);
                        // The path is the chapter folder plus ChapterId plus
                        // EntityConst.ChapterSuffixName. DownloadChapters builds LocalHostPath
                        // with a trailing backslash.
                        string path = chapter.LocalHostPath + chapter.ChapterId+EntityConst.ChapterSuffixName;
                        File.WriteAllText(path, cnt);
                        return true;
                    }
                }
				return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
		public override ChapterCollection DownloadChapters(CYVEREX.Book.Entity.Book book){
			var cc = new ChapterCollection();
			IResponse res = CYVEREX.HttpSocket.Factory.CreateObject(HttpSocketType.ClientFastHttp);
			string tUrl = book.ChaptersUrl;
			var html = res.Get(book.ChaptersUrl);
            if (html.Length < 1) return cc;
			HtmlDocument doc = new HtmlDocument();
			doc.LoadHtml(html);
			HtmlNode mlNode = doc.DocumentNode.SelectSingleNode(".//div[@id='fixed_wp']");
			// The chapter table is read row by row from the fixed_wp block.
			HtmlNodeCollection nc = mlNode.SelectNodes(".//tr");
			HtmlNodeCollection nc2 = mlNode.SelectNodes(".//td");
			int chapterId=1;
			if (nc != null && nc.Count > 0)
			{
				for (int i = 0; i < nc.Count; i++)
				{
					nc2 = nc[i].SelectNodes(".//td");
					if(nc2!=null && nc2.Count>0){
						int maxCount = 0;
						HtmlNodeCollection nc3 = HtmlNodeUtils.SelectNodes(nc2[0],HtmlElementType.Href);
						if(nc3!=null && nc3.Count>0){
							maxCount = nc3.Count;
							// The first cell's link count sets how many link positions are read.
							// For each position, the cells are walked left to right, so a row
							// whose cells hold [a1,a2] and [b1,b2] yields a1, b1, a2, b2. Extra
							// links beyond that count in later cells are not read.
							for (int j = 0; j < maxCount; j++)
							{
								for (int x = 0; x < nc2.Count; x++)
								{
									nc3 = HtmlNodeUtils.SelectNodes(nc2[x],HtmlElementType.Href);
									if(nc3!=null && nc3.Count>j)
									{
										var chapterName = nc3[j].InnerText;
										// Volume headings containing "分卷" are skipped and do not
										// use up an id.
										if (chapterName.Contains("分卷")) continue;
										Chapter c = new Chapter();
										c.ChapterName = chapterName;
										ChapterUtils.GetKeyWord(c);
										// ChapterId and Index share one counter that starts at 1
										// and runs across all rows.
										c.ChapterId = chapterId;
										c.Index = chapterId;
										c.ContentUrl = UrlParser.GetAbsoluteUrl(nc3[j].Attributes["href"].Value, tUrl);
										c.ChapterStatus = DownloadType.iswait;
										// Each chapter folder is the book's path plus its BookId
										// and a backslash, which DownloadChapter uses as the file
										// location.
										c.LocalHostPath = book.LocalHostPath + book.BookId + "\\";
										cc.Add(c);
										chapterId++;
									}
								}
							}
						}
					}
				}
			}
			return cc;
		}
	}
}
