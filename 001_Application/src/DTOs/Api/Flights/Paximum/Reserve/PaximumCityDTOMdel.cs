/*
 * City reference with id and name for a contact address.
 */
namespace Application.DTOs.Api.Flights.Paximum.Reserve
{
    public class PaximumCityDTOMdel
    {
        public string Id { get; set; }
        public string Name { get; set; }
    }
}
