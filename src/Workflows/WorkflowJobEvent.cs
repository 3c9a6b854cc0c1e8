/*
 * Workflow job entity exposed as an event, whose EventId simply returns EntityId.
 */
using System;

namespace TorroZo.Common.Workflows
{
    public abstract class WorkflowJobEvent: WorkflowJobEntity, IWorkflowEvent
    {
        public Guid EventId
        {
            get
            {
                return this.EntityId;
            }
        }
    }
}
