/*
 * Derives wall and roof U-values for one extension of a survey by matching descriptive strings
 * against WallInfoTable and RoofInfoTable, then adjusting the value found. For walls, WallUValue
 * returns a value flagged as known, or else turns the construction, insulation type and thickness
 * into strings in GetWallRow, picks the column for the country, applies stone formulas and
 * dry-lining or sheltered-wall corrections, and may write an estimated wall thickness back onto
 * the extension. For roofs, RoofUValue picks a roof description and a search key (an insulation
 * thickness or the result of Get_Age), then applies Scotland values, a thatch correction and
 * thickness caps. RoofInfoTable must already hold PopulateRoofTableData's rows, since an empty
 * table makes every roof lookup return 0.0.
 */
using System;
using System.Linq;
using RSAP.MyEnums;
using RSAP.RdSAP;

namespace RSAP.Data
{
	public partial class AppendixS
	{
		/// <summary>
		/// Stores the main wall U-value on the extension, and the alternative wall's value only
		/// when AltPresent is set. When a U-value is flagged as known, WallUValue hands the stored
		/// figure back, so the assignment leaves it unchanged.
		/// </summary>
		public void CalculateWallValues(Survey_Class survey, int ext)
		{
			// The country field is cast straight to CountryCode, and a zero country makes
			// WallUValue return 0.0, which is then written into WallUValue.
			survey.Extensions[ext].WallUValue = WallUValue(survey.Extensions[ext], (SurveyEnums.CountryCode)survey.General.Country, false);

			if (survey.Extensions[ext].AltPresent)
				survey.Extensions[ext].AltWallUValue = WallUValue(survey.Extensions[ext], (SurveyEnums.CountryCode)survey.General.Country, true);

		}

