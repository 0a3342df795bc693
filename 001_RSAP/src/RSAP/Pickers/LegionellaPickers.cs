/*
 * Builds the picker lists for the Legionella survey sections. Each static property turns one enum
 * type into a list of PickerObjectItem entries by passing the enum's Type to
 * PickerController.PickerFromEnum. None of the getters keeps any state, so each read makes a new
 * call with the same enum type. Several enum types back many properties: StandardEnums.YesNo and
 * YesNoNA supply most of the yes/no questions, CisternMaterial serves both cistern and lid
 * material, and ResponsiblePerson appears in two classes. Every property that names the same enum
 * type passes the same input, so editing that enum affects all of them.
 */
namespace RSAP.Pickers
{
    using static RSAP.MyEnums.LegionellaEnums;
    using static RSAP.MyEnums.StandardEnums;
    using System.Collections.Generic;
    using static RSAP.Pickers.PickerController;

    using static RSAP.MyEnums.SurveyEnums;

    /// <summary>
    /// Pickers for the property details and the questions about each water system. Each getter
    /// returns the list from PickerFromEnum as it is. Unlike some RetrofitPickers getters, none of
    /// them rewrites Description afterwards.
    /// </summary>
    public class LegionellaPickers
	{
		/// <summary>
		/// This property is built from SurveyEnums.BuildingType, while SubPropertyType below uses
		/// SurveyEnums.PropertyType. The property names therefore do not match the names of the
		/// enum types they pass.
		/// </summary>
		public static List<PickerObjectItem> PropertyType
		{
			get
			{

				List<PickerObjectItem> pickerItem = PickerFromEnum(typeof(RSAP.MyEnums.SurveyEnums.BuildingType));
				return pickerItem;
			}
		}
		public static List<PickerObjectItem> SubPropertyType
		{
			get
			{

				List<PickerObjectItem> pickerItem = PickerFromEnum(typeof(RSAP.MyEnums.SurveyEnums.PropertyType));
				return pickerItem;
			}
		}
		public static List<PickerObjectItem> SusceptiblePerson
		{
			get
			{

				List<PickerObjectItem> pickerItem = PickerFromEnum(typeof(RSAP.MyEnums.LegionellaEnums.PeopleSusceptible));
				return pickerItem;
			}
		}
		public static List<PickerObjectItem> ColdWaterSystem
		{
			get
			{

				List<PickerObjectItem> pickerItem = PickerFromEnum(typeof(RSAP.MyEnums.LegionellaEnums.ColdWaterSystem));
				return pickerItem;
			}
		}

		public static List<PickerObjectItem> HotWaterSystem
		{
			get
			{

				List<PickerObjectItem> pickerItem = PickerFromEnum(typeof(RSAP.MyEnums.LegionellaEnums.HotWaterSystem));
				return pickerItem;
			}
		}
		/// <summary>
		/// Passes StandardEnums.YesNoNA, whereas the questions from CylinderCalorifier to
		/// SwimmingPools pass YesNo. This list is therefore built from a different enum than those
		/// yes/no pickers.
		/// </summary>
		public static List<PickerObjectItem> SixtyDegrees
		{
			get
			{

				List<PickerObjectItem> pickerItem = PickerFromEnum(typeof(RSAP.MyEnums.StandardEnums.YesNoNA));
				return pickerItem;
			}
		}

		/// <summary>
		/// From here through SwimmingPools, every property passes StandardEnums.YesNo. Changing
		/// that enum changes all ten of these lists, and the YesNo pickers in the other classes
		/// too.
		/// </summary>
		public static List<PickerObjectItem> CylinderCalorifier
		{
			get
			{

				List<PickerObjectItem> pickerItem = PickerFromEnum(typeof(RSAP.MyEnums.StandardEnums.YesNo));
				return pickerItem;
			}
		}
		public static List<PickerObjectItem> Showers
		{
			get
			{

				List<PickerObjectItem> pickerItem = PickerFromEnum(typeof(RSAP.MyEnums.StandardEnums.YesNo));
				return pickerItem;
			}
		}

