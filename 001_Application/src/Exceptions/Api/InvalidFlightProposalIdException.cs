/*
 * Exception subtype whose only constructor forwards an optional, default-null message.
 */
namespace Application.Exceptions.Api
{
    public class InvalidFlightProposalIdException : Exception
    {
        public InvalidFlightProposalIdException(string message = null) : base(message)
        {

        }
    }
}
