/*
 * Lets entity classes and their properties be marked for use in workflows, and turns those marks
 * into simple field descriptions and operator lists. WorkflowEntityAttribute names a class,
 * possibly several times; WorkflowEntityFieldAttribute records a property's name, value type,
 * alias and whether it is mandatory. GetSimplifiedWorkflowEntityFields finds a class by full name
 * through WorkflowDefinition, reads its field attributes and flattens each one into a
 * SimpleWorkflowEntityField. WorkflowEntityFieldValueOperators holds shared operator instances and
 * builds per-type lists of them.
 */
using System.Runtime.CompilerServices;

namespace TorroZo.Common.Workflows
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class
        WorkflowEntityAttribute : Attribute
    {
        public string Name { get; set; }
        public string? Description { get; set; }

        /// <summary>
        /// Description defaults to null; AllowMultiple lets one class carry several of these
        /// attributes, each with its own name.
        /// </summary>
        public WorkflowEntityAttribute(string name, string description = null)
        {
            Name = name;
            Description = description;
        }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class WorkflowEntityFieldAttribute : Attribute
    {
        public string EntityFieldName { get; }
        public string? CallerMemberName { get; set; }
        public WorkflowEntityFieldValueType ValueType { get; set; }
        public List<WorkflowEntityFieldValueOperator> ValueOperators { get; set; }
        public Type? SystemEntityType { get; set; }
        public bool IsMandatory { get; set; }
        public string? EntityFieldAlias { get; set; }

        /// <summary>
        /// The compiler fills both fieldName and callerMemberName with the decorated property's
        /// name, so on a property OrderTotal both become "OrderTotal"; passing fieldName explicitly
        /// changes only EntityFieldName.
        /// </summary>
        public WorkflowEntityFieldAttribute(WorkflowEntityFieldValueType type = WorkflowEntityFieldValueType.String,
            bool isMandatory = false, string? alias = null, [CallerMemberName] string fieldName = null,
            Type entityType = null, [CallerMemberName] string callerMemberName = null)
        {
            // An empty fieldName also throws ArgumentNullException, and this surfaces when the
            // attribute is instantiated, such as when it is read by reflection.
            if (fieldName.IsNullOrEmpty())
                throw new ArgumentNullException(nameof(fieldName));
            
            ValueType = type;
            EntityFieldName = fieldName;
            SystemEntityType = entityType;
            EntityFieldAlias = alias;
            IsMandatory = isMandatory;
            CallerMemberName = callerMemberName;
            // No property setter has run yet inside the constructor, so ValueOperators is still
            // null here and starts as the string operator list whatever ValueType was passed.
            if (!(ValueOperators?.Count > 0))
                ValueOperators = WorkflowEntityFieldValueOperators.GetAllStringOperators();
            // ValueType is assigned above before this check, so a SystemEntityId field without
            // entityType fails here; every other value type allows a null SystemEntityType.
            if (ValueType == WorkflowEntityFieldValueType.SystemEntityId && SystemEntityType is null)
                throw new ArgumentNullException(nameof(SystemEntityType));
        }

        /// <summary>
        /// Copies the name, alias, value type, mandatory flag and caller member name;
        /// ValueOperators and SystemEntityType are not carried over.
        /// </summary>
        public SimpleWorkflowEntityField ToSimpleWorkflowEntityField()
            => new SimpleWorkflowEntityField()
            {
                Alias = EntityFieldAlias,
                Name = EntityFieldName,
                IsMandatory = IsMandatory,
                ValueType = ValueType,
                CallerMemberName = CallerMemberName
            };
    }

    // This class is to remove all ref to sub entities and reduce complexity of the payload 
    // sending back to browser
    public class SimpleWorkflowEntityField
    {
        public required string Name { get; set; }
        public required string CallerMemberName { get; set; }
        public required string Alias { get; set; }
        public WorkflowEntityFieldValueType ValueType { get; set; }
        public bool IsMandatory { get; set; }

        /// <summary>
        /// Returns an empty array when the class list is null, when no class's FullName matches
        /// exactly (ordinal and case-sensitive, so a null name never matches), or when the class
        /// has no field attributes.
        /// </summary>
        public static SimpleWorkflowEntityField[] GetSimplifiedWorkflowEntityFields(string systemFullClassName)
        {
            var type = WorkflowDefinition.GetWorkflowEntityClasses()
                ?.FirstOrDefault(item => item.FullName.Equals(systemFullClassName));
            if (type is not null)
            {
                var classColumns = WorkflowDefinition.GetTypeColumnAttributes(type);
                if (classColumns?.Count > 0)
                {
                    // Each attribute value is converted and then copied again into a fresh
                    // SimpleWorkflowEntityField with the same five values; output order follows
                    // the enumeration order of classColumns.
                    return classColumns.Select(f => f.Value.ToSimpleWorkflowEntityField()).Select(f =>
                        new SimpleWorkflowEntityField
                        {
                            Name = f.Name, CallerMemberName = f.CallerMemberName, Alias = f.Alias,
                            ValueType = f.ValueType, IsMandatory = f.IsMandatory
                        }).ToArray();
                }
            }
            return [];
        }
    }

    public class WorkflowEntityFieldValueOperator
    {
        /// <summary>
        /// requireFieldToCompare is stored as RequireValueToCompare; among the operators below it
        /// is false only for the three General ones, which need no comparison value.
        /// </summary>
        public WorkflowEntityFieldValueOperator(int value, string name, bool requireFieldToCompare = true,
            string additionalRegularExpression = null, string? valueSelectorIdentifier = null)
        {
            OperatorValue = value;
            Name = name;
            RequireValueToCompare = requireFieldToCompare;
            AdditionalRegularExpressionForValueToCompare = additionalRegularExpression;
            ValueSelectorIdentifier = valueSelectorIdentifier;
        }

        public string Name { get; set; }
        public int OperatorValue { get; set; }
        public bool RequireValueToCompare { get; set; }
        /// <summary>
        /// None of the operators defined below set the regular expression or the value selector, so
        /// both stay null for them.
        /// </summary>
        public string? AdditionalRegularExpressionForValueToCompare { get; set; }
        public string? ValueSelectorIdentifier { get; set; }
    }

    public class WorkflowEntityFieldValueOperators
    {
        /// <summary>
        /// These are public, non-readonly statics shared by every list built below, so changing a
        /// property or reassigning a field affects every caller. Each instance has a distinct
        /// OperatorValue.
        /// </summary>
        public static WorkflowEntityFieldValueOperator String_Is = new WorkflowEntityFieldValueOperator(0, "is");

        public static WorkflowEntityFieldValueOperator String_Contains =
            new WorkflowEntityFieldValueOperator(1, "contains");

        public static WorkflowEntityFieldValueOperator String_DoesNotContain =
            new WorkflowEntityFieldValueOperator(2, "does not contain");

        public static WorkflowEntityFieldValueOperator String_StartstWith =
            new WorkflowEntityFieldValueOperator(3, "starts with");

        public static WorkflowEntityFieldValueOperator String_EndsWith =
            new WorkflowEntityFieldValueOperator(4, "ends with");

        public static WorkflowEntityFieldValueOperator Numeric_Equal =
            new WorkflowEntityFieldValueOperator(10, "equal to");

        public static WorkflowEntityFieldValueOperator Numeric_LessThan =
            new WorkflowEntityFieldValueOperator(11, "less than");

        public static WorkflowEntityFieldValueOperator Numeric_GreaterThan =
            new WorkflowEntityFieldValueOperator(12, "greater than");
        public static WorkflowEntityFieldValueOperator Numeric_DoesNotEqual =
            new WorkflowEntityFieldValueOperator(13, "does not equal");
        public static WorkflowEntityFieldValueOperator Numeric_GreaterThanOrEqualTo =
            new WorkflowEntityFieldValueOperator(14, "greater than or equal to");
        public static WorkflowEntityFieldValueOperator Numeric_LessThanOrEqualTo =
            new WorkflowEntityFieldValueOperator(15, "less than or equal to");

        public static WorkflowEntityFieldValueOperator DateTime_EalierThan =
            new WorkflowEntityFieldValueOperator(20, "earlier than");

        public static WorkflowEntityFieldValueOperator DateTime_LaterThan =
            new WorkflowEntityFieldValueOperator(22, "later than");


        // General
        public static WorkflowEntityFieldValueOperator General_HasChanged =
            new WorkflowEntityFieldValueOperator(1001, "has changed", false);

        public static WorkflowEntityFieldValueOperator General_IsEmpty =
            new WorkflowEntityFieldValueOperator(1002, "is empty", false);

        public static WorkflowEntityFieldValueOperator General_IsNotEmpty =
            new WorkflowEntityFieldValueOperator(71002, "is not empty", false);

        /// <summary>
        /// Each call builds a new list, but its entries are the same shared instances.
        /// </summary>
        public static List<WorkflowEntityFieldValueOperator> GetAllOperators()
            => new List<WorkflowEntityFieldValueOperator>()
            {
                String_Is, String_Contains, String_DoesNotContain,
                String_StartstWith, String_EndsWith,
                Numeric_Equal, Numeric_LessThan, Numeric_GreaterThan,
                Numeric_DoesNotEqual, Numeric_GreaterThanOrEqualTo,
                DateTime_EalierThan, DateTime_LaterThan,
                General_HasChanged, General_IsEmpty, General_IsNotEmpty,
            };

        /// <summary>
        /// The numeric list includes General_HasChanged but not the empty checks, unlike the string
        /// list, which has all three General operators.
        /// </summary>
        public static List<WorkflowEntityFieldValueOperator> GetAllNumericOperators()
            => new List<WorkflowEntityFieldValueOperator>()
            {
                Numeric_Equal, Numeric_LessThan, Numeric_GreaterThan,
                Numeric_DoesNotEqual, Numeric_GreaterThanOrEqualTo,
                General_HasChanged
            };

        public static List<WorkflowEntityFieldValueOperator> GetAllStringOperators()
            => new List<WorkflowEntityFieldValueOperator>()
            {
                String_Is, String_Contains, String_DoesNotContain,
                String_StartstWith, String_EndsWith,
                General_HasChanged, General_IsEmpty, General_IsNotEmpty
            };

        /// <summary>
        /// GetAllDateOperators and GetAllDateTimeOperators return the same three operators.
        /// </summary>
        public static List<WorkflowEntityFieldValueOperator> GetAllDateOperators()
            => new()
            {
                DateTime_EalierThan, DateTime_LaterThan, General_HasChanged
            };

        public static List<WorkflowEntityFieldValueOperator> GetAllDateTimeOperators()
            => new List<WorkflowEntityFieldValueOperator>()
            {
                DateTime_EalierThan, DateTime_LaterThan, General_HasChanged
            };
    }
}