		/// <summary>
		/// Builds three search strings (construction, insulation thickness in millimetres, age
		/// band) and returns the first WallInfoTable row that matches all three, or null if none
		/// matches. A nonzero overrideIns replaces the extension's stored thickness code, which
		/// lets WallUValue pass in a thickness chosen by the caller.
		/// </summary>
		WallTableData GetWallRow(Extension_Class extension, bool alternative, WallsEnums.WallInsulationThicknessCode overrideIns = 0)
		{
			WallTableData found = new WallTableData();
			// Any exception is swallowed, and the method then returns the default-constructed
			// WallTableData from above rather than null, so callers' null checks do not catch that
			// case.
			try
			{
				WallsEnums.WallConstructionCode construction;
				WallsEnums.WallInsulationCode type;
				WallsEnums.WallInsulationThicknessCode insulation;

				if (alternative)
				{
					construction = (WallsEnums.WallConstructionCode)extension.AltWallConstruction;
					type = (WallsEnums.WallInsulationCode)extension.AltWallInsulationType;
					insulation = (WallsEnums.WallInsulationThicknessCode)extension.AltWallInsulationThickness;
				}
				else
				{
					construction = (WallsEnums.WallConstructionCode)extension.WallConstruction;
					type = (WallsEnums.WallInsulationCode)extension.WallInsulation;
					insulation = (WallsEnums.WallInsulationThicknessCode)extension.WallInsulationThickness;
				}

				// Zero means no override, so callers that pass 0 or leave the default get the
				// stored thickness.
				if (overrideIns != 0)
					insulation = overrideIns;


				string strConstruction = "";
				// A construction code not listed here leaves strConstruction empty. Every string
				// contains "", so the lookup then matches any WallType and takes the first row
				// with the right age and thickness.
				switch (construction)
				{
					case WallsEnums.WallConstructionCode.Granite_or_whinstone:
						strConstruction = "Stone: Granite";
						break;
					case WallsEnums.WallConstructionCode.Sandstone:
						strConstruction = "Stone: Sandstone";
						break;
					case WallsEnums.WallConstructionCode.Solid_brick:
						strConstruction = "Solid Brick";
						break;
					case WallsEnums.WallConstructionCode.Cob_wall:
						strConstruction = "Cob";
						break;
					// Cavity walls are split on the insulation type: the three filled kinds become
					// "Filled Cavity" and any other type becomes "Unfilled-Cavity".
					case WallsEnums.WallConstructionCode.Cavity:
						switch (type)
						{
							case WallsEnums.WallInsulationCode.Filled_cavity:
							case WallsEnums.WallInsulationCode.Full_Fill:
							case WallsEnums.WallInsulationCode.Filled_Partial:
								strConstruction = "Filled Cavity";
								break;
							default:
								strConstruction = "Unfilled-Cavity";
								break;
						}
						break;
					case WallsEnums.WallConstructionCode.Timber_frame:
						strConstruction = "Timber Frame";
						break;
					case WallsEnums.WallConstructionCode.System_built:
						strConstruction = "System build";
						break;
					case WallsEnums.WallConstructionCode.Park_Home:
						strConstruction = "Park home";
						break;
				}

				string strInsulation;
				// The thickness string must equal InsThick exactly, so it uses plain numbers with
				// no unit.
				switch (type)
				{
					// These three types always search for "0", whatever thickness code is stored
					// or passed in.
					case WallsEnums.WallInsulationCode.Filled_cavity:
					case WallsEnums.WallInsulationCode.None:
					case WallsEnums.WallInsulationCode.Partial_fill:
						strInsulation = "0";
						break;
					// Every other type, including Filled_Partial and Full_Fill, takes its value
					// from the thickness code.
					default:
						switch (insulation)
						{
							case WallsEnums.WallInsulationThicknessCode._50mm:
								strInsulation = "50";
								break;

							case WallsEnums.WallInsulationThicknessCode._100mm:
								strInsulation = "100";
								break;

							case WallsEnums.WallInsulationThicknessCode._150mm:
								strInsulation = "150";
								break;

							case WallsEnums.WallInsulationThicknessCode._200mm:
								strInsulation = "200";
								break;

							// An unknown thickness is searched as 50 mm rather than 0.
							case WallsEnums.WallInsulationThicknessCode.Unknown:
								strInsulation = "50";
								break;

							default:
								strInsulation = "0";
								break;
						}
						break;
				}

				// Any insulated timber frame wall is searched at 50 mm. For example, a 150 mm code
				// with a non-zero type gives "150" above, and this line turns it into "50".
				if ((strConstruction == "Timber Frame") & (strInsulation != "0")) { strInsulation = "50"; }

				string strAge = Get_Age(extension.PropAge);
				// Park homes always search at zero insulation, overriding every thickness set
				// above.
				if (strConstruction == "Park home") { strInsulation = "0"; }

				// WallType is matched case-insensitively by substring, while AgeBand and InsThick
				// must match exactly. FirstOrDefault takes the first matching row in table order,
				// or null.
				WallTableData data = WallInfoTable.Where(
					b => b.WallType.ToLower().Contains(strConstruction.ToLower()) &
						 b.AgeBand == strAge &
						 b.InsThick == strInsulation
					).FirstOrDefault();

				found = data;
			}
			catch (Exception)
			{
				//Not much we can do here
			}
			return found;
		}
		/// <summary>
		/// Overload by extension index. It never sets forCalc, so a known alternative value comes
		/// back without the sheltered-wall adjustment.
		/// </summary>
		public double WallUValue(Survey_Class rdSAP, int extension, bool alternative, string thickness = null)
		{
			return WallUValue(rdSAP.Extensions[extension], (SurveyEnums.CountryCode)rdSAP.General.Country, alternative, thickness);
		}
	
