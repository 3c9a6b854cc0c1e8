/*
 * Declares what a workflow targets, which task it runs and how a field value is typed; related
 * kinds share a band, such as SendEmail 10 with SendSmsMessage 11, and Date 40 with DateTime 41.
 */
using System;

namespace TorroZo.Common.Workflows;

public enum WorkflowTargetType
{
    SingleEntity = 10,
    CustomQueryResult = 20
}

public enum WorkflowTaskType
{
    Undefined = 0,
    SendEmail = 10,
    SendSmsMessage = 11,
    CreateTodo = 20,
    FinanceBalanceUpdate = 40,
    WebHook = 80
}

public enum WorkflowEntityFieldValueType
{
    Numeric = 10,
    Boolean = 11,
    EnumName = 20,
    String = 30,
    Date = 40,
    DateTime = 41,
    SystemEntityId = 100
}
