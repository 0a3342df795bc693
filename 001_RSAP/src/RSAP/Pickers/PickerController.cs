/*
 * Turns enum values and string lists into labelled choice items, loads them into Xamarin.Forms
 * pickers or Telerik combo boxes, and maps a user's selection back to an integer code. Items sort
 * by IndexValue before display, and labels are matched by text when a selection is read back.
 * Items come from PickerFromEnum or PickerFromStringList, go into a SetupPicker overload, and are
 * read back with GetSelectedEnumValue using the same list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RSAP.UI.RdSapPages.SubControls;
using Xamarin.Forms;
using System.Collections.ObjectModel;

namespace RSAP.Pickers
{
    public static class PickerController
    {
        /// <summary>
        /// Maps the picker's selected label back to its item by Description, so the first item with
        /// a duplicate label wins. It returns -1 for an empty list, an empty picker or no
        /// selection, but a label found in no item yields 0.
        /// </summary>
        public static int GetSelectedEnumValue(Picker myPicker, List<PickerObjectItem> myItemList)
        {
            var selectedValue = String.Empty;

            var retVal = -1;
            if ((myItemList == null) || (myItemList.Count == 0)) return retVal;
            if ((myPicker?.Items == null) || (myPicker.Items.Count == 0)) return retVal;
            if (myPicker.SelectedIndex < 0) return -1;

            selectedValue = myPicker.Items[myPicker.SelectedIndex];
            retVal = (from b in myItemList where b.Description.Equals(selectedValue) select b.EnumValue).FirstOrDefault();
            return retVal;
        }
        /// <summary>
        /// Looks the selection up by its Description rather than by reference, so a selected object
        /// from another list with the same label still resolves.
        /// </summary>
        public static int GetSelectedEnumValue(RadComboBoxControl myPicker, List<PickerObjectItem> myItemList)
        {
            var retVal = -1;
            if ((myItemList == null) || (myItemList.Count == 0)) return retVal;
            if (myPicker?.SelectedItem == null) return retVal;

            retVal = myItemList.FirstOrDefault(k => k.Description == ((PickerObjectItem)myPicker.SelectedItem).Description).EnumValue;
            return retVal;

        }
        /// <summary>
        /// Sorts by IndexValue and then renumbers IndexValue to 0..n-1 on the caller's own item
        /// objects, so the list is changed. For example, enum values 0, 2 and 5 get IndexValue 0, 1
        /// and 2, and mySelectedItem 5 selects index 2.
        /// </summary>
        public static void SetupPicker(Picker myPicker, List<PickerObjectItem> myItemList, int mySelectedItem)
        {
            myPicker.Items.Clear();
            var myOrderedItemList = myItemList.OrderBy(item => item.IndexValue).ToList();
            for (var z = 0; z <= myOrderedItemList.Count() - 1; z++)
            {
                myOrderedItemList[z].IndexValue = z;
                myPicker.Items.Add(myOrderedItemList[z].Description);
            }
            // When no EnumValue matches, FirstOrDefault gives 0, so the first entry is selected
            // instead of none.
            var mySelected = (from foundItem in myOrderedItemList where foundItem.EnumValue.Equals(mySelectedItem) select foundItem.IndexValue).FirstOrDefault();

            myPicker.SelectedIndex = mySelected;

        }
        public static void SetupPicker(RadComboBoxControl myPicker, List<PickerObjectItem> myItemList, int mySelectedItem)
        {
            var myOrderedItemList = myItemList.OrderBy(item => item.IndexValue).ToList();

            myPicker.ItemsSource = myOrderedItemList.ToList();
            myPicker.DisplayMemberPath = "Description";
            // Searches the unsorted list, which holds the same objects as the sorted source. When
            // nothing matches, the current selection is left unchanged.
            var mySelected = myItemList.Where(k => k.EnumValue == mySelectedItem).FirstOrDefault();
            if (mySelected == null) return;
            myPicker.SelectedItem = mySelected;
        }
        public static void SetupPicker(RadComboBoxControl myPicker, List<PickerObjectItem> myItemList, string mySelectedItem)
        {
            var myOrderedItemList = myItemList.OrderBy(item => item.IndexValue).ToList();

            myPicker.ItemsSource = myOrderedItemList.ToList();
            myPicker.DisplayMemberPath = "Description";
            var mySelected = myItemList.Where(k => k.Description == mySelectedItem).FirstOrDefault();
            if (mySelected == null) return;
            myPicker.SelectedItem = mySelected;
        }
        public static void SetupPicker(Picker myPicker, List<PickerObjectItem> myItemList, string mySelectedItem)
        {
            // A text that fails to parse leaves value at 0, so it selects the item whose EnumValue
            // is 0, or the first entry.
            int.TryParse(mySelectedItem, out var value);
            SetupPicker(myPicker, myItemList, value);
        }

        public static void SetupPicker(Picker myPicker, List<string> myItemList, int mySelectedItem)
        {
            myPicker.Items.Clear();
            for (var z = 0; z <= myItemList.Count() - 1; z++)
            {
                // Blank entries are overwritten with "-" in the caller's list too, so later text
                // lookups must use "-".
                if (string.IsNullOrWhiteSpace(myItemList[z])) myItemList[z] = "-";
                myPicker.Items.Add(myItemList[z]);
            }
            myPicker.SelectedIndex = mySelectedItem;
            // A one-item list is always selected, whatever index was asked for.
            if (myPicker.Items.Count == 1) myPicker.SelectedIndex = 0;
        }
        public static void SetupPicker(Picker myPicker, List<string> myItemList, string mySelectedItem)
        {
            myPicker.Items.Clear();
            for (var z = 0; z <= myItemList.Count() - 1; z++)
            {
                if (string.IsNullOrWhiteSpace(myItemList[z])) myItemList[z] = "-";
                myPicker.Items.Add(myItemList[z]);
            }
            // A text not in the list gives IndexOf -1, which clears the selection.
            myPicker.SelectedIndex = myPicker.Items.IndexOf(mySelectedItem);
            if (myPicker.Items.Count == 1) myPicker.SelectedIndex = 0;
        }
        public static void SetPickerList(List<string> myList, Picker myPicker)
        {
            // A single choice is preselected, and longer lists start with nothing chosen.
            var mySelectedIndex = myList.Count() == 1 ? 0 : -1;
            SetPickerList(myList, myPicker, mySelectedIndex);
        }
        public static void SetPickerList(List<string> myList, Picker myPicker, int selectedIndex)
        {
            SetupPicker(myPicker, myList, selectedIndex);
            // A one-item list is also disabled, so its only value can't be cleared or changed.
            myPicker.IsEnabled = !(myList.Count() == 1);
        }
        public static void SetPickerList(List<string> myList, Picker myPicker, string selectedItem)
        {
            SetupPicker(myPicker, myList, selectedItem);
            myPicker.IsEnabled = !(myList.Count() == 1);
        }
        public static void SearchPicker(Picker picker, string searchValue)
        {
            // Needs an exact label match; a missing value sets -1 and clears the selection.
            picker.SelectedIndex = picker.Items.IndexOf(searchValue);
        }
        public static int GetEnumValueBySchemaValue(List<PickerObjectItem> myItemList, string schemaValue)
        {
            // Returns 0 when no item has this SchemaValue.
            var retval = (from b in myItemList where b.SchemaValue.Equals(schemaValue) select b.EnumValue).FirstOrDefault();
            return retval;
        }


        /// <summary>
        /// IndexValue and EnumValue both take the member's numeric value, so display order follows
        /// numeric order. When no category is given, the enum type's name as Type.ToString returns
        /// it is used.
        /// </summary>
        public static List<PickerObjectItem> PickerFromEnum(Type enumToPick, string category = "")
        {
            var retVal = new List<PickerObjectItem>();
            foreach (var item in Enum.GetValues(enumToPick))
            {
                retVal.Add(new PickerObjectItem
                {
                    IndexValue = (int)item,
                    Description = CleanDescription(item.ToString()),
                    Category = string.IsNullOrEmpty(category) ? enumToPick.ToString() : category,
                    EnumValue = (int)item
                });
            }
            return retVal;
        }
        public static List<PickerObjectItem> PickerFromStringList(List<string> items, string category, bool OffsetEnumValueByOne)
        {
            var retVal = new List<PickerObjectItem>();
            for (int j = 0; j < items.Count; j++)
            {
                // With the offset, ["A","B"] gets EnumValues 1 and 2 while IndexValue stays 0 and
                // 1.
                retVal.Add(new PickerObjectItem
                {
                    IndexValue = j,
                    Description = items[j],
                    Category = category,
                    EnumValue = OffsetEnumValueByOne ? j + 1 : j
                });
            }
            return retVal;
        }

        public static string CleanDescription (string desc) 
        {
            // A bare "0" becomes an empty label.
            if (desc == "0") return "";
            // The named markers must be replaced before the last pass turns every remaining
            // underscore into a space. For example, "Below_HYPHEN_10_DEGREESC_" becomes
            // "Below-10°C" and "Solid_Wall" becomes "Solid Wall".
            return desc.Replace("_HYPHEN_", "-").Replace("_OPENBRACKET_", "(").Replace("_CLOSEBRACKET_", ")").Replace("_COLON_", ":").Replace("_FORWARDSLASH_", "/").Replace("_DEGREESC_", "°C").Replace("_", " ");
        }

        /// <summary>
        /// Unlike the other overloads, this one keeps the list's own order and adds to
        /// SelectedItems without clearing earlier picks. Codes with no matching EnumValue are
        /// skipped.
        /// </summary>
        public static void SetupPicker(RadComboBoxControl myPicker, List<PickerObjectItem> myItemList, ObservableCollection<int> selectedItems)
        {
            /* Set up items */
            myPicker.ItemsSource = myItemList;
            myPicker.DisplayMemberPath = "Description";

            /* Setup selected items */
            if (selectedItems == null)
                return;
            foreach (int item in selectedItems)
            {
                var foundObject = myItemList.FirstOrDefault(k => k.EnumValue == item);
                if (foundObject != null)
                    myPicker.SelectedItems.Add(foundObject);
            }

        }
    }

}
