/*
 * Exception subtype with only a constructor forwarding an optional message.
 */
namespace Application.Exceptions.Api
{
    public class MismatchInfantCountException : Exception
    {
        public MismatchInfantCountException(string message = null) : base(message)
        {

        }
    }
}
