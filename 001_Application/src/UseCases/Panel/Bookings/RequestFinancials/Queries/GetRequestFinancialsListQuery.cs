/*
 * Carries the client id, optional date strings, reference text and settlement-status code that
 * filter the financial list.
 */
using Application.Objects.Panel;
using MediatR;

namespace Application.UseCases.Panel.Bookings.RequestFinancials.Queries;

public class GetRequestFinancialsListQuery : IRequest<SysResult>
{
    public int clientId { get; set; }
    public int requestFinancialStatusType { get; set; }
    public string strFromDate { get; set; }
    public string strToDate { get; set; }
    public string Reference { get; set; }

}
