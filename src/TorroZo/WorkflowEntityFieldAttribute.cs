/*
 * Property attribute describing a field that workflows can use: its value type, mandatory flag,
 * alias, name and, for SystemEntityId values, the referenced entity type.
 * SimpleWorkflowEntityField is a plain copy made by ToSimpleWorkflowEntityField. Its static
 * lookups find a class by full name among WorkflowDefinition.GetWorkflowEntityClasses, read its
 * field attributes through GetTypeColumnAttributes and return them simplified. One lookup returns
 * all fields; the other returns only those matching ForeignKey db columns. Both return an empty
 * array when nothing matches.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;
using TorroZo.Common.Workflows;

namespace TorroZo
{
    [AttributeUsage(AttributeTargets.Property)]
    public class WorkflowEntityFieldAttribute : Attribute
    {
        public string CallerMemberName { get; set; } = default;
        public WorkflowEntityFieldValueType ValueType { get; set; } = default;

        public List<WorkflowEntityFieldValueOperator> ValueOperators { get; set; }

        public Type SystemEntityType { get; set; } = default;
        public bool IsMandatory { get; set; } = default;
        public string EntityFieldAlias { get; set; } = default;
        public string EntityFieldName { get; }

        /// <summary>
        /// Both fieldName and callerMemberName take the decorated property's name unless fieldName
        /// is passed explicitly; an empty fieldName throws.
        /// </summary>
        public WorkflowEntityFieldAttribute(
            WorkflowEntityFieldValueType type = WorkflowEntityFieldValueType.String,
            bool isMandatory = false,
            string alias = null,
            [CallerMemberName] string fieldName = default,
            Type entityType = default,
            [CallerMemberName] string callerMemberName = default)
        {
            if (fieldName.IsNullOrEmpty())
                throw new ArgumentNullException(nameof(fieldName));

            ValueType = type;
            EntityFieldName = fieldName;
            SystemEntityType = entityType;
            EntityFieldAlias = alias;
            IsMandatory = isMandatory;
            CallerMemberName = callerMemberName;

            // ValueOperators has not been assigned yet at this point, so it always becomes the
            // string operator list, whatever ValueType is.
            if (!(ValueOperators?.Count > 0))
            {
                ValueOperators = WorkflowEntityFieldValueOperators.GetAllStringOperators();
            }

            // This is checked after the assignments: a SystemEntityId field needs entityType,
            // otherwise construction throws.
            if (ValueType == WorkflowEntityFieldValueType.SystemEntityId &&
                SystemEntityType == default(Type))
                throw new ArgumentNullException(nameof(SystemEntityType));
        }

        /// <summary>
        /// Only five settings are copied; SystemEntityType and ValueOperators are not carried over.
        /// </summary>
        public SimpleWorkflowEntityField ToSimpleWorkflowEntityField()
        {
            return new SimpleWorkflowEntityField()
            {
                Alias = this.EntityFieldAlias,
                Name = this.EntityFieldName,
                IsMandatory = this.IsMandatory,
                ValueType = this.ValueType,
                CallerMemberName = this.CallerMemberName
            };
        }
    }

    public class SimpleWorkflowEntityField
    {
        public string Name { get; set; }
        public string CallerMemberName { get; set; }
        public string Alias { get; set; }
        public WorkflowEntityFieldValueType ValueType { get; set; }
        public bool IsMandatory { get; set; }

        public static SimpleWorkflowEntityField[] GetSimplifiedWorkflowEntityFields(string systemFullClassName)
        {
            // Full names are matched case-sensitively. A null class list or no match leaves
            // systemType null and yields an empty array.
            var systemType = WorkflowDefinition.GetWorkflowEntityClasses()?
                .FirstOrDefault(item => item.FullName.Equals(systemFullClassName));

            if (systemType != default(Type))
            {
                var dict = WorkflowDefinition.GetTypeColumnAttributes(systemType);

                if (dict?.Count > 0)
                {
                    return dict.Select(f => f.Value.ToSimpleWorkflowEntityField()).ToArray();
                }
            }

            return [];
        }

        public static SimpleWorkflowEntityField[] GetEntityAssociationWorkflowEntityFields(string systemFullClassName)
        {
            var systemType = WorkflowDefinition.GetWorkflowEntityClasses()?
                .FirstOrDefault(item => item.FullName.Equals(systemFullClassName));

            if (systemType != default(Type))
            {
                var dict = WorkflowDefinition.GetTypeColumnAttributes(systemType);
                // Only column attributes of type ForeignKey are kept.
                var dbColumnAttributes = BaseEntity.GetDbColumnAttributes(systemType)?.Where(v =>
                        v.Value?.ColumnType == RestmeDbColumnType.ForeignKey)
                    .ToArray();
                if (dbColumnAttributes is { } && dbColumnAttributes.Count() > 0)
                {
                    // A workflow field is kept when some foreign-key column has the same key. For
                    // example, AccountId, tagged both ForeignKey and as a workflow field, is
                    // returned, while a NormalColumn field is not.
                    var foreignKeyFields = dict?.Where(f =>
                        dbColumnAttributes.Count(k => k.Key.Equals(f.Key, StringComparison.InvariantCulture)) > 0);

                    if (foreignKeyFields is { } && foreignKeyFields.Count() > 0)
                    {
                        return foreignKeyFields.Select(f => f.Value.ToSimpleWorkflowEntityField()).ToArray();
                    }
                }
            }

            return [];
        }
    }
}
