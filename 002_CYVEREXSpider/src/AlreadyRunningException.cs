/*
 * Defines an exception whose fixed message says the thread has already been started.
 */
using System;


namespace CYVEREX.Spider
{
    /// <summary>
    /// 发生重复异常的线程
    /// </summary>
    public class AlreadyRunningException : System.ApplicationException
    {
        public AlreadyRunningException() : 
            base("该线程已经启动了")
            { }
    }
}
