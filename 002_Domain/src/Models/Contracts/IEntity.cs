/*
 * Empty marker interface; proposals, coupons and refunds implement it.
 */
namespace Domain.Models.Contracts
{
    public interface IEntity
    {
    }
}
