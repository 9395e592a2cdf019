/*
 * Panel exception that requires a message string and forwards it to Exception.
 */
namespace Application.Exceptions.Panel
{
    public class ValidationErrorException : Exception
    {
        public ValidationErrorException(string message) : base(message)
        {

        }
    }
}
