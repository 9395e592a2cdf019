/*
 * Maps fare rules to the FlightFareRules table. Each rule has a title, optional request and flight
 * date windows, adult, child and infant amounts in one currency, an active flag and fields
 * recording who last changed it and when. Every lookup it refers to, and the modifying user, uses
 * Restrict, so none of them can be deleted while a rule points at it.
 */
using Domain.Models.VairableDefinitions;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Persistence.EntityMaps.VairableDefinitions
{
   public class FlightFareRulesMap : IEntityTypeConfiguration<FlightFareRulesModel>
   {
      public void Configure(EntityTypeBuilder<FlightFareRulesModel> entity)
      {
         entity.ToTable("FlightFareRules");

         entity.HasKey(c => c.Id);
         entity.Property(c => c.Id).HasColumnType("int").ValueGeneratedOnAdd().IsRequired();
         // The title must fit in 50 characters of nvarchar.
         entity.Property(c => c.Title).HasColumnType("nvarchar(50)").IsRequired();
         entity.Property(c => c.Inx).HasColumnType("int").IsRequired();
         // The four date bounds are not marked required, so whether they accept NULL follows the
         // model's property types.
         entity.Property(c => c.RequestDateFrom).HasColumnType("datetime");
         entity.Property(c => c.RequestDateTo).HasColumnType("datetime");
         entity.Property(c => c.FlightDateFrom).HasColumnType("datetime");
         entity.Property(c => c.FlightDateTo).HasColumnType("datetime");
         entity.Property(c => c.CurrencyId).HasColumnType("int").IsRequired();
         // decimal(18, 2) keeps two places after the point and up to 16 digits before it, so the
         // largest amount is 9999999999999999.99.
         entity.Property(c => c.AdultValue).HasColumnType("decimal(18, 2)").IsRequired();
         entity.Property(c => c.ChildValue).HasColumnType("decimal(18, 2)").IsRequired();
         entity.Property(c => c.InfantValue).HasColumnType("decimal(18, 2)").IsRequired();
         entity.Property(c => c.IsActive).HasColumnType("bit").IsRequired();
         entity.Property(c => c.ModUserId).HasColumnType("int").IsRequired();
         entity.Property(c => c.RegDateTime).HasColumnType("datetime").IsRequired();
         entity.Property(c => c.ModDateTime).HasColumnType("datetime");

         // WithMany() with no argument means the user type has no collection leading back to fare
         // rules.
         entity.HasOne(c => c.ModUser).WithMany().HasForeignKey(c => c.ModUserId).OnDelete(DeleteBehavior.Restrict);
         // These three foreign keys have no Property line above, so EF Core conventions set their
         // column types and nullability.
         entity.HasOne(c => c.FlightFareRuleCalculationMethodType).WithMany(c => c.FlightFareRules).HasForeignKey(c => c.FlightFareRuleCalculationMethodTypeId).OnDelete(DeleteBehavior.Restrict);
         entity.HasOne(c => c.FlightFareRuleType).WithMany(c => c.FlightFareRules).HasForeignKey(c => c.FlightFareRuleTypeId).OnDelete(DeleteBehavior.Restrict);
         entity.HasOne(c => c.FlightFareRuleCalculationType).WithMany(c => c.FlightFareRules).HasForeignKey(c => c.FlightFareRuleCalculationTypeId).OnDelete(DeleteBehavior.Restrict);
         entity.HasOne(c => c.Currency).WithMany(c => c.FlightFareRules).HasForeignKey(c => c.CurrencyId).OnDelete(DeleteBehavior.Restrict);
      }
   }
}
