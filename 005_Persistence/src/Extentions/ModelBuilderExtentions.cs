using Microsoft.EntityFrameworkCore;
using System.Reflection;

namespace Persistence.Extentions;

public static class ModelBuilderExtentions
{
    /// <summary>
    /// Only public, non-abstract classes are registered. A trailing "Model" is dropped from the
    /// table name, so RequestsModel maps to Requests.
    /// </summary>
    public static void RegisterAllEntities<TBase>(this ModelBuilder modelBuilder, params Assembly[] assemblies)
    {
        var types = assemblies.SelectMany(a => a.GetExportedTypes())
            .Where(c => c.IsClass && !c.IsAbstract && typeof(TBase).IsAssignableFrom(c));
        foreach (var type in types)
            modelBuilder.Entity(type).ToTable(type.Name.EndsWith("Model") ? type.Name[..^"Model".Length] : type.Name);
    }

    public static void RegisterEntityTypeConfiguration(this ModelBuilder modelBuilder, params Assembly[] assemblies)
    {
        // This looks up the generic ApplyConfiguration so it can be closed over each entity type
        // found at run time.
        var apply = typeof(ModelBuilder).GetMethods()
            .First(m => m.Name == nameof(ModelBuilder.ApplyConfiguration) && m.GetParameters()[0].ParameterType.GetGenericTypeDefinition() == typeof(IEntityTypeConfiguration<>));
        foreach (var type in assemblies.SelectMany(a => a.GetExportedTypes()).Where(c => c.IsClass && !c.IsAbstract))
            foreach (var face in type.GetInterfaces().Where(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEntityTypeConfiguration<>)))
                apply.MakeGenericMethod(face.GenericTypeArguments[0]).Invoke(modelBuilder, [Activator.CreateInstance(type)]);
    }
}
