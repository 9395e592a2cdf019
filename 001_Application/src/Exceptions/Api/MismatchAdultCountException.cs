/*
 * Exception with no extra data; only its type sets it apart.
 */
namespace Application.Exceptions.Api
{
    public class MismatchAdultCountException : Exception
    {
        public MismatchAdultCountException(string message = null) : base(message)
        {

        }
    }
}
