/*
 * Maps a flight proposal's price-change record to the RequestFlightProposalPriceChanges table.
 * Every priced figure is stored as a pair: the value and its _New counterpart, with the same
 * column type, so one row carries both figures side by side. The row is tied one-to-one to a
 * proposal through RequestFlightProposalId. The proposal cannot be deleted while its price-change
 * row exists.
 */
using System.Text.Json;
using Domain.Models.Bookings;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Persistence.EntityMaps.Bookings
{
    public class RequestFlightProposalPriceChangesMap : IEntityTypeConfiguration<RequestFlightProposalPriceChangesModel>
    {
        public void Configure(EntityTypeBuilder<RequestFlightProposalPriceChangesModel> entity)
        {
            entity.ToTable("RequestFlightProposalPriceChanges");

            entity.HasKey(c => c.Id);
            entity.Property(c => c.Id).HasColumnType("int").ValueGeneratedOnAdd().IsRequired();
            entity.Property(c => c.RequestFlightProposalId).HasColumnType("int").IsRequired();

            // decimal(18, 2) rounds to two places, so 149.995 is stored as 150.00, and the column
            // holds at most 16 digits before the point.
            entity.Property(c => c.AdultFareRef).HasColumnType("decimal(18, 2)");
            entity.Property(c => c.AdultFareRef_New).HasColumnType("decimal(18, 2)");

            entity.Property(c => c.AdultPriceRef).HasColumnType("decimal(18, 2)");
            entity.Property(c => c.AdultPriceRef_New).HasColumnType("decimal(18, 2)");

            entity.Property(c => c.ChildFareRef).HasColumnType("decimal(18, 2)");
            entity.Property(c => c.ChildFareRef_New).HasColumnType("decimal(18, 2)");

            entity.Property(c => c.ChildPriceRef).HasColumnType("decimal(18, 2)");
            entity.Property(c => c.ChildPriceRef_New).HasColumnType("decimal(18, 2)");

            entity.Property(c => c.InfantFareRef).HasColumnType("decimal(18, 2)");
            entity.Property(c => c.InfantFareRef_New).HasColumnType("decimal(18, 2)");

            entity.Property(c => c.InfantPriceRef).HasColumnType("decimal(18, 2)");
            entity.Property(c => c.InfantPriceRef_New).HasColumnType("decimal(18, 2)");

            entity.Property(c => c.NetTotalFareRef).HasColumnType("decimal(18, 2)");
            entity.Property(c => c.NetTotalFareRef_New).HasColumnType("decimal(18, 2)");

            entity.Property(c => c.NetTotalPriceRef).HasColumnType("decimal(18, 2)");
            entity.Property(c => c.NetTotalPriceRef_New).HasColumnType("decimal(18, 2)");

            // Unlike the neighbouring pairs, these two pairs use int, so their columns hold whole
            // numbers only; keep each _New column's type equal to its partner's when changing
            // either.
            entity.Property(c => c.TotalCommissionRef).HasColumnType("int");
            entity.Property(c => c.TotalCommissionRef_New).HasColumnType("int");

            entity.Property(c => c.SumOfMarkup1).HasColumnType("int");
            entity.Property(c => c.SumOfMarkup1_New).HasColumnType("int");

            entity.Property(c => c.SumOfMarkup2).HasColumnType("decimal(18, 2)");
            entity.Property(c => c.SumOfMarkup2_New).HasColumnType("decimal(18, 2)");

            entity.Property(c => c.AdultTotalPrice).HasColumnType("decimal(18, 2)");
            entity.Property(c => c.AdultTotalPrice_New).HasColumnType("decimal(18, 2)");

            entity.Property(c => c.ChildTotalPrice).HasColumnType("decimal(18, 2)");
            entity.Property(c => c.ChildTotalPrice_New).HasColumnType("decimal(18, 2)");

            entity.Property(c => c.InfantTotalPrice).HasColumnType("decimal(18, 2)");
            entity.Property(c => c.InfantTotalPrice_New).HasColumnType("decimal(18, 2)");

            entity.Property(c => c.TotalPrice).HasColumnType("decimal(18, 2)");
            entity.Property(c => c.TotalPrice_New).HasColumnType("decimal(18, 2)");

            // A one-to-one link needs the generic HasPrincipalKey and HasForeignKey to say which
            // side is dependent. Here the price-change row is the dependent, so EF Core gives
            // RequestFlightProposalId a unique index and each proposal can own at most one such
            // row.
            entity.HasOne(c => c.RequestFlightProposal).WithOne(c => c.RequestFlightProposalPriceChanges).HasPrincipalKey<RequestFlightProposalsModel>(c => c.Id).HasForeignKey<RequestFlightProposalPriceChangesModel>(c => c.RequestFlightProposalId).OnDelete(DeleteBehavior.Restrict);
        }
    }
}
