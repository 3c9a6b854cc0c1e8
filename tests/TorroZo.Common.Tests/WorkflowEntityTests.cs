/*
 * Checks how workflow entity metadata is found by reflection from attributes on entity classes. A
 * small Shipment entity supplies a foreign-key field and a plain field. The tests cover lookup of
 * fields by full class name, selection of association fields, operator lists, entity names and
 * identifiers, and the mapping from task types to job types.
 */
using TorroZo.Common.Workflows;
using TorroZo.Restme.Attributes;

namespace TorroZo.Common.Tests;

/// <summary>
/// The entity has one foreign-key column marked as a system entity id and one plain string column,
/// so the two field lookups can be told apart.
/// </summary>
[WorkflowEntity("Shipment")]
public class Shipment : BaseEntity
{
    [DbColumn(ColumnType = RestmeDbColumnType.ForeignKey)]
    [WorkflowEntityField(WorkflowEntityFieldValueType.SystemEntityId, true, "shipment.orderId", entityType: typeof(Sales.SalesOrder))]
    public long OrderId { get; set; }

    [DbColumn]
    [WorkflowEntityField(WorkflowEntityFieldValueType.String, false, "shipment.carrier", "Carrier")]
    public string Carrier { get; set; } = "";
}

public class WorkflowEntityTests
{
    [Fact]
    public void Workflow_entity_fields_are_listed_for_a_class_name()
    {
        // Fields are found by the class's full name, not by a type.
        var fields = SimpleWorkflowEntityField.GetSimplifiedWorkflowEntityFields("TorroZo.Common.Marketing.Target");

        var firstName = Assert.Single(fields, f => f.CallerMemberName == "FirstName");
        Assert.Equal("First Name", firstName.Name);
        Assert.Equal("target.firstName", firstName.Alias);
        Assert.True(Assert.Single(fields, f => f.CallerMemberName == "Name").IsMandatory);
        // Lead exposes the same number of fields as Target.
        Assert.Equal(fields.Length, SimpleWorkflowEntityField.GetSimplifiedWorkflowEntityFields("TorroZo.Common.Marketing.Lead").Length);
        Assert.Equal(fields.Select(f => f.Name),
            Workflows.SimpleWorkflowEntityField.GetSimplifiedWorkflowEntityFields("TorroZo.Common.Marketing.Target").Select(f => f.Name));
        Assert.Contains(typeof(Sales.SalesOrder), WorkflowDefinition.GetWorkflowEntityClasses());
        Assert.Contains(typeof(Accounts.TorroZoAccount), WorkflowDefinition.GetWorkflowEntityClasses());
        // SalesOrder is a workflow entity class yet yields no simplified fields. An unknown class
        // name gives an empty result, not an exception.
        Assert.Empty(SimpleWorkflowEntityField.GetSimplifiedWorkflowEntityFields("TorroZo.Common.Sales.SalesOrder"));
        Assert.Empty(SimpleWorkflowEntityField.GetSimplifiedWorkflowEntityFields("No.Such.Class"));
    }

    [Fact]
    public void Association_fields_are_the_foreign_key_columns()
    {
        // Only foreign-key columns count as association fields, so one of the entity's two fields
        // is returned.
        var fields = SimpleWorkflowEntityField.GetEntityAssociationWorkflowEntityFields(typeof(Shipment).FullName!);

        var orderId = Assert.Single(fields);
        Assert.Equal("OrderId", orderId.Name);
        Assert.Equal(WorkflowEntityFieldValueType.SystemEntityId, orderId.ValueType);
        Assert.Equal(2, SimpleWorkflowEntityField.GetSimplifiedWorkflowEntityFields(typeof(Shipment).FullName!).Length);
        Assert.Empty(SimpleWorkflowEntityField.GetEntityAssociationWorkflowEntityFields("TorroZo.Common.Marketing.Target"));
        // A system entity id field declared without an entity type fails in the attribute's
        // constructor.
        Assert.Throws<ArgumentNullException>(() =>
            new WorkflowEntityFieldAttribute(WorkflowEntityFieldValueType.SystemEntityId, fieldName: "x"));
    }

    [Fact]
    public void Operator_lists_entity_names_and_job_types()
    {
        // The full list holds 15 operators and leaves out Numeric_LessThanOrEqualTo.
        Assert.Equal(15, WorkflowEntityFieldValueOperators.GetAllOperators().Count);
        Assert.DoesNotContain(WorkflowEntityFieldValueOperators.Numeric_LessThanOrEqualTo, WorkflowEntityFieldValueOperators.GetAllOperators());
        Assert.Equal(8, WorkflowEntityFieldValueOperators.GetAllStringOperators().Count);
        Assert.Equal(6, WorkflowEntityFieldValueOperators.GetAllNumericOperators().Count);
        // Dates and date-times share the same operator list.
        Assert.Equal(WorkflowEntityFieldValueOperators.GetAllDateOperators(), WorkflowEntityFieldValueOperators.GetAllDateTimeOperators());
        Assert.Equal(WorkflowEntityFieldValueOperators.GetAllStringOperators().Select(o => o.OperatorValue),
            new TorroZo.WorkflowEntityFieldAttribute(WorkflowEntityFieldValueType.Numeric, fieldName: "n").ValueOperators.Select(o => o.OperatorValue));

        var system = new WorkflowEntity { IsSystemEntity = true, SystemEntityName = "Order", SystemEntityFullClassName = "A.Order", CustomEntityName = "c", CustomEntityId = 4 };
        var custom = new WorkflowEntity { SystemEntityName = "Order", SystemEntityFullClassName = "A.Order", CustomEntityName = "Pets", CustomEntityId = 4 };
        // A system entity takes its name and identifier from the system fields and ignores the
        // custom ones.
        Assert.Equal(("Order", "A.Order"), (system.Name, system.UniqueIdentifier));
        // A custom entity uses the custom name, and its id becomes the identifier as a string.
        Assert.Equal(("Pets", "4"), (custom.Name, custom.UniqueIdentifier));

        Assert.Equal(JobType.WorkflowEvent, WorkflowTaskType.CreateTodo.ToJobType());
        Assert.Equal(JobType.WorkflowJob, WorkflowTaskType.SendEmail.ToJobType());
        Assert.Equal(JobType.Webhook, WorkflowTaskType.WebHook.ToJobType());
        // Task types without a mapping give Unknown.
        Assert.Equal(JobType.Unknown, WorkflowTaskType.FinanceBalanceUpdate.ToJobType());
    }
}
