/*
 * Declares a message template helper that holds a context: trigger type, entity class name, owning
 * account, operator user, site, sales channel and record ids. It has methods that list the
 * available variables, populate variables, and generate an input dictionary keyed by variable
 * name. GenerateInput can start from an existing dictionary, whose parameter defaults to null.
 */
using System.Collections.Generic;
using TorroZo.Common.Accounts;
using TorroZo.Common.Messaging;
using TorroZo.Common.Sales;
using TorroZo.Common.Sites;
using TorroZo.Common.Workflows;

namespace TorroZo;

public interface IOEliteMessageTemplateHelper
{
    WorkflowExecutionTriggerType TriggerType { get; set; }
    string EntityFullClassName { get; set; }
    MerchantAccount OwnerAccount { get; set; }
    long CustomEntityId { get; set; }
    User OperatorUser { get; set; }
    Site Site { get; set; }
    SalesChannel SalesChannel { get; set; }
    long SystemEntityRecordId { get; set; }
    long CustomEntityRecordId { get; set; }
    
    Dictionary<string, TorroZoMessageVariable> GenerateInput(Dictionary<string, TorroZoMessageVariable> existingInputObj = null);
    List<TorroZoMessageVariable> GetAvailableVariables();
    List<TorroZoMessageVariable> PopulateMessageVariables();

}
