/*
 * Maps the fixed set of request status values to the RequestStatusTypes table, with required
 * English and Persian titles.
 */
using Domain.Models.ConstDefinitions;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Persistence.EntityMaps.ConstDefinitions
{
    public class RequestStatusTypesMap : IEntityTypeConfiguration<RequestStatusTypesModel>
    {
        public void Configure(EntityTypeBuilder<RequestStatusTypesModel> entity)
        {

            entity.ToTable("RequestStatusTypes");

            entity.HasKey(c => c.Id);

            // Ids are never generated by the database, so every row must be inserted with a chosen
            // Id.
            entity.Property(c => c.Id)
                .HasColumnType("int")
                .ValueGeneratedNever()
                .IsRequired(true);


            // The English title is non-Unicode varchar, while the Persian title below needs
            // nvarchar for its script.
            entity.Property(c => c.Title_EN)
                .HasColumnType("varchar(30)")
                .IsRequired(true);


            entity.Property(c => c.Title_FA)
                .HasColumnType("nvarchar(30)")
                .IsRequired(true);

        }
    }
}
