using System.Reflection;

namespace TorroZo.Common.Workflows;

/// <summary>
/// Finds the record classes that workflows can target and the fields they expose.
/// </summary>
public class WorkflowDefinition : BaseEntity
{
    /// <summary>
    /// The classes marked [WorkflowEntity] in the loaded assemblies.
    /// </summary>
    public static Type[] GetWorkflowEntityClasses() =>
        AppDomain.CurrentDomain.GetAssemblies().Where(assembly => !assembly.IsDynamic)
            .SelectMany(LoadableTypes)
            .Where(type => type.IsClass && type.IsDefined(typeof(TorroZo.WorkflowEntityAttribute), false))
            .ToArray();

    /// <summary>
    /// Maps property name to its [WorkflowEntityField] attribute, inherited properties included.
    /// </summary>
    public static Dictionary<string, TorroZo.WorkflowEntityFieldAttribute> GetTypeColumnAttributes(Type type) =>
        type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
            .Select(prop => (prop.Name, Attribute: prop.GetCustomAttribute<TorroZo.WorkflowEntityFieldAttribute>(true)))
            .Where(item => item.Attribute != null)
            .GroupBy(item => item.Name)
            .ToDictionary(group => group.Key, group => group.First().Attribute);

    private static IEnumerable<Type> LoadableTypes(Assembly assembly)
    {
        try
        {
            return assembly.GetTypes();
        }
        catch (ReflectionTypeLoadException ex)
        {
            return ex.Types.Where(type => type != null)!;
        }
    }
}

/// <summary>
/// A move from one stage of a workflow definition to the next.
/// </summary>
public class WorkflowTransition : BaseEntity;
