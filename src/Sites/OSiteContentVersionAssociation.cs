namespace TorroZo.Common.Sites;
/// <summary>
/// Each site content is made up of various version type.
/// </summary>
[GenerateInterface]
[RestmeTable("OSiteContents_Versions")]
public class OSiteContentVersionAssociation : BaseEntity
{
    /// <summary>
    /// Links one content row to its original and its language, tagged with the version type.
    /// </summary>
    [RestmeDbColumn(RestmeDbColumnType.LongNonZero)]
    public long ContentId { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.LongNonZero)]
    public long OriginalContentId { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.LongNonZero)]
    public long LanguageId { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.Int)]
    public OSiteContentVersionType VersionType { get; set; }
}
