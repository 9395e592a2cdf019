/*
 * Maps passenger coupons to the RequestPassengerCoupons table. Each coupon belongs to one
 * passenger and may carry a status type. Both links use Restrict deletion, so a passenger or
 * status type still referenced by a coupon cannot be deleted.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Domain.Models.Bookings;


namespace Persistence.EntityMaps.Bookings
{
    public class RequestPassengerCouponsMap : IEntityTypeConfiguration<RequestPassengerCouponsModel>
    {
        public void Configure(EntityTypeBuilder<RequestPassengerCouponsModel> entity)
        {
            entity.ToTable("RequestPassengerCoupons");

            entity.HasKey(c => c.Id);

            entity.Property(c => c.Id)
                .HasColumnType("int")
                .IsRequired()
                .ValueGeneratedOnAdd();

            entity.Property(c => c.RequestPassengerId)
                .HasColumnType("int")
                .IsRequired();

            // This is a plain required int with no relationship configured here. The database
            // therefore stores the route number without checking it against any other table.
            entity.Property(c => c.RequestFlightProposalGroupRouteNo)
                .HasColumnType("int")
                .IsRequired();

            entity.Property(c => c.PNR)
                .HasColumnType("varchar(30)");

            entity.Property(c => c.TicketNo)
                .HasColumnType("varchar(50)");

            // The status id is not marked required, so nullability follows the CLR type and a
            // coupon may exist without a status if that type allows null.
            entity.Property(c => c.RequestCouponStatusTypeId)
                .HasColumnType("int");

            entity.HasOne(c => c.RequestPassenger)
                .WithMany(c => c.RequestPassengerCoupons)
                .HasForeignKey(c => c.RequestPassengerId)
                .OnDelete(DeleteBehavior.Restrict);

            entity.HasOne(c => c.RequestCouponStatusType)
                .WithMany(c => c.RequestPassengerCoupons)
                .HasForeignKey(c => c.RequestCouponStatusTypeId)
                .OnDelete(DeleteBehavior.Restrict);
        }
    }
}
