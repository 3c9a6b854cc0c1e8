namespace TorroZo.Common.Tags;

[RestmeTable(tableName: "Tags")]
public class Tag : BaseEntity, ITag
{
  [RestmeDbColumn(columnName: "Name")]
  public string Name { get; set; }

  /// <summary>
  /// Alias of the base LegacyId, so setting either changes both.
  /// </summary>
  public long TagId

  {
    get => LegacyId;
    set => LegacyId = value;
  }

  /// <summary>
  /// Not mapped to a column, so it is only set in memory.
  /// </summary>
  public decimal Weight { get; set; }
}

public class TagCollection : BaseEntityCollection<Tag>
{
}
