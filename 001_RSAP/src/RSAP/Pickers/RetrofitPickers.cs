/*
 * Builds the retrofit survey picker lists by passing RetrofitEnums types to
 * PickerController.PickerFromEnum. Some lists then have each entry's Description rewritten in
 * place. The first eight properties return the generated list as it is. The last six run ordinal,
 * case-sensitive String.Replace calls that turn word tokens in the generated text into
 * punctuation, such as a slash, an asterisk, a hyphen or brackets.
 */
using static RSAP.MyEnums.RetrofitEnums;
using System;
using System.Collections.Generic;
using static RSAP.Pickers.PickerController;

namespace RSAP.Pickers
{
    public class RetrofitPickers
    {
		public static List<PickerObjectItem> RiskPathways
		{
			get
			{

				List<PickerObjectItem> pickerItem = PickerFromEnum(typeof(RSAP.MyEnums.RetrofitEnums.RiskPathway));
				return pickerItem;
			}
		}

		

		public static List<PickerObjectItem> InformationSources
		{
			get
			{

				List<PickerObjectItem> pickerItem = PickerFromEnum(typeof(RSAP.MyEnums.RetrofitEnums.InformationSource));
				return pickerItem;
			}
		}


		public static List<PickerObjectItem> CondensationandMoulds
		{
			get
			{

				List<PickerObjectItem> pickerItem = PickerFromEnum(typeof(RSAP.MyEnums.RetrofitEnums.CondensationAndMould));
				return pickerItem;
			}
		}
		public static List<PickerObjectItem> IssueLocations
		{
			get
			{

				List<PickerObjectItem> pickerItem = PickerFromEnum(typeof(RSAP.MyEnums.RetrofitEnums.IssueLocation));
				return pickerItem;
			}
		}
		public static List<PickerObjectItem> TypeOfDefects
		{
			get
			{
				
				List<PickerObjectItem> pickerItem = PickerFromEnum(typeof(RSAP.MyEnums.RetrofitEnums.TypeOfDefect));
				return pickerItem;
			}
		}
		public static List<PickerObjectItem> TypeOfDefectExternal
		{
			get
			{

				List<PickerObjectItem> pickerItem = PickerFromEnum(typeof(RSAP.MyEnums.RetrofitEnums.TypeOfDefectExternal));
				return pickerItem;
			}
		}
		public static List<PickerObjectItem> VentilationTypes
		{
			get
			{

				List<PickerObjectItem> pickerItem = PickerFromEnum(typeof(RSAP.MyEnums.RetrofitEnums.VentilationTypes));
				return pickerItem;
			}
		}
		public static List<PickerObjectItem> WetRoomTypes
		{
			get
			{

				List<PickerObjectItem> pickerItem = PickerFromEnum(typeof(RSAP.MyEnums.RetrofitEnums.WetRoomTypes));
				return pickerItem;
			}
		}

		public static List<PickerObjectItem> SurveyWeathers
		{
			get
			{

				List<PickerObjectItem> pickerItem = PickerFromEnum(typeof(RSAP.MyEnums.RetrofitEnums.SurveyWeather));
				// The pattern includes its surrounding spaces, so "A AndOr B" becomes "A/B". An
				// AndOr at either end of the text lacks a space on one side and is left as it is.
				pickerItem.ForEach(k => k.Description = k.Description.Replace(" AndOr ", "/"));
				return pickerItem;
			}
		}
	
		public static List<PickerObjectItem> PlanningRestrictions
		{
			get
			{

				List<PickerObjectItem> pickerItem = PickerFromEnum(typeof(RSAP.MyEnums.RetrofitEnums.PlanningRestriction));
				// "A Star B" becomes "A* B". The leading space is consumed and the trailing space
				// is kept.
				pickerItem.ForEach(k => k.Description = k.Description.Replace(" Star ", "* "));
				return pickerItem;
			}
		}
		public static List<PickerObjectItem> ActionBeforeRetrofits
		{
			get
			{

				List<PickerObjectItem> pickerItems = PickerFromEnum(typeof(RSAP.MyEnums.RetrofitEnums.ActionBeforeRetrofit));
				// Unlike BuiltForms and ExternalDefectLocation, this pattern has no spaces around
				// HYPHEN. So "A HYPHEN B" becomes "A - B", and the spaces stay.
				pickerItems.ForEach(k => k.Description = k.Description.Replace("HYPHEN", "-"));
				return pickerItems;
			}
		}
		public static List<PickerObjectItem> BuiltForms
		{
			get
			{

				List<PickerObjectItem> pickerItems = PickerFromEnum(typeof(RSAP.MyEnums.RetrofitEnums.BuiltForm));
				// Here the spaces are part of the pattern, so "A HYPHEN B" becomes "A-B".
				pickerItems.ForEach(k => k.Description = k.Description.Replace(" HYPHEN ", "-"));
				return pickerItems;
			}
		}
		public static List<PickerObjectItem> ExternalDefectLocation
		{
			get
			{

				List<PickerObjectItem> pickerItems = PickerFromEnum(typeof(RSAP.MyEnums.RetrofitEnums.ExternalDefectLocation));
				pickerItems.ForEach(k => k.Description = k.Description.Replace(" HYPHEN ", "-"));
				return pickerItems;
			}
		}
	

		public static List<PickerObjectItem> HeritageType
		{
			get
			{

				List<PickerObjectItem> pickerItems = PickerFromEnum(typeof(RSAP.MyEnums.RetrofitEnums.HeritageType));
				// The two passes run in this order: "A OB B CB C" first becomes "A(B CB C" and
				// then "A(B)C". A CB at the very end of the text has no trailing space, so it is
				// not replaced.
				pickerItems.ForEach(k => k.Description = k.Description.Replace(" OB ", "("));
				pickerItems.ForEach(k => k.Description = k.Description.Replace(" CB ", ")"));
				return pickerItems;
			}
		}

	}
}