		/// <summary>
		/// Returns a U-value rounded to two places, except that values flagged as known come back
		/// unrounded. The thickness argument accepts only "50 mm", "100 mm" or "150 mm". A side
		/// effect is that an unmeasured WallThickness or AltWallThickness is overwritten with the
		/// table estimate before it is used in the stone formulas.
		/// </summary>
		public double WallUValue(Extension_Class extension, SurveyEnums.CountryCode country, bool alternative = false, string thickness = null, bool forCalc = false)
		{
			double wallUValue = 0.0;
			// With no country set, nothing is looked up and no thickness is written back.
			if (country == 0) return wallUValue;

			WallsEnums.WallConstructionCode construction;
			WallsEnums.WallInsulationCode insulation;
			WallsEnums.WallInsulationThicknessCode insulationThick = WallsEnums.WallInsulationThicknessCode.Unknown;

			if (alternative)
			{
				// A known alternative value is adjusted for an unheated corridor only when forCalc
				// is true, so CalculateWallValues stores the raw figure and a calculation caller
				// can add the 0.4 resistance on top.
				if (extension.AltWallUValueKnown)
				{
					wallUValue = extension.AltWallUValue;
					if (extension.AltShelteredWall == 1 & forCalc)
						wallUValue = 1.0 / ((1.0 / wallUValue) + 0.4); //Adjust for unheated corridor
					return wallUValue;
				}

				construction = (WallsEnums.WallConstructionCode)extension.AltWallConstruction;
				insulation = (WallsEnums.WallInsulationCode)extension.AltWallInsulationType;
			}
			else
			{
				// A known main value is returned as stored, with no dry-lining or rounding.
				if (extension.WallUValueKnown) return extension.WallUValue;
			
				construction = (WallsEnums.WallConstructionCode)extension.WallConstruction;
				insulation = (WallsEnums.WallInsulationCode)extension.WallInsulation;
			}

			// Any other non-blank string leaves insulationThick as Unknown and passes it to
			// GetWallRow as an override. Whether it replaces the stored code depends on Unknown
			// being nonzero, because GetWallRow only overrides on a nonzero code.
			if (!String.IsNullOrWhiteSpace(thickness))
			{
				switch (thickness)
				{
					case "50 mm":
						insulationThick = WallsEnums.WallInsulationThicknessCode._50mm;
						break;
					case "100 mm":
						insulationThick = WallsEnums.WallInsulationThicknessCode._100mm;
						break;
					case "150 mm":
						insulationThick = WallsEnums.WallInsulationThicknessCode._150mm;
						break;
				}
			}

			else
			{
				// With no thickness string, 0 is passed on, so GetWallThickNess and GetWallRow use
				// the stored thickness code.
				insulationThick = 0;
			}

			// wallCalc picks a stone formula, and lookForDryLining allows the dry-lining
			// correction further down. Both are set only for uninsulated (As_built or Unknown)
			// stone, brick or cavity walls.
			WallCalc wallCalc = WallCalc.None;
			bool lookForDryLining = false;
			switch (construction)
			{
				case WallsEnums.WallConstructionCode.Granite_or_whinstone:
					if (insulation == WallsEnums.WallInsulationCode.As_built | insulation == WallsEnums.WallInsulationCode.Unknown)
					{
						// PropAge up to 4 uses the formula alone (GraniteA). PropAge 5 takes the
						// lower of the formula and the table value (GraniteB). Later ages keep
						// WallCalc.None and use the table value unchanged.
						if (extension.PropAge <= 4)
							wallCalc = WallCalc.GraniteA;
						else
						{
							if (extension.PropAge == 5) //1900 - 1929
								wallCalc = WallCalc.GraniteB;
						}
						// This is set for every age, but the dry-lining step below also requires
						// PropAge of 5 or less.
						lookForDryLining = true;
					}
					break;
				case WallsEnums.WallConstructionCode.Sandstone:
					if (insulation == WallsEnums.WallInsulationCode.As_built | insulation == WallsEnums.WallInsulationCode.Unknown)
					{
						if (extension.PropAge <= 4)
							wallCalc = WallCalc.SandStoneA;
						else
						{
							if (extension.PropAge == 5) //1900 - 1929
								wallCalc = WallCalc.SandStoneB;
						}
						lookForDryLining = true;
					}
					break;
				// Solid brick and cavity have no formula and qualify for dry lining only when
				// uninsulated.
				case WallsEnums.WallConstructionCode.Solid_brick:
				case WallsEnums.WallConstructionCode.Cavity:
					lookForDryLining = (insulation == WallsEnums.WallInsulationCode.As_built | insulation == WallsEnums.WallInsulationCode.Unknown);
					break;

			}

			// The estimate is written only when the surveyor did not measure the thickness, and it
			// uses the same override as the U-value lookup below. If no row matches,
			// GetWallThickNess writes 0.
			if (!alternative)
			{
				if (!extension.WallThicknessMeasured)
					extension.WallThickness = GetWallThickNess(extension, country, alternative, insulationThick);

			}
			else
			{
				if (!extension.AltWallThicknessMeasured)
					extension.AltWallThickness = GetWallThickNess(extension, country, alternative, insulationThick);

			}

			// This thickness feeds the stone formulas. A zero thickness gives the full 3.3 or 3.0
			// base.
			double wallThickness = !alternative ? extension.WallThickness : extension.AltWallThickness;

			WallTableData found = new WallTableData();
			// If no row matches, the method skips every adjustment and returns 0.0, even for
			// GraniteA or SandStoneA walls that would not use the table value.
			found = GetWallRow( extension, alternative, insulationThick);

			#region WallU

			if (found != null)
			{
				// Table path: Northern Ireland and Scotland have their own columns, and every
				// other country uses the England and Wales column.
				if (!(wallCalc == WallCalc.GraniteA) & !(wallCalc == WallCalc.SandStoneA))
				{
					if (country == SurveyEnums.CountryCode.Northern_Ireland)
					{
						wallUValue = found.WallUVal_NI;
					}
					else if (country == SurveyEnums.CountryCode.Scotland)
					{
						wallUValue = found.WallUVal_S;
					}
					else
					{
						wallUValue = found.WallUVal_EW;
					}

					if (wallCalc == WallCalc.GraniteB)
					{
						// Takes the lower of the table value and the granite formula. For example,
						// with a thickness of 500 the formula gives 3.3 - 1.0 = 2.3, so a table
						// value of 1.7 is kept and a value of 2.5 drops to 2.3.
						wallUValue = ((3.3 - 0.002 * wallThickness) < wallUValue ? (3.3 - 0.002 * wallThickness) : wallUValue);
					}
					if (wallCalc == WallCalc.SandStoneB)
					{
						wallUValue = ((3.0 - 0.002 * wallThickness) < wallUValue ? (3.0 - 0.002 * wallThickness) : wallUValue);
					}
				}
				else
				{
					// Formula only, with no table value. A 400 sandstone wall gives 3.0 - 0.8 =
					// 2.2.
					if (wallCalc == WallCalc.GraniteA) wallUValue = 3.3 - 0.002 * wallThickness;
					if (wallCalc == WallCalc.SandStoneA) wallUValue = 3.0 - 0.002 * wallThickness;
				}

				// Adds 0.17 of thermal resistance in series. For example, U = 2.3 becomes 1 /
				// (0.435 + 0.17) ≈ 1.65 after rounding. The alternative wall uses the
				// AltWallDryLined code, while the main wall uses the DryLining flag.
				if (lookForDryLining & extension.PropAge <= 5)
				{
					//Adjustment for plasterboard dry lining of pre 1930 stone or brick walls
					if (alternative)
					{
						if (extension.AltWallDryLined == 1) wallUValue = 1.0 / ((1.0 / wallUValue) + 0.17);
					}
					else
					{
						if (extension.DryLining) wallUValue = 1.0 / ((1.0 / wallUValue) + 0.17);
					}
				}


				// Only the alternative wall gets the 0.4 sheltered-wall resistance on this path.
				// For example, 1.65 becomes 1 / (0.606 + 0.4) ≈ 0.99.
				if (alternative & extension.AltShelteredWall == 1)
				{
					wallUValue = 1.0 / ((1.0 / wallUValue) + 0.4); //Adjust for unheated corridor
				}

			}

			// The result is rounded only here, after all adjustments.
			return Math.Round(wallUValue, 2);

			#endregion
		}
		 
