/*
 * Maps the booking request entity onto the Requests table for EF Core. It declares column types,
 * marks which columns are optional and indexes the reservation identifier. It then links each
 * request to its client, its type, status, trip type and creation method lookups, an optional
 * client credit and the registering and modifying users, and every one of those links is set to
 * Restrict. It also excludes several navigation properties from the model.
 */
using Domain.Models.Bookings;
using Domain.Models.ConstDefinitions;
using Domain.Models.Identities;
using Domain.Models.Partners;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Persistence.EntityMaps.Bookings
{
    public class RequestsMap : IEntityTypeConfiguration<RequestsModel>
    {
        public void Configure(EntityTypeBuilder<RequestsModel> entity)
        {
            entity.ToTable("Requests");
            entity.HasKey(c => c.Id);

            entity.Property(c => c.Id).HasColumnType("int").ValueGeneratedOnAdd().IsRequired();
            // This index is not unique, so lookups by reservation identifier get an index while
            // several requests can still share a value or leave it null.
            entity.HasIndex(c => c.ReservationID);
            entity.Property(c => c.ClientId).HasColumnType("int").IsRequired();
            // There is no IsRequired here, unlike ClientId, so a request can be stored without a
            // client credit.
            entity.Property(c => c.ClientCreditId).HasColumnType("int");
            entity.Property(c => c.TripTypeId).HasColumnType("int").IsRequired();
            entity.Property(c => c.ReqRouteCount).HasColumnType("int").IsRequired();
            entity.Property(c => c.MobNo).HasColumnType("varchar(20)").IsRequired();
            entity.Property(c => c.TelNo).HasColumnType("varchar(20)").IsRequired();
            entity.Property(c => c.EMail).HasColumnType("varchar(100)").IsRequired();
            entity.Property(c => c.AdultCount).HasColumnType("int").IsRequired();
            entity.Property(c => c.ChildCount).HasColumnType("int").IsRequired();
            entity.Property(c => c.InfantCount).HasColumnType("int").IsRequired();
            entity.Property(c => c.RequestTypeId).HasColumnType("int").IsRequired();
            entity.Property(c => c.RequestStatusTypeId).HasColumnType("int").IsRequired();
            entity.Property(c => c.RequestCreationMethodTypeId).HasColumnType("int").IsRequired();
            entity.Property(c => c.ReservationID).HasColumnType("varchar(100)");
            entity.Property(c => c.Description).HasColumnType("nvarchar(2000)");
            entity.Property(c => c.ReservationIDEx).HasColumnType("varchar(500)");
            entity.Property(c => c.Reference).HasColumnType("varchar(30)");
            entity.Property(c => c.IssueReference).HasColumnType("varchar(30)");
            entity.Property(c => c.AlternativeIssueReference).HasColumnType("varchar(30)");
            entity.Property(c => c.ReservationNo).HasColumnType("varchar(20)");
            // SQL Server datetime starts at 1753-01-01, so an unset DateTime value of year 1
            // cannot be saved into these columns.
            entity.Property(c => c.RequestDateTime).HasColumnType("datetime");
            entity.Property(c => c.TimeLimit).HasColumnType("datetime");
            entity.Property(c => c.ErrorCode).HasColumnType("nvarchar(500)");
            entity.Property(c => c.ErrorMessage).HasColumnType("nvarchar(MAX)");
            entity.Property(c => c.EndUserMessageCode).HasColumnType("nvarchar(500)");
            entity.Property(c => c.EndUserMessage).HasColumnType("nvarchar(MAX)");
            entity.Property(c => c.IsFinancialCleared).HasColumnType("bit");
            entity.Property(c => c.FinancialDescription).HasColumnType("nvarchar(2000)");
            // The registering user is optional, but RegDateTime below is required, so every row
            // must carry a registration time even when no user is recorded.
            entity.Property(c => c.RegUserId).HasColumnType("int");
            entity.Property(c => c.RegDateTime).HasColumnType("datetime").IsRequired();
            entity.Property(c => c.ModDateTime).HasColumnType("datetime");
            entity.Property(c => c.ModUserId).HasColumnType("int");

            // Restrict here and on the lookup links below means that no client or lookup row can
            // be deleted while any request still references it.
            entity.HasOne(c => c.Client).WithMany(c => c.Requests).HasForeignKey(c => c.ClientId).OnDelete(DeleteBehavior.Restrict);

            entity.HasOne(c => c.RequestType).WithMany(c => c.Requests).HasForeignKey(c => c.RequestTypeId).OnDelete(DeleteBehavior.Restrict);

            entity.HasOne(c => c.RequestStatusType).WithMany(c => c.Requests).HasForeignKey(c => c.RequestStatusTypeId).OnDelete(DeleteBehavior.Restrict);

            entity.HasOne(c => c.TripType).WithMany(c => c.Requests).HasForeignKey(c => c.TripTypeId).OnDelete(DeleteBehavior.Restrict);

            entity.HasOne(c => c.RequestCreationMethodType).WithMany(c => c.Requests).HasForeignKey(c => c.RequestCreationMethodTypeId).OnDelete(DeleteBehavior.Restrict);

            // This optional one-to-one link puts a unique index on ClientCreditId, and SQL Server
            // filters that index to non-null values. Many requests can therefore have no credit,
            // but no two can share one. A credit can separately back one refund through
            // RequestRefundsMap.
            entity.HasOne(c => c.ClientCredit).WithOne(c => c.Request).HasPrincipalKey<ClientCreditsModel>(c => c.Id).HasForeignKey<RequestsModel>(c => c.ClientCreditId).OnDelete(DeleteBehavior.Restrict);

            // RegUser and ModUser point to the same user table through two separate foreign keys,
            // and neither has a collection on the user side.
            entity.HasOne(c => c.RegUser).WithMany().HasForeignKey(c => c.RegUserId).OnDelete(DeleteBehavior.Restrict);

            entity.HasOne(c => c.ModUser).WithMany().HasForeignKey(c => c.ModUserId).OnDelete(DeleteBehavior.Restrict);

            // These navigations are left out of the model, so EF Core creates no columns or
            // relationships for them and never loads them. Any value they hold comes only from
            // code that sets it.
            entity.Ignore(c => c.FlightType).Ignore(c => c.Provider).Ignore(c => c.ProviderPnrStatusType).Ignore(c => c.ClientUser).Ignore(c => c.RequestFlightBooking).Ignore(c => c.RequestForcedPurchase).Ignore(c => c.TempRequest);
        }
    }
}
