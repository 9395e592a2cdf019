/*
 * Empty marker interface with no members, kept apart from IEntity.
 */
namespace Domain.Models.Contracts
{
    public interface IMongoEntity
    {
    }
}
