/*
 * Lookup of languages keyed by a required Code, with optional names and a culture string. Users
 * reference a language through LanguageId, and the constructor starts the Users collection empty.
 */
using Domain.Models.Base;
using System.Collections.Generic;

namespace Domain.Models.ConstDefinitions
{
    public class LanguagesModel : IdentifierModel, Contracts.IEntity
    {
        public LanguagesModel()
        {
            Users = new HashSet<Identities.UsersModel>();
        }


        public string Code { get; set; }


        public string? Name_EN { get; set; }
        public string? Name_FA { get; set; }
        public string? Culture { get; set; }

        public ICollection<Identities.UsersModel> Users { get; set; }


    }
}
