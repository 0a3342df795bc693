/*
 * Supplies ready-made choice lists for common yes/no style questions and a count of 0 to 4. Each
 * yes/no list is built from its enum through PickerController.PickerFromEnum.
 */
using RSAP.MyEnums;
using System.Collections.Generic;
using Xamarin.Forms;

namespace RSAP.Pickers
{
    public class StandardPickers
    {

        /// <summary>
        /// Every access builds a new list. This matters because SetupPicker renumbers IndexValue on
        /// the items it gets, and a fresh list keeps that change from reaching other pickers.
        /// </summary>
        public static List<PickerObjectItem> YesNo { get { return PickerController.PickerFromEnum(typeof(StandardEnums.YesNo)); } }
        public static List<PickerObjectItem> YesNoUnknown { get { return PickerController.PickerFromEnum(typeof(StandardEnums.YesNoUnknown)); } }
        public static List<PickerObjectItem> YesNoSome { get { return PickerController.PickerFromEnum(typeof(StandardEnums.YesNoSome)); } }
        public static List<PickerObjectItem> YesNoNA { get { return PickerController.PickerFromEnum(typeof(StandardEnums.YesNoNA)); } }
        public static List<PickerObjectItem> YesNoNoAccess { get { return PickerController.PickerFromEnum(typeof(StandardEnums.YesNoNoAccess)); } }
        public static List<PickerObjectItem> NumberOfExtensions 
        { 
            get 
            {
                List<PickerObjectItem> returnvalues =  new List<PickerObjectItem>();
                // Builds counts 0 to 4, with IndexValue, EnumValue and label all equal. The labels
                // skip CleanDescription, so "0" stays visible instead of becoming blank.
                for (var z =0; z < 5; z++)
                {
                    returnvalues.Add(new PickerObjectItem()
                    {
                        IndexValue = z,
                        Description = z.ToString(),
                        Category = "NumberOfExtensions",
                        EnumValue = z
                    });
                }
                return returnvalues;
            } 
        }
    }
}
