/*
 * MediatR request naming the client and user whose credit transactions are listed, with optional
 * date strings in the caller's calendar.
 */
using Application.DTOs.Panel.Partners;
using Application.Objects.Panel;
using MediatR;

namespace Application.UseCases.Panel.Partners.ClientCreditTransactions.Queries;

public class GetClientCreditTransactionsListQuery : IRequest<SysResult>
{
    public int clientId { get; set; }
    public int userId { get; set; }
    public string? FromDate { get; set; }
    public string? ToDate { get; set; }
}
