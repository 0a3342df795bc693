#pragma warning disable 1591

namespace RSAP.UWP.RSAP_UWP_XamlTypeInfo
{
    partial class XamlTypeInfoProvider
    {
        private global::Windows.UI.Xaml.Markup.IXamlType CreateXamlType(int typeIndex)
        {
            global::Windows.UI.Xaml.Markup.IXamlType xamlType = null;
            global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType userType;
            string typeName = _typeNameTable[typeIndex];
            global::System.Type type = _typeTable[typeIndex];

            switch (typeIndex)
            {
            case 0:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.ResourceDictionary"));
                userType.Activator = Activate_0_XamlControlsResources;
                userType.DictionaryAdd = MapAdd_0_XamlControlsResources;
                xamlType = userType;
                break;

            case 1:
                xamlType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;

            case 2:
                xamlType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;

            case 3:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Xamarin.Forms.Platform.UWP.WindowsBasePage"));
                userType.Activator = Activate_3_WindowsPage;
                xamlType = userType;
                break;

            case 4:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                xamlType = userType;
                break;

            case 5:
                xamlType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;

            case 6:
                xamlType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;

            case 7:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Xamarin.Forms.Platform.UWP.WindowsPage"));
                userType.Activator = Activate_7_MainPage;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 8:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.DependencyObject"));
                userType.Activator = Activate_8_TreeViewNode;
                userType.AddMemberName("IsExpanded");
                userType.AddMemberName("HasUnrealizedChildren");
                userType.AddMemberName("Content");
                userType.AddMemberName("Children");
                userType.AddMemberName("Depth");
                userType.AddMemberName("HasChildren");
                userType.AddMemberName("Parent");
                userType.SetIsBindable();
                xamlType = userType;
                break;

            case 9:
                xamlType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;

            case 10:
                xamlType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;

            case 11:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, null);
                userType.CollectionAdd = VectorAdd_11_IList;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 12:
                xamlType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;

            case 13:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_13_ItemViewConverter;
                userType.SetIsBindable();
                xamlType = userType;
                break;

            case 14:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_14_ItemViewConverter;
                userType.SetIsBindable();
                xamlType = userType;
                break;

            case 15:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_15_SetterValueBindingHelper;
                userType.AddMemberName("Type");
                userType.AddMemberName("Property");
                userType.AddMemberName("Binding");
                userType.AddMemberName("Values");
                userType.AddMemberName("PropertyBinding");
                userType.SetIsBindable();
                xamlType = userType;
                break;

            case 16:
                xamlType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;

            case 17:
                xamlType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;

            case 18:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.CollectionAdd = VectorAdd_18_Collection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 19:
                xamlType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;

            case 20:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.DependencyObject"));
                userType.Activator = Activate_20_ChartAnnotationLabelDefinition;
                userType.AddMemberName("Format");
                userType.AddMemberName("Template");
                userType.AddMemberName("DefaultVisualStyle");
                userType.AddMemberName("Location");
                userType.AddMemberName("HorizontalAlignment");
                userType.AddMemberName("VerticalAlignment");
                userType.AddMemberName("HorizontalOffset");
                userType.AddMemberName("VerticalOffset");
                userType.SetIsBindable();
                xamlType = userType;
                break;

            case 21:
                xamlType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;

            case 22:
                xamlType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;

            case 23:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("Left", Telerik.UI.Xaml.Controls.Chart.ChartAnnotationLabelLocation.Left);
                userType.AddEnumValue("Top", Telerik.UI.Xaml.Controls.Chart.ChartAnnotationLabelLocation.Top);
                userType.AddEnumValue("Right", Telerik.UI.Xaml.Controls.Chart.ChartAnnotationLabelLocation.Right);
                userType.AddEnumValue("Bottom", Telerik.UI.Xaml.Controls.Chart.ChartAnnotationLabelLocation.Bottom);
                userType.AddEnumValue("Inside", Telerik.UI.Xaml.Controls.Chart.ChartAnnotationLabelLocation.Inside);
                xamlType = userType;
                break;

            case 24:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.ValueType"));
                xamlType = userType;
                break;

            case 25:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                xamlType = userType;
                break;

            case 26:
                xamlType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;

            case 27:
                xamlType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;

            case 28:
                xamlType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;

            case 29:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.DependencyObject"));
                userType.Activator = Activate_29_ChartPalette;
                userType.AddMemberName("Name");
                userType.AddMemberName("FillEntries");
                userType.AddMemberName("SpecialFillEntries");
                userType.AddMemberName("StrokeEntries");
                userType.AddMemberName("SpecialStrokeEntries");
                userType.SetIsBindable();
                xamlType = userType;
                break;

            case 30:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_30_PaletteEntryCollection;
                userType.SetContentPropertyName("Telerik.UI.Xaml.Controls.Chart.PaletteEntryCollection.Brushes");
                userType.AddMemberName("Brushes");
                xamlType = userType;
                break;

            case 31:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.CollectionAdd = VectorAdd_31_List;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 32:
                xamlType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;

            case 33:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Telerik.UI.Xaml.Controls.Data.HexView.HexLayoutDefinitionBase"));
                userType.Activator = Activate_33_AngledHexLayoutDefinition;
                userType.SetIsBindable();
                xamlType = userType;
                break;

            case 34:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.DependencyObject"));
                userType.AddMemberName("Orientation");
                userType.AddMemberName("ItemLength");
                userType.AddMemberName("ItemsSpacing");
                userType.AddMemberName("ViewPortExtension");
                xamlType = userType;
                break;

            case 35:
                xamlType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;

            case 36:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Telerik.UI.Xaml.Controls.Data.HexView.HexLayoutDefinitionBase"));
                userType.Activator = Activate_36_FlatLooseHexLayoutDefinition;
                userType.SetIsBindable();
                xamlType = userType;
                break;

            case 37:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Telerik.UI.Xaml.Controls.Data.HexView.HexLayoutDefinitionBase"));
                userType.Activator = Activate_37_FlatTightHexLayoutDefinition;
                userType.SetIsBindable();
                xamlType = userType;
                break;

            case 38:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.DependencyObject"));
                userType.Activator = Activate_38_HighlightStyle;
                userType.AddMemberName("FontFamily");
                userType.AddMemberName("FontWeight");
                userType.AddMemberName("FontStyle");
                userType.AddMemberName("Foreground");
                userType.AddMemberName("FontSize");
                userType.SetIsBindable();
                xamlType = userType;
                break;

            case 39:
                xamlType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;

            case 40:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("Black", Telerik.UI.Xaml.Controls.Input.FontWeightName.Black);
                userType.AddEnumValue("Bold", Telerik.UI.Xaml.Controls.Input.FontWeightName.Bold);
                userType.AddEnumValue("ExtraBlack", Telerik.UI.Xaml.Controls.Input.FontWeightName.ExtraBlack);
                userType.AddEnumValue("ExtraBold", Telerik.UI.Xaml.Controls.Input.FontWeightName.ExtraBold);
                userType.AddEnumValue("ExtraLight", Telerik.UI.Xaml.Controls.Input.FontWeightName.ExtraLight);
                userType.AddEnumValue("Light", Telerik.UI.Xaml.Controls.Input.FontWeightName.Light);
                userType.AddEnumValue("Medium", Telerik.UI.Xaml.Controls.Input.FontWeightName.Medium);
                userType.AddEnumValue("Normal", Telerik.UI.Xaml.Controls.Input.FontWeightName.Normal);
                userType.AddEnumValue("SemiBold", Telerik.UI.Xaml.Controls.Input.FontWeightName.SemiBold);
                userType.AddEnumValue("SemiLight", Telerik.UI.Xaml.Controls.Input.FontWeightName.SemiLight);
                userType.AddEnumValue("Thin", Telerik.UI.Xaml.Controls.Input.FontWeightName.Thin);
                xamlType = userType;
                break;

            case 41:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("Normal", global::Windows.UI.Text.FontStyle.Normal);
                userType.AddEnumValue("Oblique", global::Windows.UI.Text.FontStyle.Oblique);
                userType.AddEnumValue("Italic", global::Windows.UI.Text.FontStyle.Italic);
                xamlType = userType;
                break;

            case 42:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.DependencyObject"));
                userType.Activator = Activate_42_CalendarCellStyle;
                userType.AddMemberName("ContentStyle");
                userType.AddMemberName("DecorationStyle");
                userType.SetIsBindable();
                xamlType = userType;
                break;

            case 43:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.StyleSelector"));
                userType.Activator = Activate_43_CalendarTimeRulerItemStyleSelector;
                userType.AddMemberName("VerticalLineStyle");
                userType.AddMemberName("HorizontalLineStyle");
                userType.AddMemberName("TimeLabelStyle");
                userType.SetIsBindable();
                xamlType = userType;
                break;

            case 44:
                xamlType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;

            case 45:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.StyleSelector"));
                userType.Activator = Activate_45_SpecialSlotStyleSelector;
                userType.AddMemberName("DefaultStyle");
                userType.AddMemberName("ReadOnlyStyle");
                userType.SetIsBindable();
                xamlType = userType;
                break;

            case 46:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Telerik.UI.Xaml.Controls.RadControl"));
                userType.Activator = Activate_46_RadRadialMenu;
                userType.SetContentPropertyName("Telerik.UI.Xaml.Controls.Primitives.RadRadialMenu.Items");
                userType.AddMemberName("Items");
                userType.AddMemberName("ShowToolTip");
                userType.AddMemberName("IsOpen");
                userType.AddMemberName("StartAngle");
                userType.AddMemberName("InnerNavigationRadiusFactor");
                userType.AddMemberName("InnerRadiusFactor");
                userType.AddMemberName("OuterRadiusFactor");
                userType.AddMemberName("ContentMenuBackgroundStyle");
                userType.AddMemberName("NavigationMenuBackgroundStyle");
                userType.AddMemberName("CommandService");
                userType.AddMemberName("Commands");
                userType.AddMemberName("TargetElement");
                userType.SetIsBindable();
                xamlType = userType;
                break;

            case 47:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                userType.AddMemberName("CurrentVisualState");
                xamlType = userType;
                break;

            case 48:
                xamlType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;

            case 49:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Telerik.UI.Xaml.Controls.Primitives.RadialMenuItem>"));
                userType.CollectionAdd = VectorAdd_49_ObservableCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 50:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_50_Collection;
                userType.CollectionAdd = VectorAdd_50_Collection;
                xamlType = userType;
                break;

            case 51:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Telerik.UI.Xaml.Controls.Primitives.RadDependencyObject"));
                userType.Activator = Activate_51_RadialMenuItem;
                userType.SetContentPropertyName("Telerik.UI.Xaml.Controls.Primitives.RadialMenuItem.ChildItems");
                userType.AddMemberName("ChildItems");
                userType.AddMemberName("ToolTipContent");
                userType.AddMemberName("CommandParameter");
                userType.AddMemberName("IsEnabled");
                userType.AddMemberName("Command");
                userType.AddMemberName("ParentItem");
                userType.AddMemberName("IsSelected");
                userType.AddMemberName("GroupName");
                userType.AddMemberName("Selectable");
                userType.AddMemberName("Deselectable");
                userType.AddMemberName("Header");
                userType.AddMemberName("IconContent");
                userType.AddMemberName("ContentSectorBackground");
                xamlType = userType;
                break;

            case 52:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.DependencyObject"));
                xamlType = userType;
                break;

            case 53:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, null);
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 54:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Telerik.UI.Xaml.Controls.Primitives.CommandServiceBase`1<Telerik.UI.Xaml.Controls.Primitives.RadRadialMenu>"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 55:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Telerik.UI.Xaml.Controls.Primitives.ServiceBase`1<Telerik.UI.Xaml.Controls.Primitives.RadRadialMenu>"));
                xamlType = userType;
                break;

