/*
 * One credit entry for a client, with a change time, amount, exchange rate, comment and a flag for
 * entries the system added. It can carry a credit type and references to a request, a refund and
 * an extra service.
 */
using Domain.Models.Base;
using Domain.Models.Contracts;

namespace Domain.Models.Partners;

public class ClientCreditsModel : ModifyDateTimeWithUserModel, IEntity
{
    public int ClientId { get; set; }
    public virtual ClientsModel Client { get; set; }

    public DateTime ChangeDateTime { get; set; }

    public bool IsAddedBySystem { get; set; }
    public decimal Amount { get; set; }
    public decimal ExchangeRate { get; set; }
    public string Comment { get; set; }


    /// <summary>
    /// This is nullable, so an entry may have no credit type. The three booking references below
    /// have no key property in this class.
    /// </summary>
    public int? ClientCreditTypeId { get; set; }
    public virtual Models.ConstDefinitions.ClientCreditTypesModel ClientCreditType { get; set; }

    public virtual Bookings.RequestRefundsModel RequestRefund { get; set; }
    public virtual Bookings.RequestExtraServicesModel RequestExtraService { get; set; }
    public virtual Bookings.RequestsModel Request { get; set; }
}
