/*
 * Adds no members; the optional message defaults to null.
 */
namespace Application.Exceptions.Api
{
    public class MismatchRoundtripBookingException : Exception
    {
        public MismatchRoundtripBookingException(string message = null) : base(message)
        {

        }
    }
}
