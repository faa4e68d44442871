using System;
using System.Reflection;

namespace CYVEREX.Book.WebSpider
{
    public static class Factory
    {
        /// <summary>
        /// 获取解析器
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static IBookSpider GetWebSpider(string url)
        {
            IBookSpider webSpider = null;

            Uri link = new Uri(url);
            if (link.Host.Contains("qidian"))
            {
            }

            return webSpider;
        }
       


        /// <summary>
        /// name is a type name inside the CYVEREX.Book.WebSpider assembly; an unknown name gives a
        /// null type, and CreateInstance then throws. The type needs a parameterless constructor.
        /// </summary>
        public static IBookSpider GetObject(string name)
        {
            string space1 = "CYVEREX.Book.WebSpider";
            Assembly mmm = Assembly.Load(space1);
            Type t = mmm.GetType(space1 + "." + name);
            IBookSpider trevelContext = null;
            trevelContext = (IBookSpider)Activator.CreateInstance(t, BindingFlags.CreateInstance, null, null, null);
            return trevelContext;
        }

        public static BaseWeb GetWeb(string name)
        {
            string space1 = "CYVEREX.Book.WebSpider";
            Assembly mmm = Assembly.Load(space1);
            Type t = mmm.GetType(space1 + "." + name);
            BaseWeb trevelContext = null;
            trevelContext = (BaseWeb)Activator.CreateInstance(t, BindingFlags.CreateInstance, null, null, null);
            return trevelContext;
        }

    }
}
