using Domain.Models.Bookings;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Persistence.EntityMaps.Bookings
{
    public class RequestExtraServicesMap : IEntityTypeConfiguration<RequestExtraServicesModel>
    {
        public void Configure(EntityTypeBuilder<RequestExtraServicesModel> entity)
        {
            // The generic HasForeignKey puts the key on this side of the one-to-one. Restrict
            // stops deleting a credit that a row still uses.
            entity.HasOne(c => c.ClientCredit).WithOne(c => c.RequestExtraService).HasForeignKey<RequestExtraServicesModel>(c => c.ClientCreditId).OnDelete(DeleteBehavior.Restrict);
            entity.HasOne(c => c.Client_Currency).WithMany(c => c.Client_RequestExtraServices).HasForeignKey(c => c.Client_CurrencyId).OnDelete(DeleteBehavior.Restrict);
            entity.HasOne(c => c.Provider_Currency).WithMany(c => c.Provider_RequestExtraServices).HasForeignKey(c => c.Provider_CurrencyId).OnDelete(DeleteBehavior.Restrict);
            // Deleting a flight proposal deletes its extra-services row.
            entity.HasOne(c => c.RequestFlightProposal).WithOne(c => c.RequestExtraService).HasForeignKey<RequestExtraServicesModel>(c => c.RequestFlightProposalId).OnDelete(DeleteBehavior.Cascade);
        }
    }
}
