/*
 * Exception with an optional message, null by default, passed to Exception.
 */
namespace Application.Exceptions.Api
{
    public class BookExpiredException : Exception
    {
        public BookExpiredException(string message = null) : base(message)
        {

        }
    }
}