		/// <summary>
		/// Overload by extension index that reads the country from the survey.
		/// </summary>
		public double GetWallThickNess(Survey_Class rdSAP, int extension, bool alternative, WallsEnums.WallInsulationThicknessCode insulation = 0)
		{
			return GetWallThickNess(rdSAP.Extensions[extension], (SurveyEnums.CountryCode)rdSAP.General.Country, alternative, insulation);
		}

		/// <summary>
		/// Returns the table's wall thickness for the same row GetWallRow selects, using the
		/// Scotland column for Scotland and the England and Wales column for every other country,
		/// including Northern Ireland. Returns 0 when no row matches.
		/// </summary>
		public double GetWallThickNess(Extension_Class extension, SurveyEnums.CountryCode country, bool alternative, WallsEnums.WallInsulationThicknessCode insulation = 0)
		{
			double wallThickness = 0;
			WallTableData found = GetWallRow(extension, alternative, insulation);

			if (found == null ) return wallThickness;

			wallThickness = country == SurveyEnums.CountryCode.Scotland ? Convert.ToDouble(found.WallThick_S) : Convert.ToDouble(found.WallThick_EW);

			return wallThickness;
		}

		/// <summary>
		/// Fills RoofInfoTable with two kinds of keys. Letters A to L are matched against the
		/// Get_Age result, and millimetre strings plus "None" are matched against the insulation
		/// thickness, which only pitched joists and thatched roofs use. Rows are appended on each
		/// call, and a lookup takes the first match in this order.
		/// </summary>
		private void PopulateRoofTableData()
		{
			//If UValue changes, may need to update UValue method below
			RoofInfoTable.Add(new RoofTableData { RoofType = "Pitched joists", SearchItem = "A", UValue = 2.3 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Pitched joists", SearchItem = "B", UValue = 2.3 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Pitched joists", SearchItem = "C", UValue = 2.3 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Pitched joists", SearchItem = "D", UValue = 2.3 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Pitched joists", SearchItem = "E", UValue = 1.5 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Pitched joists", SearchItem = "F", UValue = 0.68 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Pitched joists", SearchItem = "G", UValue = 0.4 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Pitched joists", SearchItem = "H", UValue = 0.3 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Pitched joists", SearchItem = "I", UValue = 0.26 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Pitched joists", SearchItem = "J", UValue = 0.16 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Pitched joists", SearchItem = "K", UValue = 0.16 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Pitched joists", SearchItem = "L", UValue = 0.16 });

			RoofInfoTable.Add(new RoofTableData { RoofType = "Pitched rafters", SearchItem = "A", UValue = 2.3 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Pitched rafters", SearchItem = "B", UValue = 2.3 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Pitched rafters", SearchItem = "C", UValue = 2.3 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Pitched rafters", SearchItem = "D", UValue = 2.3 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Pitched rafters", SearchItem = "E", UValue = 1.5 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Pitched rafters", SearchItem = "F", UValue = 0.68 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Pitched rafters", SearchItem = "G", UValue = 0.4 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Pitched rafters", SearchItem = "H", UValue = 0.35 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Pitched rafters", SearchItem = "I", UValue = 0.35 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Pitched rafters", SearchItem = "J", UValue = 0.2 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Pitched rafters", SearchItem = "K", UValue = 0.2 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Pitched rafters", SearchItem = "L", UValue = 0.18 });

			RoofInfoTable.Add(new RoofTableData { RoofType = "Flat roof", SearchItem = "A", UValue = 2.3 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Flat roof", SearchItem = "B", UValue = 2.3 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Flat roof", SearchItem = "C", UValue = 2.3 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Flat roof", SearchItem = "D", UValue = 2.3 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Flat roof", SearchItem = "E", UValue = 1.5 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Flat roof", SearchItem = "F", UValue = 0.68 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Flat roof", SearchItem = "G", UValue = 0.4 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Flat roof", SearchItem = "H", UValue = 0.35 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Flat roof", SearchItem = "I", UValue = 0.35 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Flat roof", SearchItem = "J", UValue = 0.25 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Flat roof", SearchItem = "K", UValue = 0.25 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Flat roof", SearchItem = "L", UValue = 0.18 });

			RoofInfoTable.Add(new RoofTableData { RoofType = "Room-in-roof", SearchItem = "A", UValue = 2.3 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Room-in-roof", SearchItem = "B", UValue = 2.3 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Room-in-roof", SearchItem = "C", UValue = 2.3 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Room-in-roof", SearchItem = "D", UValue = 2.3 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Room-in-roof", SearchItem = "E", UValue = 1.5 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Room-in-roof", SearchItem = "F", UValue = 0.8 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Room-in-roof", SearchItem = "G", UValue = 0.5 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Room-in-roof", SearchItem = "H", UValue = 0.35 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Room-in-roof", SearchItem = "I", UValue = 0.35 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Room-in-roof", SearchItem = "J", UValue = 0.3 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Room-in-roof", SearchItem = "K", UValue = 0.25 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Room-in-roof", SearchItem = "L", UValue = 0.18 });

			RoofInfoTable.Add(new RoofTableData { RoofType = "Thatched roof", SearchItem = "A", UValue = 0.35 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Thatched roof", SearchItem = "B", UValue = 0.35 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Thatched roof", SearchItem = "C", UValue = 0.35 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Thatched roof", SearchItem = "D", UValue = 0.35 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Thatched roof", SearchItem = "E", UValue = 0.35 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Thatched roof", SearchItem = "F", UValue = 0.35 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Thatched roof", SearchItem = "G", UValue = 0.35 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Thatched roof", SearchItem = "H", UValue = 0.35 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Thatched roof", SearchItem = "I", UValue = 0.35 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Thatched roof", SearchItem = "J", UValue = 0.3 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Thatched roof", SearchItem = "K", UValue = 0.25 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Thatched roof", SearchItem = "L", UValue = 0.18 });

			RoofInfoTable.Add(new RoofTableData { RoofType = "Thatched room-in-roof", SearchItem = "A", UValue = 0.25 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Thatched room-in-roof", SearchItem = "B", UValue = 0.25 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Thatched room-in-roof", SearchItem = "C", UValue = 0.25 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Thatched room-in-roof", SearchItem = "D", UValue = 0.25 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Thatched room-in-roof", SearchItem = "E", UValue = 0.25 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Thatched room-in-roof", SearchItem = "F", UValue = 0.25 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Thatched room-in-roof", SearchItem = "G", UValue = 0.25 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Thatched room-in-roof", SearchItem = "H", UValue = 0.25 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Thatched room-in-roof", SearchItem = "I", UValue = 0.25 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Thatched room-in-roof", SearchItem = "J", UValue = 0.25 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Thatched room-in-roof", SearchItem = "K", UValue = 0.25 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Thatched room-in-roof", SearchItem = "L", UValue = 0.18 });

			RoofInfoTable.Add(new RoofTableData { RoofType = "Park Home", SearchItem = "F", UValue = 1.7 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Park Home", SearchItem = "G", UValue = 0.6 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Park Home", SearchItem = "I", UValue = 0.35 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Park Home", SearchItem = "K", UValue = 0.3 });


			// Thickness-keyed rows exist only for "Pitched joists" and "Thatched roof". Any other
			// description with a thickness key would find no row, which is why RoofUValue switches
			// those descriptions to the age key.
			RoofInfoTable.Add(new RoofTableData { RoofType = "Pitched joists", SearchItem = "None", UValue = 2.3 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Pitched joists", SearchItem = "12", UValue = 1.5 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Pitched joists", SearchItem = "25", UValue = 1.0 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Pitched joists", SearchItem = "50", UValue = 0.68 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Pitched joists", SearchItem = "75", UValue = 0.5 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Pitched joists", SearchItem = "100", UValue = 0.40 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Pitched joists", SearchItem = "150", UValue = 0.3 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Pitched joists", SearchItem = "200", UValue = 0.21 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Pitched joists", SearchItem = "250", UValue = 0.17 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Pitched joists", SearchItem = "270", UValue = 0.16 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Pitched joists", SearchItem = "300", UValue = 0.14 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Pitched joists", SearchItem = "350", UValue = 0.12 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Pitched joists", SearchItem = "400", UValue = 0.11 });

			RoofInfoTable.Add(new RoofTableData { RoofType = "Thatched roof", SearchItem = "None", UValue = 0.35 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Thatched roof", SearchItem = "12", UValue = 0.32 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Thatched roof", SearchItem = "25", UValue = 0.30 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Thatched roof", SearchItem = "50", UValue = 0.25 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Thatched roof", SearchItem = "75", UValue = 0.22 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Thatched roof", SearchItem = "100", UValue = 0.20 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Thatched roof", SearchItem = "150", UValue = 0.17 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Thatched roof", SearchItem = "200", UValue = 0.14 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Thatched roof", SearchItem = "250", UValue = 0.12 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Thatched roof", SearchItem = "270", UValue = 0.12 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Thatched roof", SearchItem = "300", UValue = 0.11 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Thatched roof", SearchItem = "350", UValue = 0.10 });
			RoofInfoTable.Add(new RoofTableData { RoofType = "Thatched roof", SearchItem = "400", UValue = 0.09 });
		}

		/// <summary>
		/// Code 5 in PropertyType1 sets isParkHome, which changes which description RoofUValue
		/// searches for.
		/// </summary>
		public void CalculateRoofValues(Survey_Class survey, int ext)
		{
			//In the main energy calc, roof U values are only calculated if the RoofUValueKnown = false
			if (survey.Extensions[ext].RoofUValueKnown) return;
			bool isParkHome = survey.General.PropertyType1 == 5? true : false;

			survey.Extensions[ext].RoofUValue = RoofUValue(survey.Extensions[ext], (SurveyEnums.CountryCode)survey.General.Country, isParkHome);
		}

		/// <summary>
		/// The insulation thickness code sets the first key, RoofInsulation can replace it,
		/// RoofConstruction chooses the description, and park homes and age keys adjust both before
		/// the table lookup. Returns 0.0 for construction code 3 or when no row matches.
		/// </summary>
		public double RoofUValue(Extension_Class extension, SurveyEnums.CountryCode country, bool isParkHome)
		{
			string desc = "";
			string searchItem = "";
			double uValue;
			double add = 0.0;

			// A thickness code not listed here (for example 2) leaves searchItem empty, which
			// forces the age key below.
			switch (extension.RoofInsulationThickness)
			{
				case 1: //None
					searchItem = "None";
					break;
				case 3: //12mm
					searchItem = "12";
					break;
				case 4: //25mm
					searchItem = "25";
					break;
				case 5: //50 mm
					searchItem = "50";
					break;
				case 6: //75mm
					searchItem = "75";
					break;
				case 7: //100mm
					searchItem = "100";
					break;
				case 8://150mm
					searchItem = "150";
					break;
				case 9: //200mm
					searchItem = "200";
					break;
				case 10: //250mm
					searchItem = "250";
					break;
				case 13: //270mm
					searchItem = "270";
					break;
				case 11: //300mm
					searchItem = "300";
					break;
				case 14: //350mm
					searchItem = "350";
					break;
				case 15: //400mm
					searchItem = "400";
					break;
			}

			// Insulation code 2 clears the thickness key, so the age decides the value. Code 1
			// forces "None" whatever thickness was recorded.
			switch (extension.RoofInsulation)
			{
				case 2: //Limited insulation (assumed)
					searchItem = "";
					break;
				case 1: //None
					searchItem = "None";
					break;
			}

			//Searchitem will be insulation thickness
			//If no insulation then check later age
			switch (extension.RoofConstruction)
			{
				// For codes 4 and 5 the description depends on RoofInsulation. Codes 2 and 4
				// search the joist rows and codes 1 and 3 search the rafter rows. Any other code
				// leaves desc empty, and an empty desc matches whichever row with the same
				// SearchItem comes first in the table.
				case 4:
				case 5:
					switch (extension.RoofInsulation)
					{
						case 2: //as built
							desc = "Pitched joists";
							break;
						case 4: //Limited insulation depth
							desc = "Pitched joists";
							break;
						case 3: //Insulated at joists
							desc = "Pitched rafters";
							break;
						case 1: //None
							desc = "Pitched rafters";
							break;
					}
					break;
				case 2:
				case 8: //Flat
					desc = "Flat roof";
					break;
				case 6: //Thatched
					desc = "Thatched roof";
					break;
				case 3: //Roof room
					return 0.0;
			}

			// Park homes use the "Park Home" rows unless they have pitched joists with a real
			// thickness key, in which case they keep the joist thickness rows.
			if (isParkHome)
			{
				if (desc == "Pitched joists")
				{
					if (searchItem.Equals("None") | String.IsNullOrWhiteSpace(searchItem)) { desc = "Park Home"; }
				}
				else
				{
					desc = "Park Home";
				}
			}


			// Because & binds tighter than |, this reads (neither joists nor thatched) OR empty
			// key. For example, a flat roof recorded at 100 mm is still looked up by age letter,
			// while a joist roof at 100 mm keeps "100".
			if (!desc.Equals("Pitched joists") & !desc.Equals("Thatched roof") | String.IsNullOrWhiteSpace(searchItem))
			{
				searchItem = Get_Age(extension.PropAge);
			}

			// RoofType is matched case-insensitively by substring. "thatched room-in-roof" does
			// not contain "thatched roof", so those rows never match the thatched description.
			RoofTableData found = RoofInfoTable.Where(
				b => b.RoofType.ToLower().Contains(desc.ToLower()) & b.SearchItem == searchItem
				).FirstOrDefault();

			if (found == null ) return 0.0;

			uValue = found.UValue;
			// Scotland replaces only age-letter results: L on joists becomes 0.15, and K on any
			// other description except park homes becomes 0.2.
			if (country == SurveyEnums.CountryCode.Scotland)
			{
				if (searchItem == "L" & desc == "Pitched joists" && !(desc == "Park Home"))
				{
					uValue = 0.15;
				}

				if (searchItem == "K" & !(desc == "Pitched joists") && !(desc == "Park Home"))
				{
					uValue = 0.2;
				}

			}

			// For a thatched roof with insulation code 3, extra resistance is added in series for
			// thickness codes 2, 5, 7 and 8. For example, 0.35 with code 5 becomes 1 / (2.857 +
			// 0.7) ≈ 0.28.
			if (desc.Equals("Thatched roof") && extension.RoofInsulation == 3)
			{

				switch (extension.RoofInsulationThickness)
				{
					case 2:
					case 5:  //50 mm
						add = 0.7;
						break;
					case 7: //100mm
						add = 1.4;
						break;
					case 8://150mm
						add = 2.1;
						break;
				}

				if (!add.Equals(0.0))
				{
					uValue = (1.0 / ((1.0 / uValue) + add));
				}
			}

			// For insulation codes other than 1 and 2, rafter and flat roofs are capped by the
			// recorded thickness. For example, a flat roof whose age letter gives 2.3 drops to 0.4
			// when the thickness code is 7.
			if (!(extension.RoofInsulation == 1) & !(extension.RoofInsulation == 2))
			{
				//Check if u value has to be limited to thickness

				if (desc == "Pitched rafters" | desc == "Flat roof")
				{
					switch (extension.RoofInsulationThickness)
					{
						case 5:
							if (uValue > 0.68) uValue = 0.68;
							break;
						case 7:
							if (uValue > 0.4) uValue = 0.4;
							break;
						case 8:
							if (uValue > 0.3) uValue = 0.3;
							break;

					}
				}

			}
			// These two overrides run last, so with insulation code 1 they replace any table,
			// Scotland or thatch result for construction codes 4 and 6.
			if (extension.RoofConstruction == 4 & extension.RoofInsulation == 1) uValue = 2.3;
			if (extension.RoofConstruction == 6 & extension.RoofInsulation == 1) uValue = 0.35; 

			// Rounded here only. The early returns give an unrounded 0.0.
			return Math.Round(uValue, 2);

		}
	}

}
