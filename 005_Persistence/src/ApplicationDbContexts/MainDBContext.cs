/*
 * Builds the EF Core model for the main database context by combining configuration classes from
 * this assembly with entity registrations drawn from the assembly that holds IEntity.
 */
using Domain.Models.Contracts;
using Microsoft.EntityFrameworkCore;
using Persistence.Contents;
using Persistence.Extentions;
using System.Reflection;

namespace Persistence.ApplicationDbContexts;

public class MainDBContext : DbContext, IMainDBContext
{
    public MainDBContext(DbContextOptions<MainDBContext> options) : base(options)
    {

    }

    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        base.OnModelCreating(modelBuilder);

        modelBuilder.ApplyConfigurationsFromAssembly(Assembly.GetExecutingAssembly());

        var domainAssembly = typeof(IEntity).Assembly;
        modelBuilder.RegisterAllEntities<IEntity>(domainAssembly);
        modelBuilder.RegisterEntityTypeConfiguration(domainAssembly);
        // Keeps this type out of the model, so no table or entity mapping is created for it.
        modelBuilder.Ignore<Domain.Models.ConstDefinitions.ClientUserDisallowPermissionsModel>();
    }
}
