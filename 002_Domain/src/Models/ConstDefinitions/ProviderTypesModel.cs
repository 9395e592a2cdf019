/*
 * Lookup of provider types that providers reference, carrying IsActive and
 * IsSupportActiveRouteSync flags and an optional comment. The constructor starts the Providers
 * collection empty.
 */
using Domain.Models.Base;
using System.Collections.Generic;

namespace Domain.Models.ConstDefinitions
{
    public class ProviderTypesModel : IdentifierModel, Contracts.IEntity
    {
        public ProviderTypesModel()
        {
            Providers = new HashSet<Partners.ProvidersModel>();
        }
        
        public string Name { get; set; }


        public bool IsSupportActiveRouteSync { get; set; }


        public string? Comment { get; set; }

        public bool IsActive { get; set; }

        public virtual ICollection<Partners.ProvidersModel> Providers { get; set; }
    }
}
