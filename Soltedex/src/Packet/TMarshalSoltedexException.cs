/*
 * Signals malformed serialized input, such as bad markers, lengths, type bytes or checksums, so
 * format errors can be caught apart from other errors.
 */
using System;

namespace Soltedex.Packet
{
    public class TMarshalSoltedexException : TSoltedexException
    {
        public TMarshalSoltedexException()
            : base()
        { }
        public TMarshalSoltedexException(string message)
            : base(message)
        { }
        public TMarshalSoltedexException(string message, Exception inner)
            : base(message, inner)
        { }
    }
}
