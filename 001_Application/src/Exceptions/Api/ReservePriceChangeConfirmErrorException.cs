/*
 * Exception built from a message alone, which becomes the base Exception's Message.
 */
namespace Application.Exceptions.Api
{
    public class ReservePriceChangeConfirmErrorException : Exception
    {
        public ReservePriceChangeConfirmErrorException(string message) : base(message)
        {

        }
    }
}
