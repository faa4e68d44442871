using System;
using System.Reflection;
using Newtonsoft.Json.Linq;

namespace CYVEREX.Book.WebSpider
{
    /// <summary>
    /// 起点搜索结果
    /// </summary>
    public static class QidianBook
    {
        /// <summary>
        /// Copies the fields of one JSON search hit into the book by property name (the way
        /// Book.FromDataRow reads a row): text, numbers, dates and flags only, so the Web the
        /// caller set stays. A value that does not convert is left out.
        /// </summary>
        public static void CoypQiDianBook(JObject source, Entity.Book book)
        {
            foreach (JProperty property in source.Properties())
            {
                PropertyInfo info = typeof(Entity.Book).GetProperty(property.Name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (info == null || !info.CanWrite || property.Value.Type == JTokenType.Null)
                    continue;
                Type type = info.PropertyType;
                if (type != typeof(string) && !type.IsPrimitive && !type.IsEnum && type != typeof(DateTime) && type != typeof(decimal))
                    continue;
                try
                {
                    info.SetValue(book, property.Value.ToObject(type), null);
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
