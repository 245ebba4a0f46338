// Turns MariaDB errors into the framework's exceptions.
using System;
using MySqlConnector;
using SelveMex.Common.Shared.Exceptions;

namespace SelveMex.Common.DAL
{
    internal static class DbErrors
    {
        public static T Run<T>(Func<T> action)
        {
            try
            {
                return action();
            }
            catch (MySqlException ex)
            {
                switch (ex.ErrorCode)
                {
                    case MySqlErrorCode.AccessDenied:
                    case MySqlErrorCode.DatabaseAccessDenied:
                    case (MySqlErrorCode)1698: // access denied to an account that does not exist
                        throw new LogonException(LogonErrorType.InvalidCredentials, ex.Message, ex);
                    case MySqlErrorCode.DuplicateKeyEntry:
                        throw new UniqueConstraintException(ex.Message, ex);
                    case MySqlErrorCode.RowIsReferenced:
                    case MySqlErrorCode.RowIsReferenced2:
                        throw new ChildrenExistException(ex.Message, ex);
                    default:
                        throw;
                }
            }
        }

        public static void Run(Action action)
        {
            Run(() =>
            {
                action();
                return 0;
            });
        }
    }
}
