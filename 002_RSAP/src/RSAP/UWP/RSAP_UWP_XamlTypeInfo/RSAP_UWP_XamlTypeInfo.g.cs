#pragma warning disable 1591

namespace RSAP.UWP.RSAP_UWP_XamlTypeInfo
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 0.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    internal partial class XamlTypeInfoProvider
    {
        private global::System.Collections.Generic.Dictionary<string,Windows.UI.Xaml.Markup.IXamlType> _xamlTypeCacheByName = new global::System.Collections.Generic.Dictionary<string,Windows.UI.Xaml.Markup.IXamlType>();
        private global::System.Collections.Generic.Dictionary<global::System.Type, Windows.UI.Xaml.Markup.IXamlType> _xamlTypeCacheByType = new global::System.Collections.Generic.Dictionary<global::System.Type, Windows.UI.Xaml.Markup.IXamlType>(); 

        private global::System.Collections.Generic.Dictionary<string,Windows.UI.Xaml.Markup.IXamlMember> _xamlMembers = new global::System.Collections.Generic.Dictionary<string,Windows.UI.Xaml.Markup.IXamlMember>();
                
        private string[] _typeNameTable = null;
        private global::System.Type[] _typeTable = null;
    }
}

#pragma warning restore 1591
