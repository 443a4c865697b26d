/*
 * Wraps any caught exception in CCustomException, keeping its message and holding the original as
 * the inner exception.
 */
using System;

namespace custom_exception
{
    public class CCustomException : Exception
    {
        public CCustomException(string message, Exception inner) : base(message, inner) { }

        public static void Rethrow(Exception ex)
        {
            throw new CCustomException(ex.Message, ex);
        }
    }
}