            case 56:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Telerik.UI.Xaml.Controls.Primitives.AttachableObject`1<Telerik.UI.Xaml.Controls.Primitives.RadRadialMenu>"));
                xamlType = userType;
                break;

            case 57:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Telerik.UI.Xaml.Controls.Primitives.RadDependencyObject"));
                userType.AddMemberName("Owner");
                xamlType = userType;
                break;

            case 58:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Telerik.UI.Xaml.Controls.Primitives.AttachableObjectCollection`2<Telerik.UI.Xaml.Controls.Primitives.RadRadialMenu, Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase`1<Telerik.UI.Xaml.Controls.Primitives.RadRadialMenu>>"));
                userType.CollectionAdd = VectorAdd_58_CommandCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 59:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.ObservableCollection`1<Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase`1<Telerik.UI.Xaml.Controls.Primitives.RadRadialMenu>>"));
                userType.CollectionAdd = VectorAdd_59_AttachableObjectCollection;
                xamlType = userType;
                break;

            case 60:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase`1<Telerik.UI.Xaml.Controls.Primitives.RadRadialMenu>>"));
                userType.Activator = Activate_60_ObservableCollection;
                userType.CollectionAdd = VectorAdd_60_ObservableCollection;
                xamlType = userType;
                break;

            case 61:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_61_Collection;
                userType.CollectionAdd = VectorAdd_61_Collection;
                xamlType = userType;
                break;

