/*
 * Holds one spider's descriptive settings (display name, URL, search source, class name, interval
 * and last run time) behind plain get/set properties that do no validation. It also offers a
 * virtual Start that does nothing here, so any crawling behavior comes only from an override.
 */
using System.Timers;

namespace CYVEREX.Spider
{
    /// <summary>
    /// 爬虫基类
    /// </summary>
    public class BaseSpider
    {
        public BaseSpider()
        {
        }

        /// <summary>
        /// 爬虫名称
        /// </summary>
        public string Name
        {
            set
            {
                _name = value;
            }
            get
            {
                return _name;
            }
        }

        /// <summary>
        /// 爬虫链接
        /// </summary>
        public string Url
        {
            get
            {
                return _url;
            }
            set
            {
                _url = value;
            }
        }

        /// <summary>
        /// 爬虫搜索源
        /// </summary>
        public string Web
        {
            set
            {
                _web = value;
            }
            get
            {
                return _web;
            }
        }

        /// <summary>
        /// 爬虫类名
        /// </summary>
        public string ObjectName
        {
            set
            {
                _objectName = value;
            }
            get
            {
                return _objectName;
            }
        }

        /// <summary>
        /// 爬虫训练使用的时间周期
        /// </summary>
        public int Interval
        {
            set
            {
                _interval = value;
            }
            get
            {
                return _interval;
            }
        }

        /// <summary>
        /// 爬虫最后一次训练的时间
        /// </summary>
        public string LastDate
        {
            // The last run time is stored as text, so assigning it does no date parsing and no
            // format check.
            set
            {
                _lastDate = value;
            }
            get
            {
                return _lastDate;
            }
        }

        /// <summary>
        /// 开始爬虫功能
        /// </summary>
        public virtual void Start()
        {

        }

        /// <summary>
        /// Backing fields start as null strings and a zero interval, so a newly constructed spider
        /// reports null for every text property until that property is assigned.
        /// </summary>
        private string _name;
        private string _web;
        private string _url;
        private string _lastDate;
        private string _objectName;
        /// <summary>
        /// The class only stores this number; nothing here fixes its unit or checks its range.
        /// </summary>
        private int _interval;
    }
}
