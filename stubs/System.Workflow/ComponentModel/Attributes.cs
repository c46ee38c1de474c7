// Stand-in for the design-time and validation types of System.Workflow.ComponentModel(.Design/.Compiler/.Serialization)
// (Windows Workflow Foundation 3) that the code names in attributes and in its state validator. They carry no
// behaviour here: the stand-in runtime does not validate definitions (the code creates its runtimes with ValidateOnCreate = false).
using System.Collections.Generic;
using System.Drawing.Design;

namespace System.Workflow.ComponentModel.Design
{
    public class ActivityToolboxItem : ToolboxItem { }
    public class ActivityDesigner { }
}

namespace System.Workflow.ComponentModel.Serialization
{
    public class ActivityMarkupSerializer : WorkflowMarkupSerializer { }
    public class ActivityCodeDomSerializer { }
    public class ActivityTypeCodeDomSerializer { }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class RuntimeNamePropertyAttribute : Attribute
    {
        public RuntimeNamePropertyAttribute(string name) { Name = name; }
        public string Name { get; private set; }
    }
}

namespace System.Workflow.ComponentModel.Compiler
{
    public class ValidationManager { }

    public class ValidationError
    {
        public ValidationError(string errorText, int errorNumber, bool isWarning, string propertyName)
        {
            ErrorText = errorText; ErrorNumber = errorNumber; IsWarning = isWarning; PropertyName = propertyName;
        }
        public string ErrorText { get; private set; }
        public int ErrorNumber { get; private set; }
        public bool IsWarning { get; private set; }
        public string PropertyName { get; private set; }
    }

    public class ValidationErrorCollection : List<ValidationError> { }

    public class Validator
    {
        public virtual ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
        {
            return new ValidationErrorCollection();
        }
    }

    public class ActivityValidator : Validator { }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityValidatorAttribute : Attribute
    {
        public ActivityValidatorAttribute(Type validatorType) { ValidatorTypeName = validatorType.AssemblyQualifiedName; }
        public string ValidatorTypeName { get; private set; }
    }
}
