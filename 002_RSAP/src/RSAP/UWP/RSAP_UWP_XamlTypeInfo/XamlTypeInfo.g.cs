#pragma warning disable 1591

namespace RSAP.UWP.RSAP_UWP_XamlTypeInfo
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 0.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal partial class XamlTypeInfoProvider
    {
        private string[] _typeNameTable;
        private global::System.Type[] _typeTable;

        private int LookupTypeIndexByName(string typeName)
        {
            if (_typeNameTable == null)
            {
               InitTypeTables();
            }
            for (int i=0; i<_typeNameTable.Length; i++)
            {
                if(string.CompareOrdinal(_typeNameTable[i], typeName) == 0)
                {
                    return i;
                }
            }
            return -1;
        }

        private int LookupTypeIndexByType(global::System.Type type)
        {
            if (_typeTable == null)
            {
               InitTypeTables();
            }
            for (int i=0; i<_typeTable.Length; i++)
            {
                if(type == _typeTable[i])
                {
                    return i;
                }
            }
            return -1;
        }

        private object Activate_0_XamlControlsResources() { return new global::Microsoft.UI.Xaml.Controls.XamlControlsResources(); }
        private object Activate_3_WindowsPage() { return new global::Xamarin.Forms.Platform.UWP.WindowsPage(); }
        private object Activate_7_MainPage() { return new global::RSAP.UWP.MainPage(); }
        private object Activate_8_TreeViewNode() { return new global::Microsoft.UI.Xaml.Controls.TreeViewNode(); }
        private object Activate_13_ItemViewConverter() { return new global::Syncfusion.SfAutoComplete.XForms.UWP.ItemViewConverter(); }
        private object Activate_14_ItemViewConverter() { return new global::Syncfusion.XForms.UWP.ComboBox.ItemViewConverter(); }
        private object Activate_15_SetterValueBindingHelper() { return new global::Syncfusion.UI.Xaml.Utils.SetterValueBindingHelper(); }
        private object Activate_18_Collection() { return new global::System.Collections.ObjectModel.Collection<global::Syncfusion.UI.Xaml.Utils.SetterValueBindingHelper>(); }
        private object Activate_20_ChartAnnotationLabelDefinition() { return new global::Telerik.UI.Xaml.Controls.Chart.ChartAnnotationLabelDefinition(); }
        private object Activate_29_ChartPalette() { return new global::Telerik.UI.Xaml.Controls.Chart.ChartPalette(); }
        private object Activate_30_PaletteEntryCollection() { return new global::Telerik.UI.Xaml.Controls.Chart.PaletteEntryCollection(); }
        private object Activate_31_List() { return new global::System.Collections.Generic.List<global::Windows.UI.Xaml.Media.Brush>(); }
        private object Activate_33_AngledHexLayoutDefinition() { return new global::Telerik.UI.Xaml.Controls.Data.HexView.AngledHexLayoutDefinition(); }
        private object Activate_36_FlatLooseHexLayoutDefinition() { return new global::Telerik.UI.Xaml.Controls.Data.HexView.FlatLooseHexLayoutDefinition(); }
        private object Activate_37_FlatTightHexLayoutDefinition() { return new global::Telerik.UI.Xaml.Controls.Data.HexView.FlatTightHexLayoutDefinition(); }
        private object Activate_38_HighlightStyle() { return new global::Telerik.UI.Xaml.Controls.Input.HighlightStyle(); }
        private object Activate_42_CalendarCellStyle() { return new global::Telerik.UI.Xaml.Controls.Input.CalendarCellStyle(); }
        private object Activate_43_CalendarTimeRulerItemStyleSelector() { return new global::Telerik.UI.Xaml.Controls.Input.Calendar.CalendarTimeRulerItemStyleSelector(); }
        private object Activate_45_SpecialSlotStyleSelector() { return new global::Telerik.UI.Xaml.Controls.Input.Calendar.SpecialSlotStyleSelector(); }
        private object Activate_46_RadRadialMenu() { return new global::Telerik.UI.Xaml.Controls.Primitives.RadRadialMenu(); }
        private object Activate_49_ObservableCollection() { return new global::System.Collections.ObjectModel.ObservableCollection<global::Telerik.UI.Xaml.Controls.Primitives.RadialMenuItem>(); }
        private object Activate_50_Collection() { return new global::System.Collections.ObjectModel.Collection<global::Telerik.UI.Xaml.Controls.Primitives.RadialMenuItem>(); }
        private object Activate_51_RadialMenuItem() { return new global::Telerik.UI.Xaml.Controls.Primitives.RadialMenuItem(); }
        private object Activate_60_ObservableCollection() { return new global::System.Collections.ObjectModel.ObservableCollection<global::Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<global::Telerik.UI.Xaml.Controls.Primitives.RadRadialMenu>>(); }
        private object Activate_61_Collection() { return new global::System.Collections.ObjectModel.Collection<global::Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<global::Telerik.UI.Xaml.Controls.Primitives.RadRadialMenu>>(); }
        private object Activate_63_RadialMenuTriggerBehavior() { return new global::Telerik.UI.Xaml.Controls.Primitives.RadialMenuTriggerBehavior(); }
        private object Activate_66_BusyIndicatorAnimationAdapter() { return new global::Telerik.UI.Xaml.Controls.Primitives.BusyIndicator.BusyIndicatorAnimationAdapter(); }
        private object Activate_68_ExtendedGroupHeader() { return new global::Telerik.XamarinForms.DataControlsRenderer.UWP.ExtendedGroupHeader(); }
        private object Activate_69_ListViewGroupHeader() { return new global::Telerik.UI.Xaml.Controls.Data.ListView.Primitives.ListViewGroupHeader(); }
        private object Activate_70_RadContentControl() { return new global::Telerik.UI.Xaml.Controls.RadContentControl(); }
        private object Activate_73_RadListView() { return new global::Telerik.UI.Xaml.Controls.Data.RadListView(); }
        private object Activate_74_RadListView() { return new global::Telerik.XamarinForms.DataControls.RadListView(); }
        private object Activate_95_ObservableCollection() { return new global::System.Collections.ObjectModel.ObservableCollection<global::Telerik.Data.Core.SortDescriptorBase>(); }
        private object Activate_96_Collection() { return new global::System.Collections.ObjectModel.Collection<global::Telerik.Data.Core.SortDescriptorBase>(); }
        private object Activate_104_ObservableCollection() { return new global::System.Collections.ObjectModel.ObservableCollection<global::Telerik.Data.Core.GroupDescriptorBase>(); }
        private object Activate_105_Collection() { return new global::System.Collections.ObjectModel.Collection<global::Telerik.Data.Core.GroupDescriptorBase>(); }
        private object Activate_109_ObservableCollection() { return new global::System.Collections.ObjectModel.ObservableCollection<global::Telerik.Data.Core.FilterDescriptorBase>(); }
        private object Activate_110_Collection() { return new global::System.Collections.ObjectModel.Collection<global::Telerik.Data.Core.FilterDescriptorBase>(); }
        private object Activate_114_ObservableCollection() { return new global::System.Collections.ObjectModel.ObservableCollection<global::Telerik.Data.Core.AggregateDescriptorBase>(); }
        private object Activate_115_Collection() { return new global::System.Collections.ObjectModel.Collection<global::Telerik.Data.Core.AggregateDescriptorBase>(); }
        private object Activate_119_ObservableCollection() { return new global::System.Collections.ObjectModel.ObservableCollection<global::Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<global::Telerik.UI.Xaml.Controls.Data.RadListView>>(); }
        private object Activate_120_Collection() { return new global::System.Collections.ObjectModel.Collection<global::Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<global::Telerik.UI.Xaml.Controls.Data.RadListView>>(); }
        private object Activate_128_ObservableCollection() { return new global::System.Collections.ObjectModel.ObservableCollection<object>(); }
        private object Activate_129_Collection() { return new global::System.Collections.ObjectModel.Collection<object>(); }
        private object Activate_133_RadAutoCompleteBox() { return new global::Telerik.UI.Xaml.Controls.Input.RadAutoCompleteBox(); }
        private object Activate_135_RadAutoComplete() { return new global::Telerik.XamarinForms.Input.RadAutoComplete(); }
        private object Activate_145_SuggestionItem() { return new global::Telerik.UI.Xaml.Controls.Input.AutoCompleteBox.SuggestionItem(); }
        private object Activate_148_ShellRenderer() { return new global::Xamarin.Forms.Platform.UWP.ShellRenderer(); }
        private object Activate_149_NavigationView() { return new global::Microsoft.UI.Xaml.Controls.NavigationView(); }
        private object Activate_159_NavigationViewTemplateSettings() { return new global::Microsoft.UI.Xaml.Controls.NavigationViewTemplateSettings(); }
        private object Activate_160_ShellSectionRenderer() { return new global::Xamarin.Forms.Platform.UWP.ShellSectionRenderer(); }

        private void MapAdd_0_XamlControlsResources(object instance, object key, object item)
        {
            global::System.Collections.Generic.IDictionary<object, object> inst = (global::System.Collections.Generic.IDictionary<object, object>)instance;
            object keyObject = (object)key;
            object itemObject = (object)item;
            inst.Add(keyObject, itemObject);
        }
        private void VectorAdd_11_IList(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Microsoft.UI.Xaml.Controls.TreeViewNode> inst = (global::System.Collections.Generic.ICollection<global::Microsoft.UI.Xaml.Controls.TreeViewNode>)instance;
            global::Microsoft.UI.Xaml.Controls.TreeViewNode itemObject = (global::Microsoft.UI.Xaml.Controls.TreeViewNode)item;
            inst.Add(itemObject);
        }
        private void VectorAdd_18_Collection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Syncfusion.UI.Xaml.Utils.SetterValueBindingHelper> inst = (global::System.Collections.Generic.ICollection<global::Syncfusion.UI.Xaml.Utils.SetterValueBindingHelper>)instance;
            global::Syncfusion.UI.Xaml.Utils.SetterValueBindingHelper itemObject = (global::Syncfusion.UI.Xaml.Utils.SetterValueBindingHelper)item;
            inst.Add(itemObject);
        }
        private void VectorAdd_31_List(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Windows.UI.Xaml.Media.Brush> inst = (global::System.Collections.Generic.ICollection<global::Windows.UI.Xaml.Media.Brush>)instance;
            global::Windows.UI.Xaml.Media.Brush itemObject = (global::Windows.UI.Xaml.Media.Brush)item;
            inst.Add(itemObject);
        }
        private void VectorAdd_49_ObservableCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Telerik.UI.Xaml.Controls.Primitives.RadialMenuItem> inst = (global::System.Collections.Generic.ICollection<global::Telerik.UI.Xaml.Controls.Primitives.RadialMenuItem>)instance;
            global::Telerik.UI.Xaml.Controls.Primitives.RadialMenuItem itemObject = (global::Telerik.UI.Xaml.Controls.Primitives.RadialMenuItem)item;
            inst.Add(itemObject);
        }
        private void VectorAdd_50_Collection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Telerik.UI.Xaml.Controls.Primitives.RadialMenuItem> inst = (global::System.Collections.Generic.ICollection<global::Telerik.UI.Xaml.Controls.Primitives.RadialMenuItem>)instance;
            global::Telerik.UI.Xaml.Controls.Primitives.RadialMenuItem itemObject = (global::Telerik.UI.Xaml.Controls.Primitives.RadialMenuItem)item;
            inst.Add(itemObject);
        }
        private void VectorAdd_58_CommandCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<global::Telerik.UI.Xaml.Controls.Primitives.RadRadialMenu>> inst = (global::System.Collections.Generic.ICollection<global::Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<global::Telerik.UI.Xaml.Controls.Primitives.RadRadialMenu>>)instance;
            global::Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<global::Telerik.UI.Xaml.Controls.Primitives.RadRadialMenu> itemObject = (global::Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<global::Telerik.UI.Xaml.Controls.Primitives.RadRadialMenu>)item;
            inst.Add(itemObject);
        }
        private void VectorAdd_59_AttachableObjectCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<global::Telerik.UI.Xaml.Controls.Primitives.RadRadialMenu>> inst = (global::System.Collections.Generic.ICollection<global::Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<global::Telerik.UI.Xaml.Controls.Primitives.RadRadialMenu>>)instance;
            global::Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<global::Telerik.UI.Xaml.Controls.Primitives.RadRadialMenu> itemObject = (global::Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<global::Telerik.UI.Xaml.Controls.Primitives.RadRadialMenu>)item;
            inst.Add(itemObject);
        }
        private void VectorAdd_60_ObservableCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<global::Telerik.UI.Xaml.Controls.Primitives.RadRadialMenu>> inst = (global::System.Collections.Generic.ICollection<global::Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<global::Telerik.UI.Xaml.Controls.Primitives.RadRadialMenu>>)instance;
            global::Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<global::Telerik.UI.Xaml.Controls.Primitives.RadRadialMenu> itemObject = (global::Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<global::Telerik.UI.Xaml.Controls.Primitives.RadRadialMenu>)item;
            inst.Add(itemObject);
        }
        private void VectorAdd_61_Collection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<global::Telerik.UI.Xaml.Controls.Primitives.RadRadialMenu>> inst = (global::System.Collections.Generic.ICollection<global::Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<global::Telerik.UI.Xaml.Controls.Primitives.RadRadialMenu>>)instance;
            global::Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<global::Telerik.UI.Xaml.Controls.Primitives.RadRadialMenu> itemObject = (global::Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<global::Telerik.UI.Xaml.Controls.Primitives.RadRadialMenu>)item;
            inst.Add(itemObject);
        }
        private void VectorAdd_93_SortDescriptorCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Telerik.Data.Core.SortDescriptorBase> inst = (global::System.Collections.Generic.ICollection<global::Telerik.Data.Core.SortDescriptorBase>)instance;
            global::Telerik.Data.Core.SortDescriptorBase itemObject = (global::Telerik.Data.Core.SortDescriptorBase)item;
            inst.Add(itemObject);
        }
        private void VectorAdd_94_DataDescriptorCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Telerik.Data.Core.SortDescriptorBase> inst = (global::System.Collections.Generic.ICollection<global::Telerik.Data.Core.SortDescriptorBase>)instance;
            global::Telerik.Data.Core.SortDescriptorBase itemObject = (global::Telerik.Data.Core.SortDescriptorBase)item;
            inst.Add(itemObject);
        }
        private void VectorAdd_95_ObservableCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Telerik.Data.Core.SortDescriptorBase> inst = (global::System.Collections.Generic.ICollection<global::Telerik.Data.Core.SortDescriptorBase>)instance;
            global::Telerik.Data.Core.SortDescriptorBase itemObject = (global::Telerik.Data.Core.SortDescriptorBase)item;
            inst.Add(itemObject);
        }
        private void VectorAdd_96_Collection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Telerik.Data.Core.SortDescriptorBase> inst = (global::System.Collections.Generic.ICollection<global::Telerik.Data.Core.SortDescriptorBase>)instance;
            global::Telerik.Data.Core.SortDescriptorBase itemObject = (global::Telerik.Data.Core.SortDescriptorBase)item;
            inst.Add(itemObject);
        }
        private void VectorAdd_102_GroupDescriptorCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Telerik.Data.Core.GroupDescriptorBase> inst = (global::System.Collections.Generic.ICollection<global::Telerik.Data.Core.GroupDescriptorBase>)instance;
            global::Telerik.Data.Core.GroupDescriptorBase itemObject = (global::Telerik.Data.Core.GroupDescriptorBase)item;
            inst.Add(itemObject);
        }
        private void VectorAdd_103_DataDescriptorCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Telerik.Data.Core.GroupDescriptorBase> inst = (global::System.Collections.Generic.ICollection<global::Telerik.Data.Core.GroupDescriptorBase>)instance;
            global::Telerik.Data.Core.GroupDescriptorBase itemObject = (global::Telerik.Data.Core.GroupDescriptorBase)item;
            inst.Add(itemObject);
        }
        private void VectorAdd_104_ObservableCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Telerik.Data.Core.GroupDescriptorBase> inst = (global::System.Collections.Generic.ICollection<global::Telerik.Data.Core.GroupDescriptorBase>)instance;
            global::Telerik.Data.Core.GroupDescriptorBase itemObject = (global::Telerik.Data.Core.GroupDescriptorBase)item;
            inst.Add(itemObject);
        }
        private void VectorAdd_105_Collection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Telerik.Data.Core.GroupDescriptorBase> inst = (global::System.Collections.Generic.ICollection<global::Telerik.Data.Core.GroupDescriptorBase>)instance;
            global::Telerik.Data.Core.GroupDescriptorBase itemObject = (global::Telerik.Data.Core.GroupDescriptorBase)item;
            inst.Add(itemObject);
        }
        private void VectorAdd_107_FilterDescriptorCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Telerik.Data.Core.FilterDescriptorBase> inst = (global::System.Collections.Generic.ICollection<global::Telerik.Data.Core.FilterDescriptorBase>)instance;
            global::Telerik.Data.Core.FilterDescriptorBase itemObject = (global::Telerik.Data.Core.FilterDescriptorBase)item;
            inst.Add(itemObject);
        }
        private void VectorAdd_108_DataDescriptorCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Telerik.Data.Core.FilterDescriptorBase> inst = (global::System.Collections.Generic.ICollection<global::Telerik.Data.Core.FilterDescriptorBase>)instance;
            global::Telerik.Data.Core.FilterDescriptorBase itemObject = (global::Telerik.Data.Core.FilterDescriptorBase)item;
            inst.Add(itemObject);
        }
        private void VectorAdd_109_ObservableCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Telerik.Data.Core.FilterDescriptorBase> inst = (global::System.Collections.Generic.ICollection<global::Telerik.Data.Core.FilterDescriptorBase>)instance;
            global::Telerik.Data.Core.FilterDescriptorBase itemObject = (global::Telerik.Data.Core.FilterDescriptorBase)item;
            inst.Add(itemObject);
        }
        private void VectorAdd_110_Collection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Telerik.Data.Core.FilterDescriptorBase> inst = (global::System.Collections.Generic.ICollection<global::Telerik.Data.Core.FilterDescriptorBase>)instance;
            global::Telerik.Data.Core.FilterDescriptorBase itemObject = (global::Telerik.Data.Core.FilterDescriptorBase)item;
            inst.Add(itemObject);
        }
        private void VectorAdd_112_AggregateDescriptorCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Telerik.Data.Core.AggregateDescriptorBase> inst = (global::System.Collections.Generic.ICollection<global::Telerik.Data.Core.AggregateDescriptorBase>)instance;
            global::Telerik.Data.Core.AggregateDescriptorBase itemObject = (global::Telerik.Data.Core.AggregateDescriptorBase)item;
            inst.Add(itemObject);
        }
        private void VectorAdd_113_DataDescriptorCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Telerik.Data.Core.AggregateDescriptorBase> inst = (global::System.Collections.Generic.ICollection<global::Telerik.Data.Core.AggregateDescriptorBase>)instance;
            global::Telerik.Data.Core.AggregateDescriptorBase itemObject = (global::Telerik.Data.Core.AggregateDescriptorBase)item;
            inst.Add(itemObject);
        }
        private void VectorAdd_114_ObservableCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Telerik.Data.Core.AggregateDescriptorBase> inst = (global::System.Collections.Generic.ICollection<global::Telerik.Data.Core.AggregateDescriptorBase>)instance;
            global::Telerik.Data.Core.AggregateDescriptorBase itemObject = (global::Telerik.Data.Core.AggregateDescriptorBase)item;
            inst.Add(itemObject);
        }
        private void VectorAdd_115_Collection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Telerik.Data.Core.AggregateDescriptorBase> inst = (global::System.Collections.Generic.ICollection<global::Telerik.Data.Core.AggregateDescriptorBase>)instance;
            global::Telerik.Data.Core.AggregateDescriptorBase itemObject = (global::Telerik.Data.Core.AggregateDescriptorBase)item;
            inst.Add(itemObject);
        }
        private void VectorAdd_117_CommandCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<global::Telerik.UI.Xaml.Controls.Data.RadListView>> inst = (global::System.Collections.Generic.ICollection<global::Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<global::Telerik.UI.Xaml.Controls.Data.RadListView>>)instance;
            global::Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<global::Telerik.UI.Xaml.Controls.Data.RadListView> itemObject = (global::Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<global::Telerik.UI.Xaml.Controls.Data.RadListView>)item;
            inst.Add(itemObject);
        }
        private void VectorAdd_118_AttachableObjectCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<global::Telerik.UI.Xaml.Controls.Data.RadListView>> inst = (global::System.Collections.Generic.ICollection<global::Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<global::Telerik.UI.Xaml.Controls.Data.RadListView>>)instance;
            global::Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<global::Telerik.UI.Xaml.Controls.Data.RadListView> itemObject = (global::Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<global::Telerik.UI.Xaml.Controls.Data.RadListView>)item;
            inst.Add(itemObject);
        }
        private void VectorAdd_119_ObservableCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<global::Telerik.UI.Xaml.Controls.Data.RadListView>> inst = (global::System.Collections.Generic.ICollection<global::Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<global::Telerik.UI.Xaml.Controls.Data.RadListView>>)instance;
            global::Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<global::Telerik.UI.Xaml.Controls.Data.RadListView> itemObject = (global::Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<global::Telerik.UI.Xaml.Controls.Data.RadListView>)item;
            inst.Add(itemObject);
        }
        private void VectorAdd_120_Collection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<global::Telerik.UI.Xaml.Controls.Data.RadListView>> inst = (global::System.Collections.Generic.ICollection<global::Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<global::Telerik.UI.Xaml.Controls.Data.RadListView>>)instance;
            global::Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<global::Telerik.UI.Xaml.Controls.Data.RadListView> itemObject = (global::Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<global::Telerik.UI.Xaml.Controls.Data.RadListView>)item;
            inst.Add(itemObject);
        }
        private void VectorAdd_128_ObservableCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<object> inst = (global::System.Collections.Generic.ICollection<object>)instance;
            object itemObject = (object)item;
            inst.Add(itemObject);
        }
        private void VectorAdd_129_Collection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<object> inst = (global::System.Collections.Generic.ICollection<object>)instance;
            object itemObject = (object)item;
            inst.Add(itemObject);
        }
        private void VectorAdd_158_IList(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<object> inst = (global::System.Collections.Generic.ICollection<object>)instance;
            object itemObject = (object)item;
            inst.Add(itemObject);
        }
    }
}

#pragma warning restore 1591
