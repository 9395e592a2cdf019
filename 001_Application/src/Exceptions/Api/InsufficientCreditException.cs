/*
 * Plain Exception subtype; its message parameter is optional and may be null.
 */
namespace Application.Exceptions.Api
{
    public class InsufficientCreditException : Exception
    {
        public InsufficientCreditException(string message = null) : base(message)
        {

        }
    }
}
