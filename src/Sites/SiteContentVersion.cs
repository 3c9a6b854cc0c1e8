/*
 * A stored link recording, for one content id, which original it belongs to, in which language and
 * as which version type; the collection groups such links.
 */
using TorroZo.Common.Accounts;
using TorroZo.Common.Directory;
using TorroZo.Common.Entities;
using TorroZo.Common.Storage;
using TorroZo.Common.Tags;
using TorroZo.Common.Payments;
using TorroZo.Common.Sales;
using TorroZo.Common.Shipping;

namespace TorroZo.Common.Sites;

[RestmeDbCollection("OSiteContents_Versions")]
public class SiteContentVersionAssociation : BaseEntity
{
    [DbColumn]
    public long ContentId { get; set; }
    
    
    [DbColumn]
    public long OriginalContentId { get; set; }
    
    [DbColumn]
    public long LanguageId { get; set; }
    
    [DbColumn] 
    public OSiteContentVersionType VersionType { get; set; }
}


public class OSiteContentVersionAssociationCollection : BaseEntityCollection<SiteContentVersionAssociation>
{
}
