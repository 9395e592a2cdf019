/*
 * Pairs an optional customer with its e-ticket entries; the list is null unless assigned.
 */
namespace Application.DTOs.Api.Flights.Leopard.Retrieve
{
    public class LeopardCustomerInfoDTOModel
    {
        public LeopardCustomerDTOModel? Customer { get; set; }
        public List<LeopardETicketNumberDTOModel> ETicketNumbers { get; set; }
    }
}
