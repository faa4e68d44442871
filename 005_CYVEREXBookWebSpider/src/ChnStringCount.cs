/*
 * Plain data holder that pairs a count starting at -1 with a string value and a containment flag.
 */
using System;
using CYVEREX.Book.Entity;
using CYVEREX.HttpSocket;
using HtmlAgilityPack;
using CYVEREX.Utilities;

namespace CYVEREX.Book.WebSpider
{
	public class ChnStringCount
    {
        public Int32 ChnCount = -1;
        public String Value = "";
        public bool isContain = false;
    }
}
