namespace TorroZo.Common.Storage;

/// <summary>
/// Where a stored file belongs; the storage paths put each kind under its own folder, and General
/// (0) under unclassified.
/// </summary>
public enum StorageType
{
    General = 0,
    WebsiteMedia = 10,
    WebsiteTemplate = 20,
    WebsiteBackups = 30,
    BusinessDocuments = 40,
    BusinessDocumentImports = 50,
    BusinessDocumentExports = 60,
    ContactPhotos = 70,
    EmailStorage = 80,
    Other = 90
}

/// <summary>
/// A stored file; FileExtensionName keeps its leading dot, e.g. ".pdf".
/// </summary>
public class FileItem : BaseEntity
{
    [DbColumn] public string FileExtensionName { get; set; }
}

public class FileItemCollection : BaseEntityCollection<FileItem>;

public class FileItemQuery : BaseQuery;