		public static List<PickerObjectItem> LittleUsed
		{
			get
			{

				List<PickerObjectItem> pickerItem = PickerFromEnum(typeof(RSAP.MyEnums.StandardEnums.YesNo));
				return pickerItem;
			}
		}
		public static List<PickerObjectItem> DeadLegs
		{
			get
			{

				List<PickerObjectItem> pickerItem = PickerFromEnum(typeof(RSAP.MyEnums.StandardEnums.YesNo));
				return pickerItem;
			}
		}
		public static List<PickerObjectItem> OutsideTaps
		{
			get
			{

				List<PickerObjectItem> pickerItem = PickerFromEnum(typeof(RSAP.MyEnums.StandardEnums.YesNo));
				return pickerItem;
			}
		}
		public static List<PickerObjectItem> Whirlpools
		{
			get
			{

				List<PickerObjectItem> pickerItem = PickerFromEnum(typeof(RSAP.MyEnums.StandardEnums.YesNo));
				return pickerItem;
			}
		}
		public static List<PickerObjectItem> WaterFeatures
		{
			get
			{

				List<PickerObjectItem> pickerItem = PickerFromEnum(typeof(RSAP.MyEnums.StandardEnums.YesNo));
				return pickerItem;
			}
		}
		public static List<PickerObjectItem> AC
		{
			get
			{

				List<PickerObjectItem> pickerItem = PickerFromEnum(typeof(RSAP.MyEnums.StandardEnums.YesNo));
				return pickerItem;
			}
		}
		public static List<PickerObjectItem> Humidifiers
		{
			get
			{

				List<PickerObjectItem> pickerItem = PickerFromEnum(typeof(RSAP.MyEnums.StandardEnums.YesNo));
				return pickerItem;
			}
		}
		public static List<PickerObjectItem> SwimmingPools
		{
			get
			{

				List<PickerObjectItem> pickerItem = PickerFromEnum(typeof(RSAP.MyEnums.StandardEnums.YesNo));
				return pickerItem;
			}
		}
		/// <summary>
		/// Passes the same LegionellaEnums.ResponsiblePerson type as
		/// LegionellaColdWaterCisternPickers.ResponsiblePersons, so both lists come from identical
		/// input.
		/// </summary>
		public static List<PickerObjectItem> ResponsiblePerson
		{
			get
			{

				List<PickerObjectItem> pickerItem = PickerFromEnum(typeof(RSAP.MyEnums.LegionellaEnums.ResponsiblePerson));
				return pickerItem;
			}
		}
	}
	/// <summary>
	/// Pickers for the cold water cistern questions. CisternInUse, IsAccessible,
	/// CisternHasFeedExpansion and CisternHasDefects pass YesNo. The other ten yes/no questions
	/// pass YesNoNA. CisternMaterial, CisternLidMaterial and ResponsiblePersons pass
	/// LegionellaEnums types instead.
	/// </summary>
	public class LegionellaColdWaterCisternPickers
	{
		public static List<PickerObjectItem> CisternInUse
		{
			get
			{
				List<PickerObjectItem> pickerItems = PickerFromEnum(typeof(MyEnums.StandardEnums.YesNo));
				return pickerItems;
			}
		}
		public static List<PickerObjectItem> IsAccessible
		{
			get
			{
				List<PickerObjectItem> pickerItems = PickerFromEnum(typeof(MyEnums.StandardEnums.YesNo));
				return pickerItems;
			}
		}
		public static List<PickerObjectItem> IsAppropriateSize
		{
			get
			{
				List<PickerObjectItem> pickerItems = PickerFromEnum(typeof(MyEnums.StandardEnums.YesNoNA));
				return pickerItems;
			}
		}
		public static List<PickerObjectItem> IsCisternInsulated
		{
			get
			{
				List<PickerObjectItem> pickerItems = PickerFromEnum(typeof(MyEnums.StandardEnums.YesNoNA));
				return pickerItems;
			}
		}