            case 62:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Telerik.UI.Xaml.Controls.Primitives.AttachableObject`1<Telerik.UI.Xaml.Controls.Primitives.RadRadialMenu>"));
                xamlType = userType;
                break;

            case 63:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Telerik.UI.Xaml.Controls.Primitives.AttachableObject`1<Windows.UI.Xaml.FrameworkElement>"));
                userType.Activator = Activate_63_RadialMenuTriggerBehavior;
                userType.AddMemberName("AttachTriggers");
                userType.SetIsBindable();
                xamlType = userType;
                break;

            case 64:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Telerik.UI.Xaml.Controls.Primitives.RadDependencyObject"));
                userType.AddMemberName("Owner");
                xamlType = userType;
                break;

            case 65:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("None", Telerik.UI.Xaml.Controls.Primitives.RadialMenuAttachTriggers.None);
                userType.AddEnumValue("PointerPressed", Telerik.UI.Xaml.Controls.Primitives.RadialMenuAttachTriggers.PointerPressed);
                userType.AddEnumValue("PointerOver", Telerik.UI.Xaml.Controls.Primitives.RadialMenuAttachTriggers.PointerOver);
                userType.AddEnumValue("Focused", Telerik.UI.Xaml.Controls.Primitives.RadialMenuAttachTriggers.Focused);
                userType.AddEnumValue("PressedOrFocused", Telerik.UI.Xaml.Controls.Primitives.RadialMenuAttachTriggers.PressedOrFocused);
                xamlType = userType;
                break;

            case 66:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.FrameworkElement"));
                userType.Activator = Activate_66_BusyIndicatorAnimationAdapter;
                userType.AddMemberName("Animation");
                userType.SetIsBindable();
                xamlType = userType;
                break;

            case 67:
                xamlType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;

