/*
 * Checks the CYVEREX.Utilities helpers with fixed inputs and expected outputs. These cover
 * chapter-number parsing, date detection, character counts, HTML-to-text cleanup, bracket and
 * label splitting, full-width conversion, link resolution, the file pack, DES string encoding,
 * object saving and image joining. Tests that touch disk work in a GUID-named temp directory and
 * delete it at the end.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using CYVEREX.Utilities;
using Newtonsoft.Json;
using Xunit;

namespace YFBook.Tests
{
	public class UtilitiesTests
	{
		/// <summary>
		/// The cases cover the units 十, 百, 千 and 万, a 零 gap, digit-by-digit 〇 writing, full-width
		/// digits and a bracketed Arabic number. For example, 第一千零五章 gives 1005 because 零 only
		/// marks the missing hundreds and tens. Text with no number, such as 楔子, gives an empty
		/// string rather than 0.
		/// </summary>
		[Theory]
		[InlineData("第一百二十三章", "123")]
		[InlineData("第十二章", "12")]
		[InlineData("第一千零五章", "1005")]
		[InlineData("第两万三千章", "23000")]
		[InlineData("第二〇一二章", "2012")]
		[InlineData("第２０章", "20")]
		[InlineData("【38】", "38")]
		[InlineData("楔子", "")]
		public void ChineseChapterNumbers(String text, String number)
		{
			Assert.Equal(number, StringUtils.ToNumFromChnNumber(text));
		}

		[Theory]
		[InlineData("更新时间：2014-09-05 12:30", "2014-09-05 12:30", true)]
		[InlineData("最后更新:2013/7/1", "2013/7/1", true)]
		[InlineData("更新：19 08:14", "19 08:14", true)]
		[InlineData("连载中", "", false)]
		public void DatesAreFoundAndRecognised(String text, String date, bool isDate)
		{
			Assert.Equal(date, MatchTextUtils.GetDate(text));
			// The date GetDate found is passed straight to IsDateTime, so text with no date must
			// yield a string that IsDateTime rejects. A day and time with no year or month still
			// counts as a date.
			Assert.Equal(isDate, MatchTextUtils.IsDateTime(date));
		}

		[Theory]
		[InlineData("第一章abc 中文，123", 5, 0)]
		[InlineData("&#20013;&#25991;&#x5b57;", 0, 3)]
		[InlineData("", 0, 0)]
		public void ChineseCharacterAndEntityCounts(String text, int chinese, int entities)
		{
			// In the first case only 第, 一, 章, 中 and 文 are counted; Latin letters, digits, the
			// space and the full-width comma are not. The second case counts decimal and hex
			// numeric entities alike.
			Assert.Equal(chinese, MatchTextUtils.ChnCount(text));
			Assert.Equal(entities, MatchTextUtils.JingAndCount(text));
		}

		[Theory]
		[InlineData("甲<br>乙<BR/>丙<br />丁", "甲\r\n乙\r\n丙\r\n丁")]
		[InlineData("<p>甲</p><P class=\"x\">乙", "\r\n甲\r\n\r\n乙")]
		[InlineData("&lt;书&gt;&nbsp;&amp;&quot;", "<书> &\"")]
		[InlineData("&lt;br&gt;", "<br>")]
		public void HtmlEntitiesAndBreaksBecomeText(String html, String text)
		{
			// Every br form becomes CRLF in any case, with or without a slash. Each opening or
			// closing p tag also becomes CRLF, even with attributes. Entities are decoded after
			// the tags are handled, so an escaped br survives as literal text, and &nbsp; becomes
			// one plain space.
			Assert.Equal(text, html.ReplaceHtmlSpeicalCodeAndBrP());
		}

		[Theory]
		[InlineData("&#20013;&#x6587;!", "中文!")]
		[InlineData("&#abc;", "&#abc;")]
		public void NumericEntitiesDecode(String text, String decoded)
		{
			// An entity whose digits don't parse is left exactly as written.
			Assert.Equal(decoded, StringUtils.DecodeString(text));
		}

		[Fact]
		public void ChapterTextCleanUp()
		{
			// A run of blank lines, including one holding only a space and a bare LF, collapses to
			// a single empty line.
			Assert.Equal("甲\r\n\r\n乙", StringUtils.DeleteRepeatEmptyLine("甲\r\n\r\n \r\n\n乙"));
			// Script contents and HTML comments are removed along with the tags themselves.
			Assert.Equal("正文", StringUtils.DeleteHtml("<div>正<script>var a='<b>';</script>文<!-- x --></div>"));
			Assert.Equal("作者简介", " 作者\u3000简&nbsp;介\r\n".DeleteAllLine().DeleteAllSpace());
			// UnHex takes the hex digits after a bare u, while ToGB2312 takes the backslash-u
			// escaped form.
			Assert.Equal("中文", StringUtils.UnHex("u4e2d", Encoding.Unicode) + StringUtils.ToGB2312("\\u6587"));
		}

		[Theory]
		[InlineData("开始(2)", "开始", "2")]
		[InlineData("开始【上】", "开始", "上")]
		[InlineData("开始（下", "开始", "下")]
		public void BracketSplitting(String name, String before, String inside)
		{
			// SplitByKuoHao splits at an opening bracket of any form: ASCII, full-width or 【.
			// SplitByYouKuoHao then strips the closing bracket, which may be absent.
			String[] parts = StringUtils.SplitByKuoHao(name);
			Assert.Equal(before, parts[0]);
			Assert.Equal(inside, StringUtils.SplitByYouKuoHao(parts[1])[0]);
		}

		[Fact]
		public void LabelSplittingAndKeywordLists()
		{
			Assert.Equal(new[] { "更新", " 2014-09-05 12:30" }, StringUtils.SplitBySymbol("更新： 2014-09-05 12:30"));
			Assert.Equal(new[] { "第一章", "开始" }, StringUtils.SplitBySpace(" 第一章\u3000 开始 "));
			// IsMuchEquals trims ordinary and ideographic spaces, then needs equality with one
			// comma-separated keyword. A string that merely contains a keyword fails, and empty
			// input gives false. IsMachContain only needs containment.
			Assert.True(StringUtils.IsMuchEquals(" 新书榜\u3000", "排行榜,新书榜"));
			Assert.False(StringUtils.IsMuchEquals("小说排行榜", "排行榜,新书榜"));
			Assert.False(StringUtils.IsMuchEquals("", ""));
			Assert.True(StringUtils.IsMachContain("点此查看全部章节", "目录,全部章节"));
			Assert.True(StringUtils.IsAllNumber("2.0"));
			Assert.False(StringUtils.IsNumber("2.0"));
			// GetNumber keeps only the digits, so the thousands commas and surrounding text are
			// dropped.
			Assert.Equal("1234567", "点击：1,234,567次".GetNumber());
			// The text is cut into rows of two characters joined by <br></br>, with at most two
			// rows, so 戊 is dropped.
			Assert.Equal("甲乙<br></br>丙丁", StringUtils.ToMulineLineFromLengthBr("甲乙丙丁戊", 2, 2));
		}

		[Theory]
		[InlineData("ＡＢＣ１２３", "ABC123")]
		[InlineData("第１章　（上）！", "第1章 (上)!")]
		[InlineData("中文", "中文")]
		public void FullWidthToHalfWidth(String full, String half)
		{
			Assert.Equal(half, Encode.QjToBj(full));
		}

		[Theory]
		[InlineData("http://a.example/book/1/", "2.html", "http://a.example/book/1/2.html")]
		[InlineData("http://a.example/book/1/", "/list/3", "http://a.example/list/3")]
		[InlineData("http://a.example/book/1/", "http://b.example/x", "http://b.example/x")]
		[InlineData("http://a.example/book/1/", "javascript:void(0)", "")]
		public void AbsoluteUrls(String page, String link, String absolute)
		{
			Assert.Equal(absolute, UriParse.GetAbsoluteUrl(link, page));
		}

		[Fact]
		public void FilePackRoundTrip()
		{
			String dir = Path.Combine(Path.GetTempPath(), "yfpack" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Path.Combine(dir, "out"));
			String first = Path.Combine(dir, "第一章.txt");
			String second = Path.Combine(dir, "Book.bok");
			File.WriteAllText(first, "第一章 正文", Encoding.UTF8);
			File.WriteAllBytes(second, new byte[] { 0, 1, 2, 250 });
			String pack = Path.Combine(dir, "书.yfb");

			// The pack is written, then loaded again to unpack everything into the out folder. The
			// index given to UnPackSingleFileByte is checked to return the second file packed, and
			// its bytes include 250 to test values above 127.
			Assert.True(new FilePack().PackFile(new[] { first, second }, pack, null));
			FileUnPack unpack = new FileUnPack();
			Assert.True(unpack.LoadPack(pack));
			Assert.Equal(2, unpack.FileCount);
			Assert.True(unpack.UnPackAllFile(Path.Combine(dir, "out"), null));
			Assert.Equal("第一章 正文", File.ReadAllText(Path.Combine(dir, "out", "第一章.txt"), Encoding.UTF8));
			Assert.Equal(new byte[] { 0, 1, 2, 250 }, unpack.UnPackSingleFileByte(2));
			Directory.Delete(dir, true);
		}

		[Fact]
		public void DesEncodedPasswordDecodesBack()
		{
			String encoded = "密码pass123".DESEncode();
			Assert.NotEqual("密码pass123", encoded);
			Assert.Equal("密码pass123", encoded.DESDecode());
			// Input that is not Base64 gives null instead of throwing.
			Assert.Null("not base64!".DESDecode());
		}

		[Fact]
		public void SavedObjectReadsBackWithTheDefaultEncoding()
		{
			String file = Path.Combine(Path.GetTempPath(), "yfsave" + Guid.NewGuid().ToString("N"), "Configure", "Book.bok");
			Dictionary<String, String> book = new Dictionary<String, String> { { "BookName", "间客" } };
			// The Configure folder does not exist beforehand, so Save must create it. The read
			// uses Encoding.Default, so Save must write in that encoding for the name to survive.
			Assert.True(ObjectUtils.Save(book, file));
			Dictionary<String, String> read = JsonConvert.DeserializeObject<Dictionary<String, String>>(File.ReadAllText(file, Encoding.Default));
			Assert.Equal("间客", read["BookName"]);
			Directory.Delete(Path.GetDirectoryName(Path.GetDirectoryName(file)), true);
		}

		[Fact]
		public void TextPictureIsJoinedUnderTheImageAsGif()
		{
			String file = Path.Combine(Path.GetTempPath(), "yfimage" + Guid.NewGuid().ToString("N") + ".gif");
			Image text = ImageUtils.StringToImage("第一章\r\n图片旁的文字", 600);
			Assert.Equal(600, text.Width);
			Assert.True(ImageUtils.Union(new List<Image> { new Bitmap(300, 40), text }, file));
			using (Image joined = Image.FromFile(file)) {
				Assert.Equal(600, joined.Width);
				// Union stacks the images top to bottom. The result takes the widest image's
				// width, 600, and the sum of the heights.
				Assert.Equal(40 + text.Height, joined.Height);
			}
			File.Delete(file);
		}
	}
}
