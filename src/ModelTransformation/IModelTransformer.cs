namespace TorroZo.Common.ModelTransformation;

/// <summary>
/// Turns one kind of model into another; registered with an IModelTransformationService.
/// </summary>
public interface IModelTransformer;

/// <summary>
/// What a transformation runs for, handed to the transformers.
/// </summary>
public class TransformationContext;
