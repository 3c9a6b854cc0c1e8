namespace TorroZo.Common.Directory;

[RestmeDbCollection("languages")]
public class Language : BaseEntity
{
    [DbColumn] public string Name { get; set; }
}

public class LanguageCollection : BaseEntityCollection<Language>;