            case 68:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Telerik.UI.Xaml.Controls.Data.ListView.Primitives.ListViewGroupHeader"));
                userType.Activator = Activate_68_ExtendedGroupHeader;
                userType.SetIsBindable();
                xamlType = userType;
                break;

            case 69:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Telerik.UI.Xaml.Controls.RadContentControl"));
                userType.Activator = Activate_69_ListViewGroupHeader;
                userType.AddMemberName("IsExpanded");
                userType.AddMemberName("IsFrozen");
                xamlType = userType;
                break;

            case 70:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.ContentControl"));
                userType.Activator = Activate_70_RadContentControl;
                userType.AddMemberName("CurrentVisualState");
                userType.AddMemberName("IsLoaded");
                userType.AddMemberName("IsTemplateApplied");
                userType.AddMemberName("IsFocused");
                xamlType = userType;
                break;

            case 71:
                xamlType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;

            case 72:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Telerik.UI.Xaml.Controls.Data.RadListView"));
                userType.AddMemberName("EnableNativeFocus");
                userType.AddMemberName("ListView");
                userType.AddMemberName("VerticalScrollBarVisibility");
                userType.SetIsBindable();
                xamlType = userType;
                break;

            case 73:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Telerik.UI.Xaml.Controls.RadControl"));
                userType.Activator = Activate_73_RadListView;
                userType.AddMemberName("RealizedItemsBufferScale");
                userType.AddMemberName("EmptyContent");
                userType.AddMemberName("EmptyContentDisplayMode");
                userType.AddMemberName("ItemTemplate");
                userType.AddMemberName("ItemStyle");
                userType.AddMemberName("ItemStyleSelector");
                userType.AddMemberName("ItemTemplateSelector");
                userType.AddMemberName("Orientation");
                userType.AddMemberName("ListHeader");
                userType.AddMemberName("ListFooter");
                userType.AddMemberName("GroupHeaderTemplate");
                userType.AddMemberName("GroupHeaderTemplateSelector");
                userType.AddMemberName("GroupHeaderStyle");
                userType.AddMemberName("GroupHeaderStyleSelector");
                userType.AddMemberName("GroupHeaderDisplayMode");
                userType.AddMemberName("CommandService");
                userType.AddMemberName("IncrementalLoadingMode");
                userType.AddMemberName("IncrementalLoadingBufferItemsCount");
                userType.AddMemberName("DisabledStateOpacity");
                userType.AddMemberName("IsBusyIndicatorEnabled");
                userType.AddMemberName("ItemsSource");
                userType.AddMemberName("LayoutDefinition");
                userType.AddMemberName("SortDescriptors");
                userType.AddMemberName("GroupDescriptors");
                userType.AddMemberName("FilterDescriptors");
                userType.AddMemberName("AggregateDescriptors");
                userType.AddMemberName("Commands");
                userType.AddMemberName("ScrollOffset");
                userType.AddMemberName("CurrentItem");
                userType.AddMemberName("EnsureCurrentItemIntoView");
                userType.AddMemberName("IsSynchronizedWithCurrentItem");
                userType.AddMemberName("ItemRemovedAnimation");
                userType.AddMemberName("ItemAddedAnimation");
                userType.AddMemberName("ItemAnimationMode");
                userType.AddMemberName("ItemCheckBoxPosition");
                userType.AddMemberName("ItemCheckBoxStyle");
                userType.AddMemberName("IsCheckModeActive");
                userType.AddMemberName("ItemSwipeDirection");
                userType.AddMemberName("IsPullToRefreshEnabled");
                userType.AddMemberName("PullToRefreshScrollMode");
                userType.AddMemberName("IsPullToRefreshActive");
                userType.AddMemberName("IsItemReorderEnabled");
                userType.AddMemberName("ReorderMode");
                userType.AddMemberName("SelectedItems");
                userType.AddMemberName("SelectedItem");
                userType.AddMemberName("SelectionMode");
                userType.AddMemberName("ItemSwipeThreshold");
                userType.AddMemberName("ItemSwipeOffset");
                userType.AddMemberName("IsActionOnSwipeEnabled");
                userType.AddMemberName("SwipeActionContent");
                xamlType = userType;
                break;

