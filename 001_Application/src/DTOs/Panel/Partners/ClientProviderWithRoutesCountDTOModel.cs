/*
 * Client, provider and route with two totals: an int Count and a long ResultCount.
 */
namespace Application.DTOs.Panel.Partners;

public class ClientProviderWithRoutesCountDTOModel
{
    public int ClientId { get; set; }
    public int ProviderId { get; set; }
    public string Route { get; set; }
    public int Count { get; set; }
    public long ResultCount { get; set; }
}
