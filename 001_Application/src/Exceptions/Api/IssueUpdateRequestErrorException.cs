/*
 * Exception that carries only a message, which is handed straight to the base Exception.
 */
namespace Application.Exceptions.Api
{
    public class IssueUpdateRequestErrorException : Exception
    {
        public IssueUpdateRequestErrorException(string message) : base(message)
        {

        }
    }
}
