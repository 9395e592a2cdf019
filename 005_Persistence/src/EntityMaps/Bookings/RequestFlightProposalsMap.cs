/*
 * Maps the flight proposal entity to the RequestFlightProposals table using EF Core's fluent
 * configuration, which is applied when the context builds its model. It fixes SQL column types,
 * marks which columns are mandatory, and links each proposal to its request, provider and two
 * currency rows. Amounts follow a Ref and non-Ref pairing per passenger age band and for totals.
 * Every relationship uses Restrict deletion, so the related rows cannot be removed while a
 * proposal still points at them.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Domain.Models.Bookings;


namespace Persistence.EntityMaps.Bookings
{
    public class RequestFlightProposalsMap : IEntityTypeConfiguration<RequestFlightProposalsModel>
    {
        public void Configure(EntityTypeBuilder<RequestFlightProposalsModel> entity)
        {
            entity.ToTable("RequestFlightProposals");

            entity.HasKey(c => c.Id);

            // The database generates the key on insert, so new proposals leave Id at its default
            // and EF reads the generated value back after SaveChanges.
            entity.Property(c => c.Id)
                .HasColumnType("int")
                .IsRequired()
                .ValueGeneratedOnAdd();

            entity.Property(c => c.RequestId)
                .HasColumnType("int")
                .IsRequired();

            entity.Property(c => c.ProviderId)
                .HasColumnType("int")
                .IsRequired();

            // String columns without IsRequired take their nullability from the model's CLR type.
            // The declared length is the database limit, so a longer value fails on save rather
            // than being cut short.
            entity.Property(c => c.FlightProposalReference)
                .HasColumnType("varchar(1000)");

            entity.Property(c => c.FlightProposalReferenceEx)
                .HasColumnType("varchar(6000)");

            entity.Property(c => c.System)
                .HasColumnType("varchar(20)");

            entity.Property(c => c.IsCharter)
                .HasColumnType("bit");

            entity.Property(c => c.Route)
                .HasColumnType("varchar(200)");

            entity.Property(c => c.MarketingAirline)
                .HasColumnType("varchar(20)");

            entity.Property(c => c.RefundMethod)
                .HasColumnType("varchar(50)");

            // Per-band amounts use decimal(18, 2): up to 16 digits before the point and 2 after,
            // for example 1234.56. They carry no IsRequired, so nullability follows the property
            // type.
            entity.Property(c => c.AdultFareRef)
                .HasColumnType("decimal(18, 2)");

            entity.Property(c => c.AdultTaxRef)
                .HasColumnType("decimal(18, 2)");

            entity.Property(c => c.AdultPriceRef)
                .HasColumnType("decimal(18, 2)");

            entity.Property(c => c.AdultPrice)
                .HasColumnType("decimal(18, 2)");

            entity.Property(c => c.ChildFareRef)
               .HasColumnType("decimal(18, 2)");

            entity.Property(c => c.ChildTaxRef)
                .HasColumnType("decimal(18, 2)");

            entity.Property(c => c.ChildPriceRef)
                .HasColumnType("decimal(18, 2)");

            entity.Property(c => c.ChildPrice)
                .HasColumnType("decimal(18, 2)");

            entity.Property(c => c.InfantFareRef)
                .HasColumnType("decimal(18, 2)");

            entity.Property(c => c.InfantTaxRef)
                .HasColumnType("decimal(18, 2)");

            entity.Property(c => c.InfantPriceRef)
                .HasColumnType("decimal(18, 2)");

            entity.Property(c => c.InfantPrice)
                .HasColumnType("decimal(18, 2)");

            // From here on, the totals and amounts are forced NOT NULL, unlike the per-band
            // figures above. Rows must therefore always carry a value for them, even when it is
            // zero.
            entity.Property(c => c.TotalFareRef)
                .HasColumnType("decimal(18, 2)")
                .IsRequired();

            entity.Property(c => c.TotalTaxRef)
                .HasColumnType("decimal(18, 2)")
                .IsRequired();

            entity.Property(c => c.TotalPriceRef)
                .HasColumnType("decimal(18, 2)")
                .IsRequired();

            entity.Property(c => c.TotalPrice)
                .HasColumnType("decimal(18, 2)")
                .IsRequired();

            entity.Property(c => c.TotalFareRulesAmount)
                .HasColumnType("decimal(18, 2)")
                .IsRequired();

            entity.Property(c => c.ExtraServicesAmount)
                .HasColumnType("decimal(18, 2)")
                .IsRequired();

            entity.Property(c => c.AdjustmentAmount)
                .HasColumnType("decimal(18, 2)")
                .IsRequired();

            entity.Property(c => c.TotalAmount)
                .HasColumnType("decimal(18, 2)")
                .IsRequired();

            entity.Property(c => c.RefundableAmount)
                .HasColumnType("decimal(18, 2)")
                .IsRequired();

            entity.Property(c => c.FinalAmount)
                .HasColumnType("decimal(18, 2)")
                .IsRequired();

            entity.Property(c => c.IsPendingIssuance)
                .HasColumnType("bit")
                .IsRequired();

            // The two currency ids are not marked required, which lets a proposal be stored before
            // currencies are known if the CLR properties are nullable.
            entity.Property(c => c.PendingIssuanceMaxWait)
                .HasColumnType("int");

            entity.Property(c => c.Provider_CurrencyId)
                .HasColumnType("int");

            // Exchange rates get decimal(38, 20), which is 18 integer digits and 20 fractional
            // digits. A small rate such as 0.00012345 then keeps its precision instead of being
            // rounded to 0.00 as decimal(18, 2) would do.
            entity.Property(c => c.Provider_CurrencyExchangeRate)
                .HasColumnType("decimal(38, 20)");

            entity.Property(c => c.Client_CurrencyId)
                .HasColumnType("int");

            entity.Property(c => c.Client_CurrencyExchangeRate)
                .HasColumnType("decimal(38, 20)");

            // This is one-to-one, so EF Core places a unique index on RequestId and a request can
            // own at most one proposal. The generic HasPrincipalKey and HasForeignKey calls settle
            // which side holds the key, something a one-to-one cannot infer. With Restrict,
            // deleting a request that still has a proposal fails.
            entity.HasOne(c => c.Request)
                .WithOne(c => c.RequestFlightProposal)
                .HasPrincipalKey<RequestsModel>(c => c.Id)
                .HasForeignKey<RequestFlightProposalsModel>(c => c.RequestId)
                .OnDelete(DeleteBehavior.Restrict);

            // One provider can have many proposals. Deleting a provider that proposals still
            // reference is refused.
            entity.HasOne(c => c.Provider)
                .WithMany(c => c.RequestFlightProposals)
                .HasForeignKey(c => c.ProviderId)
                .OnDelete(DeleteBehavior.Restrict);

            // The same currency table is referenced twice, each time through its own inverse
            // collection. That lets EF keep the provider-side and client-side links as separate
            // foreign keys rather than merging them.
            entity.HasOne(c => c.Provider_Currency)
                .WithMany(c => c.RequestFlightProposals_Provider)
                .HasForeignKey(c => c.Provider_CurrencyId)
                .OnDelete(DeleteBehavior.Restrict);

            entity.HasOne(c => c.Client_Currency)
                .WithMany(c => c.RequestFlightProposals_Client)
                .HasForeignKey(c => c.Client_CurrencyId)
                .OnDelete(DeleteBehavior.Restrict);
        }
    }
}
