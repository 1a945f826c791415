/*
 * TSoltedexException is the common base of the library's exceptions. Connection errors and marshal
 * errors derive from it, so a caller can catch all of them at once or only one kind.
 */
using System;

namespace Soltedex
{
    public class TConnectionSoltedexException : TSoltedexException
    {
        public TConnectionSoltedexException()
            : base()
        { }
        public TConnectionSoltedexException(string message)
            : base(message)
        { }
        public TConnectionSoltedexException(string message, Exception inner)
            : base(message, inner)
        { }
    }

    public class TSoltedexException : System.ApplicationException
    {
        public TSoltedexException()
            : base()
        { }
        public TSoltedexException(string message)
            : base(message)
        { }
        public TSoltedexException(string message, Exception inner)
            : base(message, inner)
        { }
    }
}
