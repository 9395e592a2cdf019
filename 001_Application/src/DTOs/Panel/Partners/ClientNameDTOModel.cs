/*
 * Pairs a client id with its display name for lists.
 */
namespace Application.DTOs.Panel.Partners;

public class ClientNameDTOModel
{
    public int ClientId { get; set; }
    public string ClientName { get; set; }
}
