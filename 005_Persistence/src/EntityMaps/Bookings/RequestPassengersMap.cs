/*
 * Maps booking passengers to the RequestPassengers table. Many passengers hang off one request,
 * unlike the one-to-one proposal link, and each passenger may reference a document type. Several
 * model properties are excluded from the table entirely.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Domain.Models.Bookings;


namespace Persistence.EntityMaps.Bookings
{
    public class RequestPassengersMap : IEntityTypeConfiguration<RequestPassengersModel>
    {
        public void Configure(EntityTypeBuilder<RequestPassengersModel> entity)
        {
            entity.ToTable("RequestPassengers");

            entity.HasKey(c => c.Id);

            entity.Property(c => c.Id)
                .HasColumnType("int")
                .IsRequired()
                .ValueGeneratedOnAdd();

            entity.Property(c => c.RequestId)
                .HasColumnType("int")
                .IsRequired();

            entity.Property(c => c.AgeType)
                .HasColumnType("varchar(10)");

            entity.Property(c => c.Gender)
                .HasColumnType("varchar(10)");

            // Names use nvarchar, so they can hold Unicode characters. Codes and document numbers
            // nearby use non-Unicode varchar.
            entity.Property(c => c.FirstName_EN)
                .HasColumnType("nvarchar(50)");

            entity.Property(c => c.LastName_EN)
                .HasColumnType("nvarchar(50)");

            // SQL Server datetime stores no offset or time zone, so values are saved as given.
            entity.Property(c => c.DateOfBirth)
                .HasColumnType("datetime");

            entity.Property(c => c.PlaceOfBirth)
                .HasColumnType("varchar(3)");

            entity.Property(c => c.DocumentNumber)
                .HasColumnType("varchar(25)");

            entity.Property(c => c.PassportExpiryDate)
                .HasColumnType("datetime");

            entity.Property(c => c.PlaceOfIssue)
                .HasColumnType("varchar(3)");

            entity.Property(c => c.PNR)
                .HasColumnType("varchar(30)");

            entity.Property(c => c.AlternativePNR)
                .HasColumnType("varchar(30)");

            entity.Property(c => c.TicketNo)
                .HasColumnType("varchar(50)");

            entity.Property(c => c.RequestPassengerDocumentTypeId)
                .HasColumnType("int");

            // With Restrict, a request cannot be deleted while passengers still reference it.
            // Remove the passengers first.
            entity.HasOne(c => c.Request)
                .WithMany(c => c.RequestPassengers)
                .HasForeignKey(c => c.RequestId)
                .OnDelete(DeleteBehavior.Restrict);

            entity.HasOne(c => c.RequestPassengerDocumentType)
                .WithMany(c => c.RequestPassengers)
                .HasForeignKey(c => c.RequestPassengerDocumentTypeId)
                .OnDelete(DeleteBehavior.Restrict);
            // These properties get no columns. EF neither saves them nor fills them when loading,
            // so they stay at their defaults on entities read from the database unless code sets
            // them.
            entity.Ignore(c => c.MobNoCountry).Ignore(c => c.Passenger_GenderType).Ignore(c => c.Passenger_PassengerType).Ignore(c => c.Passenger_DocumentType).Ignore(c => c.MaritalStatusType);
        }
    }
}
