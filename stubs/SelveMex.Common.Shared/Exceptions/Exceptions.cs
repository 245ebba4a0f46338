// Stand-in for the framework's exceptions that the data layer raises for database errors.
using System;

namespace SelveMex.Common.Shared.Exceptions
{
    public enum LogonErrorType
    {
        InvalidCredentials,
        Other,
    }

    /// <summary>Raised when the database refuses a connection's credentials.</summary>
    public class LogonException : DravivelException
    {
        public LogonException(LogonErrorType errorType, string message, Exception inner = null) : base(message, inner)
        {
            ErrorType = errorType;
        }

        public LogonErrorType ErrorType { get; }
    }

    /// <summary>Raised when a record holds a logical lock of another user.</summary>
    public class LockException : DravivelException
    {
        public LockException(string message, string lockingUser) : base(message)
        {
            LockingUser = lockingUser;
        }

        public string LockingUser { get; }
    }

    /// <summary>A save broke a unique constraint; the message names the constraint.</summary>
    public class UniqueConstraintException : DravivelException
    {
        public UniqueConstraintException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    /// <summary>A delete was refused because other records refer to the record.</summary>
    public class ChildrenExistException : DravivelException
    {
        public ChildrenExistException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    /// <summary>Arguments that do not fit together (a model whose ids do not match the record it updates).</summary>
    public class SuspiciousArgumentsException : DravivelException
    {
        public SuspiciousArgumentsException(string message) : base(message)
        {
        }
    }
}
