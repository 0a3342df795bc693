namespace RSAP.UWP.RSAP_UWP_XamlTypeInfo
{
    using global::System;
    using global::System.Collections.Generic;
    using global::Windows.UI.Xaml;
    using global::Windows.UI.Xaml.Automation;
    using global::Windows.UI.Xaml.Automation.Peers;
    using global::Windows.UI.Xaml.Controls;
    using global::Windows.UI.Xaml.Controls.Primitives;
    using global::Windows.UI.Xaml.Data;
    using global::Windows.UI.Xaml.Input;
    using global::Windows.UI.Xaml.Markup;
    using global::Windows.UI.Xaml.Media;
    using global::Windows.UI.Xaml.Media.Animation;
    using global::Windows.UI.Xaml.Media.Imaging;
    using global::Windows.UI.Xaml.Navigation;
    using global::Windows.UI.Xaml.Resources;
    using global::Windows.UI.Xaml.Shapes;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 0.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    internal partial class XamlTypeInfoProvider
    {
        private List<global::Windows.UI.Xaml.Markup.IXamlMetadataProvider> _otherProviders;

        /// <summary>
        /// Returns a description of the specified type.
        /// </summary>
        /// <param name="type">
        /// A Type representing the XAML language type that you want a descriptor
        /// for.  You can obtain the Type using a typeof operator in C# or a
        /// GetType call.
        /// </param>
        /// <returns>
        /// An object implementing the IXamlType interface that represents the specified type.
        /// Implementations must return a non-null value, but if the specified type isn't
        /// recognized by this GetXamlType overload, then implementations can have their
        /// implementation delegate to other providers, or return an object
        /// created using XamlUserType(this?as IXamlMetadataProvider, type, GetXamlTypeByType(typeof(SomeBaseClass)).
        /// </returns>
        public global::Windows.UI.Xaml.Markup.IXamlType GetXamlTypeByType(global::System.Type type)
        {
            global::Windows.UI.Xaml.Markup.IXamlType xt;
            lock (_xamlTypeCacheByType)
            {
                if (_xamlTypeCacheByType.TryGetValue(type, out xt))
                {
                    return xt;
                }
                int typeIndex = LookupTypeIndexByType(type);
                if (typeIndex != -1)
                {
                    xt = CreateXamlType(typeIndex);
                }

                // If we didn't find the type, or we found a stub that claims
                // to return the requested type, we'll ask the other providers if they know about the type.
                // After checking, we take the best answer 

                XamlUserType xct = xt as XamlUserType;
                if (xt == null || ((xct != null) && xct.IsReturnTypeStub && xct.IsLocalType == false))
                {
                    global::Windows.UI.Xaml.Markup.IXamlType otherXt = CheckOtherMetadataProvidersForType(type);

                    // If the other provider says that they can create the type, use that because
                    // it will be more capable than the type stub.
                    if (otherXt != null)
                    {
                        if (otherXt.IsConstructible || (xt == null))
                        {
                            xt = otherXt;
                        }
                    }
                }

                // Cache the just-created type so that we don't create a new XamlType instance for each
                // time a type is referenced by another type that we create.
                if (xt != null)
                {
                    _xamlTypeCacheByName.Add(xt.FullName, xt);
                    _xamlTypeCacheByType.Add(xt.UnderlyingType, xt);
                }
            }
            return xt;
        }

        /// <summary>
        /// Returns a description of the specified type.
        /// </summary>
        /// <param name="typeName">
        /// A string representing the XAML language type that you want a descriptor
        /// for.  The string is the same format as a XAML type reference: NamespacePrefix:TypeName.
        /// The prefix must be defined within the XAML document by using an xmlns: Attribute.
        /// </param>
        /// <returns>
        /// An object implementing the IXamlType interface that represents the specified type.
        /// Implementations must return a non-null value, but if the specified type isn't
        /// recognized by this GetXamlType overload, then implementations can have their
        /// implementation delegate to other providers, or return an object
        /// created using XamlUserType(this?as IXamlMetadataProvider, type, GetXamlTypeByType(typeof(SomeBaseClass)).
        /// </returns>
        public global::Windows.UI.Xaml.Markup.IXamlType GetXamlTypeByName(string typeName)
        {
            if (string.IsNullOrEmpty(typeName))
            {
                return null;
            }

            global::Windows.UI.Xaml.Markup.IXamlType xt;
            lock (_xamlTypeCacheByType)
            {
                // Get the type from the cache if it's there. If it's not in
                // the cache, create the type, add it to the cache, and return it.
                if (_xamlTypeCacheByName.TryGetValue(typeName, out xt))
                {
                    return xt;
                }
                int typeIndex = LookupTypeIndexByName(typeName);
                if (typeIndex != -1)
                {
                    xt = CreateXamlType(typeIndex);
                }
                // If we didn't find the type, or we found a stub that claims
                // to return the requested type, we'll ask the other providers if they know about the type.
                // After checking, we take the best answer 
                // If the other provider says that they can create the type, use that because
                // it will be more capable than the type stub.
                //
                // Note that we don't merge member lists of XamlUserType instances.  We presume that if the XamlType implemention
                // is backed by a real type (where IsReturnTypeStub is false) then it will have complete knowledge of the members,
                // so the usertype is only used for connecting to other providers or in the case where the stub throws away member
                // knowledge.
                XamlUserType xct = xt as XamlUserType;
                if (xt == null || ((xct != null) && xct.IsReturnTypeStub && xct.IsLocalType == false))
                {
                    global::Windows.UI.Xaml.Markup.IXamlType otherXt = CheckOtherMetadataProvidersForName(typeName);
                    if (otherXt != null)
                    {
                        if (otherXt.IsConstructible || (xt == null))
                        {
                            xt = otherXt;
                        }
                    }
                }

                // Cache the just-created type so that we don't create a new XamlType instance for each
                // time a type is referenced by another type that we create.
                if (xt != null)
                {
                    _xamlTypeCacheByName.Add(xt.FullName, xt);
                    _xamlTypeCacheByType.Add(xt.UnderlyingType, xt);
                }
            }
            return xt;
        }


        /// <summary>
        /// Returns a description of the specified member.
        /// </summary>
        /// <param name="longMemberName">
        /// A string representing the XAML language type and member that you want a descriptor
        /// for.  The string is the same format as a XAML member reference: NamespacePrefix:TypeName.MemberName.
        /// The prefix must be defined within the XAML document by using an xmlns: Attribute.
        /// </param>
        /// <returns>
        /// An object implementing the IXamlMember interface that represents the specified member.
        /// If the specified member isn't recognized, returns nullptr.
        /// </returns>
        public global::Windows.UI.Xaml.Markup.IXamlMember GetMemberByLongName(string longMemberName)
        {
            if (string.IsNullOrEmpty(longMemberName))
            {
                return null;
            }

            global::Windows.UI.Xaml.Markup.IXamlMember xm;
            lock (_xamlMembers)
            {
                // Get the member from the cache if it's there. If it's not in
                // the cache, create the member, add it to the cache, and return it.
                if (_xamlMembers.TryGetValue(longMemberName, out xm))
                {
                    return xm;
                }
                xm = CreateXamlMember(longMemberName);
                if (xm != null)
                {
                    _xamlMembers.Add(longMemberName, xm);
                }
            }
            return xm;
        }
    }
}
