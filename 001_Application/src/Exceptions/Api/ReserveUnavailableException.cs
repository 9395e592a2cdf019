/*
 * Exception that carries only a message; its one constructor forwards the message to Exception.
 */
namespace Application.Exceptions.Api
{
    public class ReserveUnavailableException : Exception
    {
        public ReserveUnavailableException(string message) : base(message)
        {

        }
    }
}
