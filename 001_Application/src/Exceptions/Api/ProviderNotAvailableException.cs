/*
 * Exception subtype carrying only an optional message.
 */
namespace Application.Exceptions.Api
{
    public class ProviderNotAvailableException : Exception
    {
        public ProviderNotAvailableException(string message = null) : base(message)
        {

        }
    }
}
