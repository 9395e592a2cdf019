/*
 * One row of a client's credit history as sent to the panel: the credit before the change, the
 * changed amount and the credit remaining, each written through CurrencyDecimalConvertor, plus
 * preformatted text for the date-time, change type and change.
 */
using Application.Utilities;

namespace Application.DTOs.Panel.Partners;

public class ClientCreditTransactionsDTOModel
{
    public int Id { get; set; }
    public string ChangeDateTime { get; set; }
    public int CreditChangeType { get; set; }
    public string CreditChangeTypeExpr { get; set; }
    public string CreditChangeExpr { get; set; }
    [JsonConverter(typeof(CurrencyDecimalConvertor))]
    public decimal PrevCredit { get; set; }
    [JsonConverter(typeof(CurrencyDecimalConvertor))]
    public decimal Amount { get; set; }
    [JsonConverter(typeof(CurrencyDecimalConvertor))]
    public decimal RemaiedCredit { get; set; }
    public string Comment { get; set; }
    public string CurrencyType { get; set; }
}
