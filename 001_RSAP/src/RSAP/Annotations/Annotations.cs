/*
 * Plain and flag enums for implicit use, usage targets, assertion conditions and collection
 * access. In the flag enums, the combined members are bitwise unions of the single-bit ones.
 * NotifyPropertyChangedInvocator marks the method that raises PropertyChanged.
 */
using System;

namespace RSAP.Annotations
{
    [Flags]
    public enum ImplicitUseKindFlags : int
    {
        /// <summary>
        /// Default is 7, which is Access, Assign and InstantiatedWithFixedConstructorSignature
        /// (1|2|4) together.
        /// </summary>
        Default = 7,
        Access = 1,
        Assign = 2,
        InstantiatedWithFixedConstructorSignature = 4,
        InstantiatedNoFixedConstructorSignature = 8
    }

    [Flags]
    public enum ImplicitUseTargetFlags : int
    {
        Default = 1,
        Itself = 1,
        Members = 2,
        WithInheritors = 4,
        /// <summary>
        /// WithMembers is 3, which is Itself plus Members.
        /// </summary>
        WithMembers = 3
    }

    public enum AssertionConditionType : int
    {

        IS_TRUE = 0,

        IS_FALSE = 1,

        IS_NULL = 2,

        IS_NOT_NULL = 3
    }

    [Flags]
    public enum CollectionAccessType : int
    {
        None = 0,
        Read = 1,
        ModifyExistingContent = 2,
        UpdatedContent = 6
    }

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class NotifyPropertyChangedInvocatorAttribute : Attribute
    {
    }
}
