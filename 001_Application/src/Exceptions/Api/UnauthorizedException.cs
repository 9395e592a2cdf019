/*
 * Exception that holds only a message, which its single constructor passes to the base class.
 */
namespace Application.Exceptions.Api
{
    public class UnauthorizedException : Exception
    {
        public UnauthorizedException(string message) : base(message)
        {

        }
    }
}
