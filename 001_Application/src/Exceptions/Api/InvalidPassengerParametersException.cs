/*
 * Exception subtype that adds nothing but an optional-message constructor.
 */
namespace Application.Exceptions.Api
{
    public class InvalidPassengerParametersException : Exception
    {
        public InvalidPassengerParametersException(string message = null) : base(message)
        {

        }
    }
}
