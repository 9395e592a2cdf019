/*
 * Maps the temporary request entity to the TempRequests table, with integer counts and foreign
 * keys, high-precision exchange rates, and four JSON text blocks that each have a changed flag.
 * ApplyConfigurationsFromAssembly in the main context finds this configuration, so it runs during
 * model creation.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Persistence.EntityMaps.Bookings;

public class TempRequestsMap : IEntityTypeConfiguration<Domain.Models.Bookings.TempRequestsModel>
{
    public void Configure(EntityTypeBuilder<Domain.Models.Bookings.TempRequestsModel> entity)
    {
        entity.ToTable("TempRequests");

        entity.HasKey(c => c.Id);

        // ValueGeneratedOnAdd lets the database assign Id on insert, so new rows should leave Id
        // at its default value.
        entity.Property(c => c.Id)
            .HasColumnType("int")
            .ValueGeneratedOnAdd()
            .IsRequired();
        entity.Property(c => c.AdultCount)
            .HasColumnType("int")
            .IsRequired();
        entity.Property(c => c.ChildCount)
            .HasColumnType("int")
            .IsRequired();
        entity.Property(c => c.InfantCount)
            .HasColumnType("int")
            .IsRequired();
        entity.Property(c => c.ClientCurrencyId)
            .HasColumnType("int")
            .IsRequired();
        entity.Property(c => c.ClientId)
            .HasColumnType("int")
            .IsRequired();
        entity.Property(c => c.ProviderCurrencyId)
            .HasColumnType("int")
            .IsRequired();
        entity.Property(c => c.ProviderId)
            .HasColumnType("int")
            .IsRequired();
        entity.Property(c => c.TripTypeId)
            .HasColumnType("int")
            .IsRequired();
        // decimal(38, 20) holds 38 digits with 20 after the point, so a rate such as 0.00012345
        // keeps its full fraction and up to 18 integer digits remain.
        entity.Property(c => c.ProviderExchangeRate)
            .HasColumnType("decimal(38, 20)");
        entity.Property(c => c.ClientExchangeRate)
            .HasColumnType("decimal(38, 20)");
        entity.Property(c => c.OutboundStopCount)
            .HasColumnType("int")
            .IsRequired();
        // This property has no IsRequired call, unlike OutboundStopCount, so its nullability
        // follows the property's own type.
        entity.Property(c => c.InboundStopCount)
            .HasColumnType("int");
        // Each *_JSON column is unbounded nvarchar(max) text, while the matching *_IsChanged bit
        // is required.
        entity.Property(c => c.GeneralInformation_JSON)
            .HasColumnType("nvarchar(max)");
        entity.Property(c => c.GeneralInformation_IsChanged)
            .HasColumnType("bit")
            .IsRequired();
        entity.Property(c => c.ItineraryInfo_JSON)
            .HasColumnType("nvarchar(max)");
        entity.Property(c => c.ItineraryInfo_IsChanged)
            .HasColumnType("bit")
            .IsRequired();
        entity.Property(c => c.PriceDetails_JSON)
            .HasColumnType("nvarchar(max)");
        entity.Property(c => c.PriceDetails_IsChanged)
            .HasColumnType("bit")
            .IsRequired();
        entity.Property(c => c.PassengerInfo_JSON)
            .HasColumnType("nvarchar(max)");
        entity.Property(c => c.PassengerInfo_IsChanged)
            .HasColumnType("bit")
            .IsRequired();

        // Deleting a Request cascades to its temp requests. The Restrict rules below block
        // deleting a currency, trip type, client or provider that a temp request still references.
        entity.HasOne(c => c.Request).WithMany(c => c.TempRequests).HasForeignKey(c => c.RequestId).OnDelete(DeleteBehavior.Cascade);
        // WithMany() takes no argument here because currencies have no collection that points back
        // to temp requests.
        entity.HasOne(c => c.ProviderCurrency).WithMany().HasForeignKey(c => c.ProviderCurrencyId).OnDelete(DeleteBehavior.Restrict);
        entity.HasOne(c => c.ClientCurrency).WithMany().HasForeignKey(c => c.ClientCurrencyId).OnDelete(DeleteBehavior.Restrict);
        entity.HasOne(c => c.TripType).WithMany(c => c.TempRequests).HasForeignKey(c => c.TripTypeId).OnDelete(DeleteBehavior.Restrict);
        entity.HasOne(c => c.Client).WithMany(c => c.TempRequests).HasForeignKey(c => c.ClientId).OnDelete(DeleteBehavior.Restrict);
        entity.HasOne(c => c.Provider).WithMany(c => c.TempRequests).HasForeignKey(c => c.ProviderId).OnDelete(DeleteBehavior.Restrict);
        // These navigations are left out of the model, so EF Core neither maps nor loads them for
        // this entity.
        entity.Ignore(c => c.ClientUser).Ignore(c => c.RequestType).Ignore(c => c.RequestCreationMethodType).Ignore(c => c.FlightType);
    }
}
