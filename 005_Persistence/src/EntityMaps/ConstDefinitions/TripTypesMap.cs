/*
 * Maps the fixed trip type values to the TripTypes table, keyed by explicit Ids with required
 * English and Persian titles.
 */
using Domain.Models.ConstDefinitions;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Persistence.EntityMaps.ConstDefinitions
{
    public class TripTypesMap : IEntityTypeConfiguration<TripTypesModel>
    {
        public void Configure(EntityTypeBuilder<TripTypesModel> entity)
        {

            entity.ToTable("TripTypes");

            entity.HasKey(c => c.Id);

            // With ValueGeneratedNever, the Id in code or seed data is written as given.
            entity.Property(c => c.Id)
                .HasColumnType("int")
                .ValueGeneratedNever()
                .IsRequired(true);


            // The English title is varchar (non-Unicode); the Persian title is nvarchar so its
            // characters are preserved.
            entity.Property(c => c.Title_EN)
                .HasColumnType("varchar(30)")
                .IsRequired(true);


            entity.Property(c => c.Title_FA)
                .HasColumnType("nvarchar(30)")
                .IsRequired(true);

        }
    }
}
