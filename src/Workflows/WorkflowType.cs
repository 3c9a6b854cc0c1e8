/*
 * Declares when a workflow fires and how transition criteria are translated; the delete triggers
 * sit at 21 and 22 beside OnUpdate at 20, and scheduled triggers step by ten from 100 to 140.
 */
using TorroZo.Common.Entities;

namespace TorroZo.Common.Workflows;

/// <summary>
/// No trigger is 0, so a default WorkflowExecutionTriggerType matches no named trigger.
/// </summary>
public enum WorkflowExecutionTriggerType
{
    OnCreate = 10,
    OnUpdate = 20,
    OnDelete = 21,
    OnPermanentDelete = 22,
    OnFirstTimeConditionMatched = 30,

    ScheduledHourly = 100,
    ScheduledDaily = 110,
    ScheduledWeekly = 120,
    ScheduledMonthly = 130,
    ScheduledYearly = 140,
    
    Manual = 200
}

public enum WorkflowTransitionCriteriaTranslatorType
{
    SimpleTranslator = 0,
    FluidTranslator = 10,
    ManualTransit = 90
}
