/*
 * Maps baggage-allowance rows, each owned by one proposal group detail, to the
 * RequestFlightProposalGroupDetailBaggages table. Text columns are fixed-width varchar, and the
 * foreign key to the detail row is set to Restrict.
 */
using System.Text.Json;
using Domain.Models.Bookings;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Persistence.EntityMaps.Bookings
{
    public class RequestFlightProposalGroupDetailBaggagesMap : IEntityTypeConfiguration<RequestFlightProposalGroupDetailBaggagesModel>
    {
        public void Configure(EntityTypeBuilder<RequestFlightProposalGroupDetailBaggagesModel> entity)
        {
            entity.ToTable("RequestFlightProposalGroupDetailBaggages");

            entity.HasKey(c => c.Id);
            entity.Property(c => c.Id).HasColumnType("int").ValueGeneratedOnAdd().IsRequired();
            entity.Property(c => c.RequestFlightProposalGroupDetailId).HasColumnType("int").IsRequired();
            entity.Property(c => c.BaggageID).HasColumnType("varchar(100)").IsRequired();
            // varchar(10) limits these codes to ten non-Unicode characters, so any value written
            // here must fit that width.
            entity.Property(c => c.PassengerType).HasColumnType("varchar(10)").IsRequired();
            entity.Property(c => c.BaggageType).HasColumnType("varchar(10)").IsRequired();
            entity.Property(c => c.BaggagePiece).HasColumnType("int").IsRequired();
            entity.Property(c => c.BaggageWeight).HasColumnType("float").IsRequired();
            entity.Property(c => c.BaggageWeightMeasureUnit).HasColumnType("varchar(50)").IsRequired();
            // IsCalculated is the only property here without IsRequired, so its nullability
            // follows from the CLR property type.
            entity.Property(c => c.IsCalculated).HasColumnType("bit");

            // Restrict means a group detail cannot be deleted while baggage rows still reference
            // it, so those rows must be removed first.
            entity.HasOne(c => c.RequestFlightProposalGroupDetail).WithMany(c => c.RequestFlightProposalGroupDetailBaggages).HasForeignKey(c => c.RequestFlightProposalGroupDetailId).OnDelete(DeleteBehavior.Restrict);
        }
    }
}
