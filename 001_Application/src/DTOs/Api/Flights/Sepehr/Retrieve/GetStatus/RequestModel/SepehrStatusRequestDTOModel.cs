/*
 * Status query: the credentials sit in their own nested object, unlike the flat fields of the book
 * and lock requests, plus a local inventory PNR.
 */
namespace Application.DTOs.Api.Flights.Sepehr.Retrieve.GetStatus.RequestModel;

public class SepehrStatusRequestDTOModel
{
    public SepehrStatusCredentialRequestDTOModel Credential { set; get; } = null!;
    public string YourLocalInventoryPnr { set; get; } = null!;
}

public class SepehrStatusCredentialRequestDTOModel
{
    public string Username { set; get; } = null!;
    public string Password { set; get; } = null!;
}
