/*
 * One ledger row of a client credit change, with the credit before, the amount, the credit left
 * after, a reference and a comment.
 */
using Domain.Models.Base;

namespace Domain.Models.Partners;

public class ClientCreditTransactionsModel : IdentifierModel
{
    public int CreditChangeType { get; set; }
    public string Reference { get; set; }
    public DateTime ChangeDateTime { get; set; }
    public decimal PrevCredit { get; set; }
    public decimal Amount { get; set; }
    public decimal RemaiedCredit { get; set; }
    public string Comment { get; set; }
}
