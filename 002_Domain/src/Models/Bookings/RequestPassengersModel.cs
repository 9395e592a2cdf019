/*
 * Stores one passenger of a booking request, linked by RequestId, with identity, birth,
 * nationality, city, contact and travel-document details. Country and city data are copied in as a
 * code plus _EN and _FA name fields rather than held as foreign keys. Gender, passenger type,
 * document type and marital status reference lookup entities. A second group of fields near the
 * end overlaps the earlier ones in plain string or nullable form: AgeType, Gender, names,
 * DateOfBirth, document number, passport expiry, PNR and ticket number.
 */
using Domain.Models.Partners;
using MongoDB.Bson;
using System;
using System.Collections.Generic;

namespace Domain.Models.Bookings
{
    public class RequestPassengersModel : Base.ModifyDateTimeWithUserModel, Contracts.IEntity
    {
        public RequestPassengersModel()
        {
        }

        public string Name { get; set; }


        /// <summary>
        /// System.Nullable&lt;DateTime&gt; is the same type as DateTime?, so a passenger may have
        /// no birthday recorded.
        /// </summary>
        public System.Nullable<DateTime> Birthday { get; set; }


        public string BirthCountryCode { get; set; }
        public string BirthCountryName_EN { get; set; }
        public string BirthCountryName_FA { get; set; }


        public int Passenger_NationalityTypeId { get; set; }
        public string Passenger_NationalityTypeCode { get; set; }
        public string Passenger_NationalityTypeName_EN { get; set; }
        public string Passenger_NationalityTypeName_FA { get; set; }


        public string Passenger_NationalityCountryCode { get; set; }
        public string Passenger_NationalityCountryName_EN { get; set; }
        public string Passenger_NationalityCountryName_FA { get; set; }


        public string CityCode { get; set; }
        public string CityName_EN { get; set; }
        public string CityName_FA { get; set; }


        public bool MobileNotRequired { get; set; }


        public string MobNo { get; set; }


        /// <summary>
        /// Non-nullable, so every passenger row carries a phone-country id, which reads 0 when
        /// never set.
        /// </summary>
        public int MobNoCountryId { get; set; }
        public virtual PhoneCountriesModel MobNoCountry { get; set; }


        public int Passenger_GenderTypeId { get; set; }
        public virtual ConstDefinitions.GenderTypesModel Passenger_GenderType { get; set; }


        public int Passenger_PassengerTypeId { get; set; }
        public virtual ConstDefinitions.PassengerTypesModel Passenger_PassengerType { get; set; }


        public int RequestId { get; set; }
        public virtual RequestsModel Request { get; set; }
        public int Passenger_DocumentTypeId { get; set; }
        public virtual ConstDefinitions.RequestPassengerDocumentTypesModel Passenger_DocumentType { get; set; }



        /// <summary>
        /// The document country is copied as an id, a code and names, with no navigation property,
        /// so the country row is never loaded through this entity.
        /// </summary>
        public int Passenger_DocumentCountryName_Id { get; set; }
        public string Passenger_DocumentCountryName_Code { get; set; }
        public string Passenger_DocumentCountryName_EN { get; set; }
        public string Passenger_DocumentCountryName_FA { get; set; }


        /// <summary>
        /// This separate integer id sits beside the nationality code and name fields above; nothing
        /// here ties them together, so they can disagree if they are set independently.
        /// </summary>
        public int Passenger_NationalityCountry_Id { get; set; }


        public int MaritalStatusTypeId { get; set; }
        public virtual ConstDefinitions.MaritalStatusTypesModel MaritalStatusType { get; set; }


        public string DocumentNo { get; set; }


        public DateTime? DocumentExpireDate { get; set; }

        /// <summary>
        /// سن زمان ایجاد درخواست
        /// </summary>
        public int? AgeIndays_OnCreation { get; set; }


        /// <summary>
        /// تعداد کوپن ها
        /// </summary>
        public int? CouponCount { get; set; }


        /// <summary>
        /// نام کشور اخذ شده ویزا
        /// </summary>
        public string VisaAccessCountryName_EN { get; set; }
        public string VisaAccessCountryName_FA { get; set; }
        public string VisaAccessCountryCode { get; set; }

        /// <summary>
        /// The constructor does not initialise this collection, so it is null on a new instance
        /// until it is assigned or loaded.
        /// </summary>
        public ICollection<RequestPassengerCouponsModel> RequestPassengerCoupons { get; set; }

        public string AgeType { get; set; }
        public string Gender { get; set; }
        public string FirstName_EN { get; set; }
        public string LastName_EN { get; set; }
        public DateTime? DateOfBirth { get; set; }
        public string? PlaceOfBirth { get; set; }
        /// <summary>
        /// This id is nullable, unlike Passenger_DocumentTypeId, though both reference the
        /// RequestPassengerDocumentTypesModel lookup, so this one can be left unset while the other
        /// is required.
        /// </summary>
        public int? RequestPassengerDocumentTypeId { get; set; }
        public virtual ConstDefinitions.RequestPassengerDocumentTypesModel RequestPassengerDocumentType { get; set; }
        public string? DocumentNumber { get; set; }
        public DateTime? PassportExpiryDate { get; set; }
        public string? PlaceOfIssue { get; set; }
        public string? PNR { get; set; }
        public string? AlternativePNR { get; set; }
        public string? TicketNo { get; set; }
    }
}
