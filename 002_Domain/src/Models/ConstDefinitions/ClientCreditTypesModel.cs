/*
 * Lookup of named client credit types. Each type lists the client credits that use it, in a
 * collection the constructor starts empty so credits can be added at once.
 */
using Domain.Models.Base;
using System.Collections.Generic;

namespace Domain.Models.ConstDefinitions
{
    public class ClientCreditTypesModel : IdentifierModel, Contracts.IEntity
    {
        public ClientCreditTypesModel()
        {
            ClientCredits = new HashSet<Partners.ClientCreditsModel>();
        }

        public string Name { get; set; }

        public ICollection<Partners.ClientCreditsModel> ClientCredits { get; set; }
    }
}
