/*
 * Declares the typed collection type for AssetDefinition records.
 */
namespace TorroZo.Common.Directory;

public class AssetDefinitionCollection : BaseEntityCollection<AssetDefinition>
{
}
