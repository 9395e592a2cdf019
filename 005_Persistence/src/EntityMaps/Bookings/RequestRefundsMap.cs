/*
 * Maps the refund-request entity onto the RequestRefunds table for EF Core: it sets a column type
 * and nullability for each property, then links the refund to a flight proposal, a client credit,
 * two currencies, a status type and the modifying user. Only the proposal link cascades on delete,
 * and every other link blocks deletion of a referenced row.
 */
using Domain.Models.Bookings;
using Domain.Models.ConstDefinitions;
using Domain.Models.Identities;
using Domain.Models.Partners;
using Domain.Models.VairableDefinitions;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Persistence.EntityMaps.Bookings
{
    public class RequestRefundsMap : IEntityTypeConfiguration<RequestRefundsModel>
    {
        public void Configure(EntityTypeBuilder<RequestRefundsModel> entity)
        {
            entity.ToTable("RequestRefunds");
            entity.HasKey(c => c.Id);

            entity.Property(c => c.Id).HasColumnType("int").ValueGeneratedOnAdd().IsRequired();
            entity.Property(c => c.Comment).HasColumnType("nvarchar(2000)").IsRequired();
            entity.Property(c => c.PenaltyAmount).HasColumnType("decimal(18, 2)").IsRequired();
            // Exchange rates keep 20 decimal places, while PenaltyAmount above keeps only two, so
            // a small rate such as 0.00001234 is stored with all of its digits.
            entity.Property(c => c.Provider_CurrencyExchangeRate).HasColumnType("decimal(38, 20)").IsRequired();
            entity.Property(c => c.Client_CurrencyExchangeRate).HasColumnType("decimal(38, 20)").IsRequired();
            entity.Property(c => c.ClientCreditId).HasColumnType("int").IsRequired();
            entity.Property(c => c.RequestFlightProposalId).HasColumnType("int").IsRequired();
            entity.Property(c => c.Client_CurrencyId).HasColumnType("int").IsRequired();
            entity.Property(c => c.Provider_CurrencyId).HasColumnType("int").IsRequired();
            entity.Property(c => c.RequestStatusTypeId).HasColumnType("int").IsRequired();
            entity.Property(c => c.ModUserId).HasColumnType("int").IsRequired();
            // ModDateTime is the only column in this map without IsRequired, so a refund row can
            // be saved while it is still empty.
            entity.Property(c => c.ModDateTime).HasColumnType("datetime");
            entity.Property(c => c.RegDateTime).HasColumnType("datetime").IsRequired();

            // This is a one-to-one link with the foreign key on this table, and EF Core gives that
            // key a unique index. Deleting a proposal deletes its refund with it.
            entity.HasOne(c => c.RequestFlightProposal).WithOne(c => c.RequestRefund).HasPrincipalKey<RequestFlightProposalsModel>(c => c.Id).HasForeignKey<RequestRefundsModel>(c => c.RequestFlightProposalId).OnDelete(DeleteBehavior.Cascade);

            // Restrict blocks deleting a client credit while a refund still points to it. Because
            // ClientCreditId is required, each refund must reference an existing credit.
            entity.HasOne(c => c.ClientCredit).WithOne(c => c.RequestRefund).HasPrincipalKey<ClientCreditsModel>(c => c.Id).HasForeignKey<RequestRefundsModel>(c => c.ClientCreditId).OnDelete(DeleteBehavior.Restrict);

            entity.HasOne(c => c.Client_Currency).WithMany(c => c.Client_RequestRefunds).HasForeignKey(c => c.Client_CurrencyId).OnDelete(DeleteBehavior.Restrict);

            entity.HasOne(c => c.Provider_Currency).WithMany(c => c.Provider_RequestRefunds).HasForeignKey(c => c.Provider_CurrencyId).OnDelete(DeleteBehavior.Restrict);

            entity.HasOne(c => c.RequestStatusType).WithMany(c => c.RequestRefunds).HasForeignKey(c => c.RequestStatusTypeId).OnDelete(DeleteBehavior.Restrict);

            // WithMany() without a collection leaves the user type with no navigation back to
            // refunds.
            entity.HasOne(c => c.ModUser).WithMany().HasForeignKey(c => c.ModUserId).OnDelete(DeleteBehavior.Restrict);
        }
    }
}