		public static List<PickerObjectItem> VisiblePipeWorkInsulated
		{
			get
			{
				List<PickerObjectItem> pickerItems = PickerFromEnum(typeof(MyEnums.StandardEnums.YesNoNA));
				return pickerItems;
			}
		}

		/// <summary>
		/// CisternLidMaterial below passes this same LegionellaEnums.CisternMaterial type, so the
		/// cistern and lid pickers offer the same choices.
		/// </summary>
		public static List<PickerObjectItem> CisternMaterial
		{
			get
			{
				List<PickerObjectItem> pickerItems = PickerFromEnum(typeof(MyEnums.LegionellaEnums.CisternMaterial));
				return pickerItems;
			}
		}

		public static List<PickerObjectItem> CisternOpposingInletOutlet
		{
			get
			{
				List<PickerObjectItem> pickerItems = PickerFromEnum(typeof(MyEnums.StandardEnums.YesNoNA));
				return pickerItems;
			}
		}
		public static List<PickerObjectItem> CisternHasDustIngress
		{
			get
			{
				List<PickerObjectItem> pickerItems = PickerFromEnum(typeof(MyEnums.StandardEnums.YesNoNA));
				return pickerItems;
			}
		}
		public static List<PickerObjectItem> CisternHasVentPipe
		{
			get
			{
				List<PickerObjectItem> pickerItems = PickerFromEnum(typeof(MyEnums.StandardEnums.YesNoNA));
				return pickerItems;
			}
		}
		public static List<PickerObjectItem> CisternHasVentIngress
		{
			get
			{
				List<PickerObjectItem> pickerItems = PickerFromEnum(typeof(MyEnums.StandardEnums.YesNoNA));
				return pickerItems;
			}
		}
		public static List<PickerObjectItem> CisternIsLidTight
		{
			get
			{
				List<PickerObjectItem> pickerItems = PickerFromEnum(typeof(MyEnums.StandardEnums.YesNoNA));
				return pickerItems;
			}
		}

		public static List<PickerObjectItem> CisternLidMaterial
		{
			get
			{
				List<PickerObjectItem> pickerItems = PickerFromEnum(typeof(MyEnums.LegionellaEnums.CisternMaterial));
				return pickerItems;
			}
		}

		public static List<PickerObjectItem> CisternIsWatertankClean
		{
			get
			{
				List<PickerObjectItem> pickerItems = PickerFromEnum(typeof(MyEnums.StandardEnums.YesNoNA));
				return pickerItems;
			}
		}

		public static List<PickerObjectItem> CisternIsTempBelow20
		{
			get
			{
				List<PickerObjectItem> pickerItems = PickerFromEnum(typeof(MyEnums.StandardEnums.YesNoNA));
				return pickerItems;
			}
		}

		public static List<PickerObjectItem> CisternHasFeedExpansion
		{
			get
			{
				List<PickerObjectItem> pickerItems = PickerFromEnum(typeof(MyEnums.StandardEnums.YesNo));
				return pickerItems;
			}
		
		}
		public static List<PickerObjectItem> CisternHasDefects
		{
			get
			{
				List<PickerObjectItem> pickerItems = PickerFromEnum(typeof(MyEnums.StandardEnums.YesNo));
				return pickerItems;
			}
		}

