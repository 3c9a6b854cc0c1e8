/*
 * Describes an entity a workflow can target, which is either a system entity or a custom one.
 */
namespace TorroZo.Common.Workflows
{
    public class WorkflowEntity
    {
        /// <summary>
        /// Name and UniqueIdentifier both switch on IsSystemEntity, so a custom entity with id 42
        /// has UniqueIdentifier "42".
        /// </summary>
        public string Name => 
                            IsSystemEntity? SystemEntityName : CustomEntityName;
        public bool IsSystemEntity { get; set; }
        public required string SystemEntityName { get; set; } 
        public required string SystemEntityFullClassName { get; set; }
        public long CustomEntityId { get; set; }
        public required string CustomEntityName { get; set; }
        
        public string UniqueIdentifier => IsSystemEntity ? SystemEntityFullClassName : CustomEntityId.ToString();

        public WorkflowEntity()
        {
        }
    }
}
