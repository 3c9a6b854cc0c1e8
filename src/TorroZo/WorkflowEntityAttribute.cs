/*
 * Class attribute giving a workflow entity a name and optional description; AllowMultiple lets one
 * class carry several.
 */
using System;

namespace TorroZo
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class WorkflowEntityAttribute : Attribute
    {
        public string Name { get; set; } = default;
        public string Description { get; set; } = default;
        
        public WorkflowEntityAttribute(string name, string description = null)
        {
            Name = name;
            Description = description;
        }
    }
}