		public static List<PickerObjectItem> ResponsiblePersons
		{
			get
			{
				List<PickerObjectItem> pickerItems = PickerFromEnum(typeof(MyEnums.LegionellaEnums.ResponsiblePerson));
				return pickerItems;
			}
		}


		}
		/// <summary>
		/// The hot water cylinder section has a single picker, built from StandardEnums.YesNo.
		/// </summary>
		public class LegionellaHotWaterCylinderPickers
	{
		public static List<PickerObjectItem> CylinderHasDefects
		{
			get
			{
				List<PickerObjectItem> pickerItems = PickerFromEnum(typeof(MyEnums.StandardEnums.YesNo));
				return pickerItems;
			}
		}
	}
	/// <summary>
	/// All three instruction pickers pass StandardEnums.YesNo.
	/// </summary>
	public class LegionellaOtherSystemsPickers
	{
		public static List<PickerObjectItem> ACInstructions
		{
			get
			{
				List<PickerObjectItem> pickerItems = PickerFromEnum(typeof(MyEnums.StandardEnums.YesNo));
			
			
					return pickerItems;
			}
		}
		public static List<PickerObjectItem> PoolInstructions
		{
			get
			{
				List<PickerObjectItem> pickerItems = PickerFromEnum(typeof(MyEnums.StandardEnums.YesNo));
				return pickerItems;
			}
		}
		public static List<PickerObjectItem> WhirlPoolInstructions
        {
			get
			{
				List<PickerObjectItem> pickerItems = PickerFromEnum(typeof(MyEnums.StandardEnums.YesNo));
				return pickerItems;
			}
		}


	}
	/// <summary>
	/// AdviceGiven is the only property in this file built from
	/// StandardEnums.YesNoTennantNotPresent.
	/// </summary>
	public class AdviceAndSignaturePickers
	{
	public static List<PickerObjectItem> AdviceGiven
			{
				get
				{
					List<PickerObjectItem> pickerItems = PickerFromEnum(typeof(MyEnums.StandardEnums.YesNoTennantNotPresent));
					return pickerItems;
				}
			}

	}
	/// <summary>
	/// Each property passes its own LegionellaEnums type. Three property names differ from their
	/// enum names: ShowerType uses LegionellaShowerType, DeadLegType uses DeadLegRedundantType, and
	/// WhirlpoolType uses WhirlpoolSpaBathType.
	/// </summary>
	public class LegionellaTypePickers
		{
		public static List<PickerObjectItem> OutletType
		{
			get
			{
				List<PickerObjectItem> pickerItems = PickerFromEnum(typeof(MyEnums.LegionellaEnums.OutletType));
				return pickerItems;
			}
		}
		public static List<PickerObjectItem> LittleUsedOutletType
		{
			get
			{
				List<PickerObjectItem> pickerItems = PickerFromEnum(typeof(MyEnums.LegionellaEnums.LittleUsedOutletType));
				return pickerItems;
			}
		}
		public static List<PickerObjectItem> ShowerType
		{
			get
			{
				List<PickerObjectItem> pickerItems = PickerFromEnum(typeof(MyEnums.LegionellaEnums.LegionellaShowerType));
				return pickerItems;
			}
		}
		public static List<PickerObjectItem> DeadLegType
		{
			get
			{
				List<PickerObjectItem> pickerItems = PickerFromEnum(typeof(MyEnums.LegionellaEnums.DeadLegRedundantType));
				return pickerItems;
			}
		}
		public static List<PickerObjectItem> WhirlpoolType
		{
			get
			{
				List<PickerObjectItem> pickerItems = PickerFromEnum(typeof(MyEnums.LegionellaEnums.WhirlpoolSpaBathType));
				return pickerItems;
			}
		}
		public static List<PickerObjectItem> HotOrCold
		{
			get
			{
				List<PickerObjectItem> pickerItems = PickerFromEnum(typeof(MyEnums.LegionellaEnums.HotOrCold));
				return pickerItems;
			}
		}
		


	}
	/// <summary>
	/// Each property here has the same name as the LegionellaEnums type it passes, so the enum for
	/// a picker can be found by its name.
	/// </summary>
	public class LegionellaDefectRiskPickers
	{
		public static List<PickerObjectItem> CisternDefectOrRisk
		{
			get
			{
				List<PickerObjectItem> pickerItems = PickerFromEnum(typeof(MyEnums.LegionellaEnums.CisternDefectOrRisk));
				return pickerItems;
			}
		}
		public static List<PickerObjectItem> HotWaterDefectOrRisk
		{
			get
			{
				List<PickerObjectItem> pickerItems = PickerFromEnum(typeof(MyEnums.LegionellaEnums.HotWaterDefectOrRisk));
				return pickerItems;
			}
		}
		
