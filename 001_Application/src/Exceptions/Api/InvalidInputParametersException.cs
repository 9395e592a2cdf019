/*
 * Marker exception type; its constructor forwards an optional message to Exception.
 */
namespace Application.Exceptions.Api
{
    public class InvalidInputParametersException : Exception
    {
        public InvalidInputParametersException(string message = null) : base(message)
        {

        }
    }
}
