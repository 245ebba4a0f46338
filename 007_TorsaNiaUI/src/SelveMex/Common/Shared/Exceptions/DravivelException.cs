/*
 * Exception subclass adding no members; its constructors pass message and inner exception straight
 * to Exception.
 */
namespace SelveMex.Common.Shared.Exceptions
{
    public class DravivelException : Exception
    {
        public DravivelException() { }
        public DravivelException(string msg) : base(msg) { }
        public DravivelException(string message, Exception inner) : base(message, inner) { }
    }
}
