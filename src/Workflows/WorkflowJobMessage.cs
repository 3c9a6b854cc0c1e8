/*
 * Job entity as a message whose MessageId returns EntityId. Requeue works on these types.
 */
using System;

namespace TorroZo.Common.Workflows
{
    public abstract class WorkflowJobMessage: WorkflowJobEntity
    {
        public Guid MessageId
        {
            get
            {
                return this.EntityId;
            }
        }
    }
}
