/*
 * Exception that carries only a message, which its single constructor passes to Exception.
 */
namespace Application.Exceptions.Api
{
    public class InvalidAuthenticationAccessKeyException : Exception
    {
        public InvalidAuthenticationAccessKeyException(string message) : base(message)
        {

        }
    }
}
