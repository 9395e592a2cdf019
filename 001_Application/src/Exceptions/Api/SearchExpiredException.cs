/*
 * Plain Exception subtype whose message is optional and null by default.
 */
namespace Application.Exceptions.Api
{
    public class SearchExpiredException : Exception
    {
        public SearchExpiredException(string message = null) : base(message)
        {

        }
    }
}
