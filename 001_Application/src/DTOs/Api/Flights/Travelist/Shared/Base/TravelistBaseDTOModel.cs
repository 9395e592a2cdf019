/*
 * Generic envelope with a long code, a message and a data payload of reference type T.
 */
namespace Application.DTOs.Api.Flights.Travelist.Shared.Base;

public class TravelistBaseDTOModel<T> where T : class
{
    public long code { get; set; }
    public string message { get; set; }
    public T data { get; set; }
}
