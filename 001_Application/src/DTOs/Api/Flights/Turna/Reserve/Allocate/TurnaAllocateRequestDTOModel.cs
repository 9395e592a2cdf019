/*
 * Wraps a search form and an allocate form into one request object; neither is defaulted or
 * checked here.
 */
namespace Application.DTOs.Api.Flights.Turna.Reserve.Allocate
{
    public class TurnaAllocateRequestDTOModel
    {
        public TurnaSearchFormDTOModel SearchForm { get; set; }
        public TurnaAllocateFormDTOModel AllocateForm { get; set; }
    }
}
