/*
 * A setting record with a text value and owner ids, plus its collection type.
 */
namespace TorroZo;

public class EntitySetting : BaseEntity {
  public required string SettingValue { get; set; }
  public int OwnerUserId { get; set; }
  public Guid OwnerGuid { get; set; }
}

public class EntitySettingCollection : BaseEntityCollection<EntitySetting> { }
