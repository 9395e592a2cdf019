/*
 * Plain Exception subtype taking an optional message, null by default.
 */
namespace Application.Exceptions.Api
{
    public class MismatchChildCountException : Exception
    {
        public MismatchChildCountException(string message = null) : base(message)
        {

        }
    }
}
