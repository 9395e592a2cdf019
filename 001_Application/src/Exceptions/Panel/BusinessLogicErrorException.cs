/*
 * Exception whose constructor requires a message, unlike the API exceptions with optional
 * messages.
 */
namespace Application.Exceptions.Panel
{
    public class BusinessLogicErrorException : Exception
    {
        public BusinessLogicErrorException(string message) : base(message)
        {

        }
    }
}
