/*
 * Exception carrying only a message, raised for business processing errors.
 */
using System;

namespace Exceptions
{
    /// <summary>
    /// 业务处理异常。
    /// </summary>
    public class BusinessException : Exception
    {
        public BusinessException(string message)
            : base(message)
        {
        }
    }
}