            case 74:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Telerik.XamarinForms.DataControls.FormsListViewControlBase"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 75:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Telerik.XamarinForms.Common.RadView"));
                xamlType = userType;
                break;

            case 76:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Xamarin.Forms.View"));
                xamlType = userType;
                break;

            case 77:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Xamarin.Forms.VisualElement"));
                xamlType = userType;
                break;

            case 78:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Xamarin.Forms.NavigableElement"));
                xamlType = userType;
                break;

            case 79:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Xamarin.Forms.Element"));
                xamlType = userType;
                break;

            case 80:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Xamarin.Forms.BindableObject"));
                xamlType = userType;
                break;

            case 81:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                xamlType = userType;
                break;

            case 82:
                xamlType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;

            case 83:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("None", Telerik.UI.Xaml.Controls.Data.EmptyContentDisplayMode.None);
                userType.AddEnumValue("DataSourceNull", Telerik.UI.Xaml.Controls.Data.EmptyContentDisplayMode.DataSourceNull);
                userType.AddEnumValue("DataSourceEmpty", Telerik.UI.Xaml.Controls.Data.EmptyContentDisplayMode.DataSourceEmpty);
                userType.AddEnumValue("Always", Telerik.UI.Xaml.Controls.Data.EmptyContentDisplayMode.Always);
                xamlType = userType;
                break;

            case 84:
                xamlType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;

            case 85:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("Frozen", Telerik.UI.Xaml.Controls.Data.ListViewGroupHeaderDisplayMode.Frozen);
                userType.AddEnumValue("Scrollable", Telerik.UI.Xaml.Controls.Data.ListViewGroupHeaderDisplayMode.Scrollable);
                xamlType = userType;
                break;

            case 86:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Telerik.UI.Xaml.Controls.Primitives.CommandServiceBase`1<Telerik.UI.Xaml.Controls.Data.RadListView>"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 87:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Telerik.UI.Xaml.Controls.Primitives.ServiceBase`1<Telerik.UI.Xaml.Controls.Data.RadListView>"));
                xamlType = userType;
                break;

            case 88:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Telerik.UI.Xaml.Controls.Primitives.AttachableObject`1<Telerik.UI.Xaml.Controls.Data.RadListView>"));
                xamlType = userType;
                break;

            case 89:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Telerik.UI.Xaml.Controls.Primitives.RadDependencyObject"));
                userType.AddMemberName("Owner");
                xamlType = userType;
                break;

            case 90:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("Auto", Telerik.Core.Data.BatchLoadingMode.Auto);
                userType.AddEnumValue("Explicit", Telerik.Core.Data.BatchLoadingMode.Explicit);
                xamlType = userType;
                break;

            case 91:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Telerik.Core.ViewModelBase"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 92:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                xamlType = userType;
                break;

            case 93:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Telerik.Data.Core.DataDescriptorCollection`1<Telerik.Data.Core.SortDescriptorBase>"));
                userType.CollectionAdd = VectorAdd_93_SortDescriptorCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 94:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.ObservableCollection`1<Telerik.Data.Core.SortDescriptorBase>"));
                userType.CollectionAdd = VectorAdd_94_DataDescriptorCollection;
                xamlType = userType;
                break;

            case 95:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Telerik.Data.Core.SortDescriptorBase>"));
                userType.Activator = Activate_95_ObservableCollection;
                userType.CollectionAdd = VectorAdd_95_ObservableCollection;
                xamlType = userType;
                break;

            case 96:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_96_Collection;
                userType.CollectionAdd = VectorAdd_96_Collection;
                xamlType = userType;
                break;

            case 97:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Telerik.Data.Core.OrderedDescriptor"));
                userType.AddMemberName("Comparer");
                xamlType = userType;
                break;

            case 98:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Telerik.Data.Core.DataDescriptor"));
                userType.AddMemberName("SortOrder");
                xamlType = userType;
                break;

            case 99:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Telerik.Core.ViewModelBase"));
                xamlType = userType;
                break;

            case 100:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, null);
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 101:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("Ascending", global::Telerik.Data.Core.SortOrder.Ascending);
                userType.AddEnumValue("Descending", global::Telerik.Data.Core.SortOrder.Descending);
                xamlType = userType;
                break;

            case 102:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Telerik.Data.Core.DataDescriptorCollection`1<Telerik.Data.Core.GroupDescriptorBase>"));
                userType.CollectionAdd = VectorAdd_102_GroupDescriptorCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 103:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.ObservableCollection`1<Telerik.Data.Core.GroupDescriptorBase>"));
                userType.CollectionAdd = VectorAdd_103_DataDescriptorCollection;
                xamlType = userType;
                break;

            case 104:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Telerik.Data.Core.GroupDescriptorBase>"));
                userType.Activator = Activate_104_ObservableCollection;
                userType.CollectionAdd = VectorAdd_104_ObservableCollection;
                xamlType = userType;
                break;

            case 105:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_105_Collection;
                userType.CollectionAdd = VectorAdd_105_Collection;
                xamlType = userType;
                break;

            case 106:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Telerik.Data.Core.OrderedDescriptor"));
                userType.AddMemberName("DisplayContent");
                xamlType = userType;
                break;

            case 107:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Telerik.Data.Core.DataDescriptorCollection`1<Telerik.Data.Core.FilterDescriptorBase>"));
                userType.CollectionAdd = VectorAdd_107_FilterDescriptorCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 108:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.ObservableCollection`1<Telerik.Data.Core.FilterDescriptorBase>"));
                userType.CollectionAdd = VectorAdd_108_DataDescriptorCollection;
                xamlType = userType;
                break;

            case 109:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Telerik.Data.Core.FilterDescriptorBase>"));
                userType.Activator = Activate_109_ObservableCollection;
                userType.CollectionAdd = VectorAdd_109_ObservableCollection;
                xamlType = userType;
                break;

            case 110:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_110_Collection;
                userType.CollectionAdd = VectorAdd_110_Collection;
                xamlType = userType;
                break;

            case 111:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Telerik.Data.Core.DataDescriptor"));
                xamlType = userType;
                break;

            case 112:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Telerik.Data.Core.DataDescriptorCollection`1<Telerik.Data.Core.AggregateDescriptorBase>"));
                userType.CollectionAdd = VectorAdd_112_AggregateDescriptorCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 113:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.ObservableCollection`1<Telerik.Data.Core.AggregateDescriptorBase>"));
                userType.CollectionAdd = VectorAdd_113_DataDescriptorCollection;
                xamlType = userType;
                break;

            case 114:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Telerik.Data.Core.AggregateDescriptorBase>"));
                userType.Activator = Activate_114_ObservableCollection;
                userType.CollectionAdd = VectorAdd_114_ObservableCollection;
                xamlType = userType;
                break;

            case 115:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_115_Collection;
                userType.CollectionAdd = VectorAdd_115_Collection;
                xamlType = userType;
                break;

            case 116:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Telerik.Data.Core.DataDescriptor"));
                xamlType = userType;
                break;

            case 117:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Telerik.UI.Xaml.Controls.Primitives.AttachableObjectCollection`2<Telerik.UI.Xaml.Controls.Data.RadListView, Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase`1<Telerik.UI.Xaml.Controls.Data.RadListView>>"));
                userType.CollectionAdd = VectorAdd_117_CommandCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 118:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.ObservableCollection`1<Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase`1<Telerik.UI.Xaml.Controls.Data.RadListView>>"));
                userType.CollectionAdd = VectorAdd_118_AttachableObjectCollection;
                xamlType = userType;
                break;

            case 119:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase`1<Telerik.UI.Xaml.Controls.Data.RadListView>>"));
                userType.Activator = Activate_119_ObservableCollection;
                userType.CollectionAdd = VectorAdd_119_ObservableCollection;
                xamlType = userType;
                break;

            case 120:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_120_Collection;
                userType.CollectionAdd = VectorAdd_120_Collection;
                xamlType = userType;
                break;

            case 121:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Telerik.UI.Xaml.Controls.Primitives.AttachableObject`1<Telerik.UI.Xaml.Controls.Data.RadListView>"));
                xamlType = userType;
                break;

            case 122:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 123:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("None", Telerik.UI.Xaml.Controls.Data.ItemAnimationMode.None);
                userType.AddEnumValue("PlayOnNewSource", Telerik.UI.Xaml.Controls.Data.ItemAnimationMode.PlayOnNewSource);
                userType.AddEnumValue("PlayOnAdd", Telerik.UI.Xaml.Controls.Data.ItemAnimationMode.PlayOnAdd);
                userType.AddEnumValue("PlayOnRemove", Telerik.UI.Xaml.Controls.Data.ItemAnimationMode.PlayOnRemove);
                userType.AddEnumValue("PlayOnSourceReset", Telerik.UI.Xaml.Controls.Data.ItemAnimationMode.PlayOnSourceReset);
                userType.AddEnumValue("PlayAll", Telerik.UI.Xaml.Controls.Data.ItemAnimationMode.PlayAll);
                xamlType = userType;
                break;

            case 124:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("BeforeItem", Telerik.UI.Xaml.Controls.Data.ListView.CheckBoxPosition.BeforeItem);
                userType.AddEnumValue("NextToItem", Telerik.UI.Xaml.Controls.Data.ListView.CheckBoxPosition.NextToItem);
                xamlType = userType;
                break;

            case 125:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("Forward", Telerik.UI.Xaml.Controls.Data.ListViewItemSwipeDirection.Forward);
                userType.AddEnumValue("Backwards", Telerik.UI.Xaml.Controls.Data.ListViewItemSwipeDirection.Backwards);
                userType.AddEnumValue("All", Telerik.UI.Xaml.Controls.Data.ListViewItemSwipeDirection.All);
                xamlType = userType;
                break;

            case 126:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("ContentAndIndicator", Telerik.UI.Xaml.Controls.Data.ListView.PullToRefreshScrollMode.ContentAndIndicator);
                userType.AddEnumValue("IndicatorOnly", Telerik.UI.Xaml.Controls.Data.ListView.PullToRefreshScrollMode.IndicatorOnly);
                xamlType = userType;
                break;
            
            case 127:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("Default", global::Telerik.UI.Xaml.Controls.Data.ListViewReorderMode.Default);
                userType.AddEnumValue("Handle", global::Telerik.UI.Xaml.Controls.Data.ListViewReorderMode.Handle);
                xamlType = userType;
                break;

            case 128:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Object>"));
                userType.CollectionAdd = VectorAdd_128_ObservableCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 129:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_129_Collection;
                userType.CollectionAdd = VectorAdd_129_Collection;
                xamlType = userType;
                break;

            case 130:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("None", Telerik.UI.Xaml.Controls.Data.ListView.DataControlsSelectionMode.None);
                userType.AddEnumValue("Single", Telerik.UI.Xaml.Controls.Data.ListView.DataControlsSelectionMode.Single);
                userType.AddEnumValue("Multiple", Telerik.UI.Xaml.Controls.Data.ListView.DataControlsSelectionMode.Multiple);
                userType.AddEnumValue("MultipleWithCheckBoxes", Telerik.UI.Xaml.Controls.Data.ListView.DataControlsSelectionMode.MultipleWithCheckBoxes);
                xamlType = userType;
                break;

            case 131:
                xamlType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;

            case 132:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Telerik.UI.Xaml.Controls.Input.RadAutoCompleteBox"));
                userType.AddMemberName("AutoComplete");
                userType.SetIsBindable();
                xamlType = userType;
                break;

            case 133:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Telerik.UI.Xaml.Controls.RadHeaderedControl"));
                userType.Activator = Activate_133_RadAutoCompleteBox;
                userType.AddMemberName("Text");
                userType.AddMemberName("FilterMode");
                userType.AddMemberName("FilterComparisonMode");
                userType.AddMemberName("FilterMemberPath");
                userType.AddMemberName("DisplayMemberPath");
                userType.AddMemberName("FilterStartThreshold");
                userType.AddMemberName("FilterDelay");
                userType.AddMemberName("FilterMemberProvider");
                userType.AddMemberName("FilteredItems");
                userType.AddMemberName("ItemsSource");
                userType.AddMemberName("ItemTemplate");
                userType.AddMemberName("ItemTemplateSelector");
                userType.AddMemberName("AutosuggestFirstItem");
                userType.AddMemberName("DropDownPlacement");
                userType.AddMemberName("DropDownMaxHeight");
                userType.AddMemberName("IsDropDownOpen");
                userType.AddMemberName("Watermark");
                userType.AddMemberName("WatermarkTemplate");
                userType.AddMemberName("SelectedItem");
                userType.AddMemberName("NoResultsContent");
                userType.AddMemberName("IsNoResultsContentEnabled");
                userType.AddMemberName("NoResultsContentTemplate");
                userType.AddMemberName("IsClearButtonVisible");
                userType.AddMemberName("SelectAllOnKeyboardFocus");
                userType.AddMemberName("TextMatchHighlightStyle");
                userType.AddMemberName("IsTextMatchHighlightEnabled");
                xamlType = userType;
                break;

            case 134:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Telerik.UI.Xaml.Controls.RadControl"));
                userType.AddMemberName("Header");
                userType.AddMemberName("HeaderTemplate");
                userType.AddMemberName("HeaderStyle");
                xamlType = userType;
                break;

            case 135:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Telerik.XamarinForms.Common.RadView"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 136:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("StartsWith", Telerik.UI.Xaml.Controls.Input.AutoCompleteBoxFilterMode.StartsWith);
                userType.AddEnumValue("Contains", Telerik.UI.Xaml.Controls.Input.AutoCompleteBoxFilterMode.Contains);
                xamlType = userType;
                break;

            case 137:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("CurrentCulture", global::System.StringComparison.CurrentCulture);
                userType.AddEnumValue("CurrentCultureIgnoreCase", global::System.StringComparison.CurrentCultureIgnoreCase);
                userType.AddEnumValue("InvariantCulture", global::System.StringComparison.InvariantCulture);
                userType.AddEnumValue("InvariantCultureIgnoreCase", global::System.StringComparison.InvariantCultureIgnoreCase);
                userType.AddEnumValue("Ordinal", global::System.StringComparison.Ordinal);
                userType.AddEnumValue("OrdinalIgnoreCase", global::System.StringComparison.OrdinalIgnoreCase);
                xamlType = userType;
                break;

            case 138:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.ValueType"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 139:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.MulticastDelegate"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 140:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Delegate"));
                xamlType = userType;
                break;

            case 141:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                xamlType = userType;
                break;

            case 142:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, null);
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 143:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("Auto", Telerik.UI.Xaml.Controls.Input.AutoCompleteBoxPlacementMode.Auto);
                userType.AddEnumValue("Top", Telerik.UI.Xaml.Controls.Input.AutoCompleteBoxPlacementMode.Top);
                userType.AddEnumValue("Bottom", Telerik.UI.Xaml.Controls.Input.AutoCompleteBoxPlacementMode.Bottom);
                userType.AddEnumValue("None", Telerik.UI.Xaml.Controls.Input.AutoCompleteBoxPlacementMode.None);
                xamlType = userType;
                break;

            case 144:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Telerik.UI.Xaml.Controls.Input.AutoCompleteBox.SuggestionItem"));
                userType.AddMemberName("HighlightFontSize");
                userType.AddMemberName("HighlightForeground");
                userType.AddMemberName("ImageSource");
                userType.AddMemberName("IsTextMatchHighlightEnabled");
                userType.AddMemberName("Text");
                userType.AddMemberName("SuggestionItemTemplate");
                userType.SetIsBindable();
                xamlType = userType;
                break;

            case 145:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.ListBoxItem"));
                userType.Activator = Activate_145_SuggestionItem;
                xamlType = userType;
                break;

            case 146:
                xamlType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;

            case 147:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Xamarin.Forms.Element"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 148:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView"));
                userType.Activator = Activate_148_ShellRenderer;
                userType.AddMemberName("FlyoutBackgroundColor");
                userType.SetIsBindable();
                xamlType = userType;
                break;

            case 149:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.ContentControl"));
                userType.Activator = Activate_149_NavigationView;
                userType.AddMemberName("IsPaneVisible");
                userType.AddMemberName("IsPaneToggleButtonVisible");
                userType.AddMemberName("IsPaneOpen");
                userType.AddMemberName("IsBackEnabled");
                userType.AddMemberName("IsBackButtonVisible");
                userType.AddMemberName("HeaderTemplate");
                userType.AddMemberName("Header");
                userType.AddMemberName("FooterMenuItemsSource");
                userType.AddMemberName("IsTitleBarAutoPaddingEnabled");
                userType.AddMemberName("ExpandedModeThresholdWidth");
                userType.AddMemberName("IsSettingsVisible");
                userType.AddMemberName("ContentOverlay");
                userType.AddMemberName("CompactPaneLength");
                userType.AddMemberName("CompactModeThresholdWidth");
                userType.AddMemberName("AutoSuggestBox");
                userType.AddMemberName("MenuItemContainerStyle");
                userType.AddMemberName("AlwaysShowHeader");
                userType.AddMemberName("ShoulderNavigationEnabled");
                userType.AddMemberName("SelectionFollowsFocus");
                userType.AddMemberName("SelectedItem");
                userType.AddMemberName("PaneToggleButtonStyle");
                userType.AddMemberName("PaneTitle");
                userType.AddMemberName("PaneHeader");
                userType.AddMemberName("PaneFooter");
                userType.AddMemberName("PaneDisplayMode");
                userType.AddMemberName("PaneCustomContent");
                userType.AddMemberName("OverflowLabelMode");
                userType.AddMemberName("OpenPaneLength");
                userType.AddMemberName("MenuItemsSource");
                userType.AddMemberName("MenuItemTemplateSelector");
                userType.AddMemberName("MenuItemTemplate");
                userType.AddMemberName("MenuItemContainerStyleSelector");
                userType.AddMemberName("DisplayMode");
                userType.AddMemberName("FooterMenuItems");
                userType.AddMemberName("MenuItems");
                userType.AddMemberName("SettingsItem");
                userType.AddMemberName("TemplateSettings");
                xamlType = userType;
                break;

            case 150:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("Collapsed", global::Microsoft.UI.Xaml.Controls.NavigationViewBackButtonVisible.Collapsed);
                userType.AddEnumValue("Visible", global::Microsoft.UI.Xaml.Controls.NavigationViewBackButtonVisible.Visible);
                userType.AddEnumValue("Auto", global::Microsoft.UI.Xaml.Controls.NavigationViewBackButtonVisible.Auto);
                xamlType = userType;
                break;

            case 151:
                xamlType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;

            case 152:
                xamlType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;

            case 153:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("WhenSelectionFollowsFocus", global::Microsoft.UI.Xaml.Controls.NavigationViewShoulderNavigationEnabled.WhenSelectionFollowsFocus);
                userType.AddEnumValue("Always", global::Microsoft.UI.Xaml.Controls.NavigationViewShoulderNavigationEnabled.Always);
                userType.AddEnumValue("Never", global::Microsoft.UI.Xaml.Controls.NavigationViewShoulderNavigationEnabled.Never);
                xamlType = userType;
                break;

            case 154:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("Disabled", global::Microsoft.UI.Xaml.Controls.NavigationViewSelectionFollowsFocus.Disabled);
                userType.AddEnumValue("Enabled", global::Microsoft.UI.Xaml.Controls.NavigationViewSelectionFollowsFocus.Enabled);
                xamlType = userType;
                break;

            case 155:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("Auto", global::Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode.Auto);
                userType.AddEnumValue("Left", global::Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode.Left);
                userType.AddEnumValue("Top", global::Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode.Top);
                userType.AddEnumValue("LeftCompact", global::Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode.LeftCompact);
                userType.AddEnumValue("LeftMinimal", global::Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode.LeftMinimal);
                xamlType = userType;
                break;

            case 156:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("MoreLabel", global::Microsoft.UI.Xaml.Controls.NavigationViewOverflowLabelMode.MoreLabel);
                userType.AddEnumValue("NoLabel", global::Microsoft.UI.Xaml.Controls.NavigationViewOverflowLabelMode.NoLabel);
                xamlType = userType;
                break;

            case 157:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("Minimal", global::Microsoft.UI.Xaml.Controls.NavigationViewDisplayMode.Minimal);
                userType.AddEnumValue("Compact", global::Microsoft.UI.Xaml.Controls.NavigationViewDisplayMode.Compact);
                userType.AddEnumValue("Expanded", global::Microsoft.UI.Xaml.Controls.NavigationViewDisplayMode.Expanded);
                xamlType = userType;
                break;

            case 158:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, null);
                userType.CollectionAdd = VectorAdd_158_IList;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 159:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.DependencyObject"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 160:
                userType = new global::RSAP.UWP.RSAP_UWP_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView"));
                userType.Activator = Activate_160_ShellSectionRenderer;
                userType.SetIsBindable();
                xamlType = userType;
                break;
            }
            return xamlType;
        }
    }
}
#pragma warning restore 1591
