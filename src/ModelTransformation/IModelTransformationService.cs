namespace TorroZo.Common.ModelTransformation;

/// <summary>
/// Registers model transformers and applies them to objects.
/// </summary>
public interface IModelTransformationService
{
    /// <summary>
    /// Registered transformers are what Transform, CanTransform and GetTransformersForType select
    /// from.
    /// </summary>
    void RegisterTransformer(IModelTransformer transformer);
    object Transform(object obj, TransformationContext context);
    bool CanTransform(object obj, TransformationContext context);
    IEnumerable<IModelTransformer> GetTransformersForType(Type entityType);
    /// <summary>
    /// Removes every transformer associated with the given entity type.
    /// </summary>
    void UnregisterTransformersForType(Type entityType);
}