		public static List<PickerObjectItem> OutletTempertureDefectOrRisk
		{
			get
			{
				List<PickerObjectItem> pickerItems = PickerFromEnum(typeof(MyEnums.LegionellaEnums.OutletTempertureDefectOrRisk));
				return pickerItems;
			}
		}
		public static List<PickerObjectItem> ShowerDefects
		{
			get
			{
				List<PickerObjectItem> pickerItems = PickerFromEnum(typeof(MyEnums.LegionellaEnums.ShowerDefects));
				return pickerItems;
			}
		}
		public static List<PickerObjectItem> WhirlpoolSpaBathDefectRisk
		{
			get
			{
				List<PickerObjectItem> pickerItems = PickerFromEnum(typeof(MyEnums.LegionellaEnums.WhirlpoolSpaBathDefectRisk));
				return pickerItems;
			}
		}
	}

	/// <summary>
	/// As with the defect and risk pickers, each property name matches the LegionellaEnums type it
	/// passes, spelling included. For example, OutletTempertureRecommendations passes
	/// OutletTempertureRecommendations.
	/// </summary>
	public class LegionellaRecommendationPickers
	{
		public static List<PickerObjectItem> CisternDefectRecommendations
		{
			get
			{
				List<PickerObjectItem> pickerItems = PickerFromEnum(typeof(MyEnums.LegionellaEnums.CisternDefectRecommendations));
				return pickerItems;
			}
		}
		public static List<PickerObjectItem> HotWaterRecommendations
		{
			get
			{
				List<PickerObjectItem> pickerItems = PickerFromEnum(typeof(MyEnums.LegionellaEnums.HotWaterRecommendations));
				return pickerItems;
			}
		}
		public static List<PickerObjectItem> OutletTempertureRecommendations
		{
			get
			{
				List<PickerObjectItem> pickerItems = PickerFromEnum(typeof(MyEnums.LegionellaEnums.OutletTempertureRecommendations));
				return pickerItems;
			}
		}
		public static List<PickerObjectItem> OutsideTapRecommendation
		{
			get
			{
				List<PickerObjectItem> pickerItems = PickerFromEnum(typeof(MyEnums.LegionellaEnums.OutsideTapRecommendation));
				return pickerItems;
			}
		}
		public static List<PickerObjectItem> ShowerDefectRecommendations
		{
			get
			{
				List<PickerObjectItem> pickerItems = PickerFromEnum(typeof(MyEnums.LegionellaEnums.ShowerDefectRecommendations));
				return pickerItems;
			}
		}
		public static List<PickerObjectItem> DeadLegRedudantRecommendation
		{
			get
			{
				List<PickerObjectItem> pickerItems = PickerFromEnum(typeof(MyEnums.LegionellaEnums.DeadLegRedudantRecommendation));
				return pickerItems;
			}
		}
		public static List<PickerObjectItem> LittleUsedOutletRecommendation
		{
			get
			{
				List<PickerObjectItem> pickerItems = PickerFromEnum(typeof(MyEnums.LegionellaEnums.LittleUsedOutletRecommendation));
				return pickerItems;
			}
		}
		public static List<PickerObjectItem> WhirlpoolSpaBathRecommendation
		{
			get
			{
				List<PickerObjectItem> pickerItems = PickerFromEnum(typeof(MyEnums.LegionellaEnums.WhirlpoolSpaBathRecommendation));
				return pickerItems;
			}
		}
	}
}
