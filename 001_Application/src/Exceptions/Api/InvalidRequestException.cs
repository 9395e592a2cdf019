/*
 * Adds no members to Exception; the message is optional and defaults to null.
 */
namespace Application.Exceptions.Api
{
    public class InvalidRequestException : Exception
    {
        public InvalidRequestException(string message = null) : base(message)
        {

        }
    }
}
