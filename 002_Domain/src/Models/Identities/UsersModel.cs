/*
 * Stores a user account: contact details, username and password hash, last login and
 * password-change times, time zone and an active flag. Each account also has required language,
 * user group and calendar type lookups.
 */
using Domain.Models.Partners;
using MongoDB.Bson;
using System;

namespace Domain.Models.Identities
{
    public class UsersModel : Domain.Models.Base.ModifyDateTimeWithUserModel, Contracts.IEntity
    {


        public string Name { get; set; }


        public string TelNo { get; set; }


        public string MobNo { get; set; }


        public string Address { get; set; }


        public string EMail { get; set; }


        public string Website { get; set; }


        public string Username { get; set; }

        /// <summary>
        /// This class only stores the hash; it neither computes nor checks it.
        /// </summary>
        public string PasswordHash { get; set; }

        public DateTime? LastLoginDateTime { get; set; }
        public DateTime? LastPasswordChangeDateTime { get; set; }

        public string TimeZone { get; set; }

        public bool IsActive { get; set; }

        /// <summary>
        /// Nullable, so a user may belong to no client; the language, group and calendar ids below
        /// are required ints that read 0 when unset.
        /// </summary>
        public int? ClientId { get; set; }
        public virtual ClientsModel? Client { get; set; }

        public int LanguageId { get; set; }
        public virtual ConstDefinitions.LanguagesModel Language { get; set; }

        public int UserGroupId { get; set; }
        public virtual ConstDefinitions.UserGroupsModel UserGroup { get; set; }

        public int CalendarTypeId { get; set; }
        public virtual ConstDefinitions.CalendarTypesModel CalendarType { get; set; }


    }
}
