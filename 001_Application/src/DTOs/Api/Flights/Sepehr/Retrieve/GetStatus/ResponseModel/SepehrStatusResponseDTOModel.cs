/*
 * Status result: an int status id, a local PNR, error fields, and passengers with a passport
 * number and, per segment, the original PNR and ticket number. Every reference property is
 * nullable.
 */
namespace Application.DTOs.Api.Flights.Sepehr.Retrieve.GetStatus.ResponseModel;

public class SepehrStatusResponseDTOModel
{
    /// <summary>
    /// StatusId is a raw int; no mapping to named states is defined here.
    /// </summary>
    public int StatusId { set; get; }
    public string? LocalPnr { set; get; }
    public List<SepehrStatusPassengerResponseDTOModel>? PassengerList { set; get; }
    public string? ErrorMessage { set; get; }
    public string? ExceptionType { set; get; }
}

public class SepehrStatusPassengerResponseDTOModel
{
    public string? AgeType { set; get; }
    public string? FirstName { set; get; }
    public string? LastName { set; get; }
    public SepehrStatusPassportResponseDTOModel? Passport { set; get; }
    public List<SepehrStatusSegmentResponseDTOModel>? SegmentList { set; get; }
}

public class SepehrStatusPassportResponseDTOModel
{
    public string? Number { set; get; }
}

public class SepehrStatusSegmentResponseDTOModel
{
    public string? OriginalPnr { set; get; }
    public string? OriginalTicketNumber { set; get; }
}
