/*
 * Checks a retrofit survey for missing or inconsistent answers and photos, and turns the results
 * into the RCR traffic-light flags. ValidateSurvey first clears the combined RCR list and the
 * header list. It then runs the main, ventilation, issues, historical and header checks in that
 * order. Each of the first four clears its own section list, fills it, and appends it to the
 * combined RCR list. The header check keeps its results separate and sets its own flag. The survey
 * flag is derived last, from whether any Red item reached the combined list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RSAP.MyEnums;
using RSAP.RdSAP;
using RSAP.UI.Controls;

namespace RSAP.Classes
{
	/// <summary>
	/// Integer answers of zero or less are treated throughout as "not answered". For some answers,
	/// the value 1 triggers a required follow-up field.
	/// </summary>
	public class RCRValidation : SurveyValidation
	{
		/// <summary>
		/// Finds the device image record whose RdSAP ID and survey GUID both match the current
		/// survey, and returns the names of its pictures. It is null when no record matches. The
		/// query runs again on every access, so each use below re-reads the local image data.
		/// </summary>
		List<string> SurveyPhotos
		{
			get
			{
				return (from k in LocalData.Instance.LocalUserDetails.DeviceImages where k.RDSAPID == _currentSurvey.General.RdSapID && k.SurveyGUID == _currentSurvey.Info.GUID select k).FirstOrDefault()?.Pictures.AsParallel().Select(k => k.ImageName).ToList();
			}
		}

		public RCRValidation(Survey_Class currentSurvey)
			: base(currentSurvey)
		{ }


		/// <summary>
		/// Clearing the combined RCR list here is what stops results from repeated validations
		/// piling up. The section methods only append to it, so calling one of them directly adds
		/// its items to the combined list a second time.
		/// </summary>
		public override void ValidateSurvey(Dictionary<string, Dictionary< string, List< ValidationItemClass >>> validationItems, Dictionary<string, MenuItem.ValidationFlag> validationFlags)
		{
			GetValidationItem(validationItems, ValidationEnums.ValidationItems.RCR).Clear();
			GetValidationItem(validationItems, ValidationEnums.ValidationItems.RCRHeaderDetails).Clear();



			//MAIN
			ValidateRCRMain(validationItems);
			//VENT
			ValidateRCRVentilation(validationItems);
			//ISSUES
			ValidateRCRIssues(validationItems);
			//HISTORICAL
			ValidateRCRHistoricalSignificance(validationItems);
			//HEADER
			ValidateRCRHeaderDetails(validationItems, validationFlags);


			// Only severity is checked. The survey flag turns Green as long as no item in the
			// combined list is Red, even if Amber items remain, and an empty list also gives
			// Green. Header items never reach this list, so they cannot affect this flag.
			if (GetValidationItem(validationItems, ValidationEnums.ValidationItems.RCR).All(k => k.ValidationSeverity != MenuItem.ValidationFlag.Red))
				validationFlags[MyEnums.ValidationEnums.ValidationFlags.RCRSurvey.ToString()] = MenuItem.ValidationFlag.Green;
			else
				validationFlags[MyEnums.ValidationEnums.ValidationFlags.RCRSurvey.ToString()] = MenuItem.ValidationFlag.Red;

		}

		/// <summary>
		/// Holds the top-level questions. Planning restrictions are required only when HeritageType
		/// is 2, and an issue location is required only when AnyIssues is 1.
		/// </summary>
		public void ValidateRCRMain(Dictionary<string, Dictionary<string, List< ValidationItemClass >>> validationItems)
		{
			GetValidationItem(validationItems, ValidationEnums.ValidationItems.RCRMain).Clear();


			if (_currentSurvey.RetrofitData.RiskPathway <= 0)
				GetValidationItem(validationItems, ValidationEnums.ValidationItems.RCRMain).Add(new ValidationItemClass { ValidationText = "Missing " + RetrofitStrings.RiskPathway });
			if (_currentSurvey.RetrofitData.HeritageType == 2 && _currentSurvey.RetrofitData.PlanningRestrictions <= 0)
				GetValidationItem(validationItems, ValidationEnums.ValidationItems.RCRMain).Add(new ValidationItemClass { ValidationText = "Missing " + RetrofitStrings.PlanningRestrictions });
			// A null source list and an empty one are both reported as missing.
			if (_currentSurvey.RetrofitData.PlanningInfoSource == null || !_currentSurvey.RetrofitData.PlanningInfoSource.Any())
				GetValidationItem(validationItems, ValidationEnums.ValidationItems.RCRMain).Add(new ValidationItemClass { ValidationText = "Missing " + RetrofitStrings.SourceOfPlanningInfo });
			if (_currentSurvey.RetrofitData.IsHighRise <= 0)
				GetValidationItem(validationItems, ValidationEnums.ValidationItems.RCRMain).Add(new ValidationItemClass { ValidationText = "Missing " + RetrofitStrings.HighRise });
			if (_currentSurvey.RetrofitData.SurveyWeather <= 0)
				GetValidationItem(validationItems, ValidationEnums.ValidationItems.RCRMain).Add(new ValidationItemClass { ValidationText = "Missing " + RetrofitStrings.SurveyWeatherQuestion });

			// Photo names are matched by prefix. For example, any picture whose name starts with
			// the external-photo prefix satisfies the external check, however many such pictures
			// exist.
			if (SurveyPhotos != null)
			{
				if (!SurveyPhotos.Any(k => k.StartsWith(RetrofitStrings.PhotoNameExternalPhotos)))
					GetValidationItem(validationItems, ValidationEnums.ValidationItems.RCRMain).Add(new ValidationItemClass { ValidationText = "Missing " + RetrofitStrings.ExternalPhotos });
				if (!SurveyPhotos.Any(k => k.StartsWith(RetrofitStrings.PhotoNameInternalPhotos)))
					GetValidationItem(validationItems, ValidationEnums.ValidationItems.RCRMain).Add(new ValidationItemClass { ValidationText = "Missing " + RetrofitStrings.InternalPhotos });
			}
			else
			{
				// With no image record at all, both photo categories are reported as missing.
				GetValidationItem(validationItems, ValidationEnums.ValidationItems.RCRMain).Add(new ValidationItemClass { ValidationText = "Missing " + RetrofitStrings.InternalPhotos });
				GetValidationItem(validationItems, ValidationEnums.ValidationItems.RCRMain).Add(new ValidationItemClass { ValidationText = "Missing " + RetrofitStrings.ExternalPhotos });
			}

			if (_currentSurvey.RetrofitData.AnyIssues <= 0)
				GetValidationItem(validationItems, ValidationEnums.ValidationItems.RCRMain).Add(new ValidationItemClass { ValidationText = "Missing " + RetrofitStrings.AnyIssuesQuestions });
			if (_currentSurvey.RetrofitData.AnyIssues == 1 && _currentSurvey.RetrofitData.IssueLocation <= 0)
				GetValidationItem(validationItems, ValidationEnums.ValidationItems.RCRMain).Add(new ValidationItemClass { ValidationText = "Missing " + RetrofitStrings.IssueLocation });

			// Appends to the combined list after all main checks, so the main items come first in
			// the RCR output.
			GetValidationItem(validationItems, ValidationEnums.ValidationItems.RCR).AddRange(GetValidationItem(validationItems, ValidationEnums.ValidationItems.RCRMain));
		}

		/// <summary>
		/// Unlike the other sections, this one writes to the survey. It creates an empty
		/// RetrofitData and Ventilation object when either is null, so the survey object is changed
		/// as a side effect of validating.
		/// </summary>
		public void ValidateRCRVentilation(Dictionary<string, Dictionary<string, List< ValidationItemClass >>> validationItems)
		{
			GetValidationItem(validationItems, ValidationEnums.ValidationItems.RCRVentilation).Clear();

			if (_currentSurvey.RetrofitData == null)
				_currentSurvey.RetrofitData = new Survey_Class.Retrofit();
			if (_currentSurvey.RetrofitData.Ventilation == null)
				_currentSurvey.RetrofitData.Ventilation = new Survey_Class.Retrofit.VentilationClass();

			Survey_Class.Retrofit.VentilationClass vent = _currentSurvey.RetrofitData.Ventilation;


			// Ventilation types are required only when ventilation is marked as existing.
			if (vent.VentilationExists && (vent.VentilationTypes == null || !vent.VentilationTypes.Any()))
				GetValidationItem(validationItems, ValidationEnums.ValidationItems.RCRVentilation).Add(new ValidationItemClass { ValidationText = "Missing " + RetrofitStrings.VentilationTypes });
			if (vent.NumberOfBedrooms <= 0)
				GetValidationItem(validationItems, ValidationEnums.ValidationItems.RCRVentilation).Add(new ValidationItemClass { ValidationText = "Missing " + RetrofitStrings.NumberOfBedrooms });
			// Zero occupants passes this check; only a negative count is reported.
			if (vent.NumberOfOccupants < 0)
				GetValidationItem(validationItems, ValidationEnums.ValidationItems.RCRVentilation).Add(new ValidationItemClass { ValidationText = "Missing " + RetrofitStrings.NumberOfOccupants });
			// Compares the combined count against occupants. For example, 2 children plus 1
			// elderly with 2 occupants gives 3 > 2, which is reported. 1 child plus 1 elderly with
			// 2 occupants passes. A disabled occupant is not added to this sum but is checked on
			// its own below.
			if (vent.NumberOfChildren + vent.NumberOfElderly > vent.NumberOfOccupants)
				GetValidationItem(validationItems, ValidationEnums.ValidationItems.RCRVentilation).Add(new ValidationItemClass { ValidationText = "Number of children and elderly exceeds number of occupants" });
			if (vent.NumberOfDisabled > vent.NumberOfOccupants)
				GetValidationItem(validationItems, ValidationEnums.ValidationItems.RCRVentilation).Add(new ValidationItemClass { ValidationText = "Number of disabled exceeds number of occupants" });
			
			if (vent.TotalFloorArea <= 0)
				GetValidationItem(validationItems, ValidationEnums.ValidationItems.RCRVentilation).Add(new ValidationItemClass { ValidationText = "Missing " + RetrofitStrings.TotalFloorArea });


			if (vent.AllRoomsOpenableWindows <= 0)
				GetValidationItem(validationItems, ValidationEnums.ValidationItems.RCRVentilation).Add(new ValidationItemClass { ValidationText = "Missing " + RetrofitStrings.OpenableWindows });

			// Window and trickle-vent counts are needed only when ventilation type code 3 has been
			// selected.
			if (vent.VentilationTypes != null && vent.VentilationTypes.Any(k => k == 3))
			{
				if (vent.NumberOfWindows <= 0)
					GetValidationItem(validationItems, ValidationEnums.ValidationItems.RCRVentilation).Add(new ValidationItemClass { ValidationText = "Missing " + RetrofitStrings.NumberOfWindows });
				if (vent.WindowsWithTrickleVents <= 0)
					GetValidationItem(validationItems, ValidationEnums.ValidationItems.RCRVentilation).Add(new ValidationItemClass { ValidationText = "Missing " + RetrofitStrings.WindowsWithTrickleVents });
			}

			if (vent.SufficientUndercuts <= 0)
				GetValidationItem(validationItems, ValidationEnums.ValidationItems.RCRVentilation).Add(new ValidationItemClass { ValidationText = "Missing " + RetrofitStrings.SufficientDoorUndercuts });
			if (vent.AllWetRoomsHaveExtractor <= 0)
				GetValidationItem(validationItems, ValidationEnums.ValidationItems.RCRVentilation).Add(new ValidationItemClass { ValidationText = "Missing " + RetrofitStrings.WetRoomsWithExtractor });
			// The dirty or blocked fans answer is skipped when AllWetRoomsHaveExtractor is 3. The
			// extraction-fan photo check below uses the same exemption.
			if (vent.AnyDirtyorBlockedFans <= 0 && vent.AllWetRoomsHaveExtractor != 3)
				GetValidationItem(validationItems, ValidationEnums.ValidationItems.RCRVentilation).Add(new ValidationItemClass { ValidationText = "Missing " + RetrofitStrings.DirtyBlockedExtractors });

			// An air permeability result is required only when the test is marked as done with the
			// value 1.
			if (_currentSurvey.RetrofitData.AirPermeabilityTested == 1 && _currentSurvey.RetrofitData.AirPermeabilityResult <= 0)
				GetValidationItem(validationItems, ValidationEnums.ValidationItems.RCRVentilation).Add(new ValidationItemClass { ValidationText = "Missing " + RetrofitStrings.AirPermeabilityTest });


			// Unlike the main section, a missing image record adds nothing here. The fan photo
			// check runs only when a record exists.
			if (SurveyPhotos != null)
			{
				if (vent.AllWetRoomsHaveExtractor != 3)
				{
					// Matched with Contains rather than a prefix, so the fan marker may appear
					// anywhere in the picture name.
					if (!SurveyPhotos.Any(k => k.Contains(RetrofitStrings.PhotoNameExtractionFans)))
						GetValidationItem(validationItems, ValidationEnums.ValidationItems.RCRVentilation).Add(new ValidationItemClass { ValidationText = "Missing " + RetrofitStrings.ExtractionFanPhotos });
				}
			}

			if (vent.VentilationMouldOrCondensation <= 0)
				GetValidationItem(validationItems, ValidationEnums.ValidationItems.RCRVentilation).Add(new ValidationItemClass { ValidationText = "Missing " + RetrofitStrings.CondensationorMould });


			GetValidationItem(validationItems, ValidationEnums.ValidationItems.RCR).AddRange(GetValidationItem(validationItems, ValidationEnums.ValidationItems.RCRVentilation));
		}

		/// <summary>
		/// Applies only when HeritageType is 1 or 2. For any other value, the method returns after
		/// clearing its list and before the append at the end, so no historical items reach the
		/// combined RCR list.
		/// </summary>
		public void ValidateRCRHistoricalSignificance(Dictionary<string, Dictionary<string, List< ValidationItemClass >>> validationItems)
		{
			GetValidationItem(validationItems, ValidationEnums.ValidationItems.RCRHistorical).Clear();

			if (_currentSurvey.RetrofitData.HeritageType != 2 && _currentSurvey.RetrofitData.HeritageType != 1)
				return;


			// The year built is free text, so null and empty text are both treated as missing.
			if (string.IsNullOrEmpty(_currentSurvey.RetrofitData.HistoricalSignificance.YearBuilt))
				GetValidationItem(validationItems, ValidationEnums.ValidationItems.RCRHistorical).Add(new ValidationItemClass { ValidationText = "Missing " + RetrofitStrings.HSYearBuilt });
			if (_currentSurvey.RetrofitData.HistoricalSignificance.LocalRecognition <= 0)
				GetValidationItem(validationItems, ValidationEnums.ValidationItems.RCRHistorical).Add(new ValidationItemClass { ValidationText = "Missing " + RetrofitStrings.HSLocalRecognitionQuestion });
			// Each "== 1" check here asks for explanatory notes when the question before it was
			// answered 1. Answering with any other positive value needs no notes.
			if (_currentSurvey.RetrofitData.HistoricalSignificance.LocalRecognition == 1 && string.IsNullOrEmpty(_currentSurvey.RetrofitData.HistoricalSignificance.LocalRecognitionNotes))
				GetValidationItem(validationItems, ValidationEnums.ValidationItems.RCRHistorical).Add(new ValidationItemClass { ValidationText = "Missing " + RetrofitStrings.HSLocalRecognitionNotes });

			if (_currentSurvey.RetrofitData.HistoricalSignificance.BuiltFrom <= 0)
				GetValidationItem(validationItems, ValidationEnums.ValidationItems.RCRHistorical).Add(new ValidationItemClass { ValidationText = "Missing " + RetrofitStrings.HSBuiltForm });
			if (_currentSurvey.RetrofitData.HistoricalSignificance.SettingSimilarToAdjacent <= 0)
				GetValidationItem(validationItems, ValidationEnums.ValidationItems.RCRHistorical).Add(new ValidationItemClass { ValidationText = "Missing " + RetrofitStrings.HSSettingSimiliarToAdjacent });
			if (_currentSurvey.RetrofitData.HistoricalSignificance.SettingSimilarToAdjacent == 1 && string.IsNullOrEmpty(_currentSurvey.RetrofitData.HistoricalSignificance.SettingSimilarToAdjacentNotes))
				GetValidationItem(validationItems, ValidationEnums.ValidationItems.RCRHistorical).Add(new ValidationItemClass { ValidationText = "Missing " + RetrofitStrings.HSSettingSimiliarToAdjacentNotes });
			if (_currentSurvey.RetrofitData.HistoricalSignificance.SettingImportanceOfLandscape <= 0)
				GetValidationItem(validationItems, ValidationEnums.ValidationItems.RCRHistorical).Add(new ValidationItemClass { ValidationText = "Missing " + RetrofitStrings.HSSettingTownscape });
			if (_currentSurvey.RetrofitData.HistoricalSignificance.SettingImportanceOfLandscape == 1 && string.IsNullOrEmpty(_currentSurvey.RetrofitData.HistoricalSignificance.SettingImportanceOfLandscapeNotes))
				GetValidationItem(validationItems, ValidationEnums.ValidationItems.RCRHistorical).Add(new ValidationItemClass { ValidationText = "Missing " + RetrofitStrings.HSSettingTownscapeNotes });

			if (_currentSurvey.RetrofitData.HistoricalSignificance.RoofSignificant <= 0)
				GetValidationItem(validationItems, ValidationEnums.ValidationItems.RCRHistorical).Add(new ValidationItemClass { ValidationText = "Missing " + RetrofitStrings.HSRoofCovering });
			if (_currentSurvey.RetrofitData.HistoricalSignificance.WallsSignificant <= 0)
				GetValidationItem(validationItems, ValidationEnums.ValidationItems.RCRHistorical).Add(new ValidationItemClass { ValidationText = "Missing " + RetrofitStrings.HSWallsExteriorWall });
			if (_currentSurvey.RetrofitData.HistoricalSignificance.WallFeaturesVisible <= 0)
				GetValidationItem(validationItems, ValidationEnums.ValidationItems.RCRHistorical).Add(new ValidationItemClass { ValidationText = "Missing " + RetrofitStrings.HSWallsVisibleFeatures });
			if (_currentSurvey.RetrofitData.HistoricalSignificance.WallsModified <= 0)
				GetValidationItem(validationItems, ValidationEnums.ValidationItems.RCRHistorical).Add(new ValidationItemClass { ValidationText = "Missing " + RetrofitStrings.HSWallsAppearanceModified });

			if (_currentSurvey.RetrofitData.HistoricalSignificance.InternalFeaturesSignificance <= 0)
				GetValidationItem(validationItems, ValidationEnums.ValidationItems.RCRHistorical).Add(new ValidationItemClass { ValidationText = "Missing " + RetrofitStrings.HSInternalFeaturesExternalWalls });
			if (_currentSurvey.RetrofitData.HistoricalSignificance.GroundFloorSignificance <= 0)
				GetValidationItem(validationItems, ValidationEnums.ValidationItems.RCRHistorical).Add(new ValidationItemClass { ValidationText = "Missing " + RetrofitStrings.HSInternalFeaturesGroundFloor });

			if (_currentSurvey.RetrofitData.HistoricalSignificance.SubstantialChanges <= 0)
				GetValidationItem(validationItems, ValidationEnums.ValidationItems.RCRHistorical).Add(new ValidationItemClass { ValidationText = "Missing " + RetrofitStrings.HSAlterations });
			// The message combines the alterations label with the notes-and-dates text, so it
			// differs from the plain "missing alterations" message above.
			if (_currentSurvey.RetrofitData.HistoricalSignificance.SubstantialChanges == 1 && string.IsNullOrEmpty(_currentSurvey.RetrofitData.HistoricalSignificance.SubstantialChangesNotes))
				GetValidationItem(validationItems, ValidationEnums.ValidationItems.RCRHistorical).Add(new ValidationItemClass { ValidationText = "Missing " + RetrofitStrings.HSAlterations + " " + Strings.NotesandDates });

			if (_currentSurvey.RetrofitData.HistoricalSignificance.PotentialToEnhance <= 0)
				GetValidationItem(validationItems, ValidationEnums.ValidationItems.RCRHistorical).Add(new ValidationItemClass { ValidationText = "Missing " + RetrofitStrings.HSEnhancement });

			GetValidationItem(validationItems, ValidationEnums.ValidationItems.RCR).AddRange(GetValidationItem(validationItems, ValidationEnums.ValidationItems.RCRHistorical));
		}

		/// <summary>
		/// Unlike the other sections, every item here has an explicit severity. Missing fields are
		/// Red, so they turn the survey flag Red; missing issue photos are only Amber.
		/// </summary>
		public void ValidateRCRIssues(Dictionary<string, Dictionary<string, List< ValidationItemClass >>> validationItems)
		{
			GetValidationItem(validationItems, ValidationEnums.ValidationItems.RCRInternalIssues).Clear();
			GetValidationItem(validationItems, ValidationEnums.ValidationItems.RCRExternalIssues).Clear();

			// When AnyIssues is not 1, both issue lists stay empty after the clear above, and only
			// empty lists are appended below.
			if (_currentSurvey.RetrofitData.AnyIssues == 1)
			{
				// The stored integer is cast to the enum. A value that matches none of the three
				// cases falls through without adding a "Missing Issues" item, although the
				// per-issue loops below still run.
				switch ((RetrofitEnums.IssueLocation)_currentSurvey.RetrofitData.IssueLocation)
				{
					case RetrofitEnums.IssueLocation.Both:
						// Both location lists are checked independently. An empty internal list
						// and an empty external list each add their own Red item.
						if (!_currentSurvey.RetrofitData.ExternalRetrofitIssues.Any())
							GetValidationItem(validationItems, ValidationEnums.ValidationItems.RCRExternalIssues).Add(new ValidationItemClass { ValidationText = "Missing Issues", ValidationSeverity = MenuItem.ValidationFlag.Red });
						if (!_currentSurvey.RetrofitData.InternalRetrofitIssues.Any())
							GetValidationItem(validationItems, ValidationEnums.ValidationItems.RCRInternalIssues).Add(new ValidationItemClass { ValidationText = "Missing Issues", ValidationSeverity = MenuItem.ValidationFlag.Red });
						break;
					case RetrofitEnums.IssueLocation.External:
						if (!_currentSurvey.RetrofitData.ExternalRetrofitIssues.Any())
							GetValidationItem(validationItems, ValidationEnums.ValidationItems.RCRExternalIssues).Add(new ValidationItemClass { ValidationText = "Missing Issues", ValidationSeverity = MenuItem.ValidationFlag.Red });
						break;
					case RetrofitEnums.IssueLocation.Internal:
						if (!_currentSurvey.RetrofitData.InternalRetrofitIssues.Any())
							GetValidationItem(validationItems, ValidationEnums.ValidationItems.RCRInternalIssues).Add(new ValidationItemClass { ValidationText = "Missing Issues", ValidationSeverity = MenuItem.ValidationFlag.Red });
						break;
				}



				// Every recorded issue in both lists is validated, whatever the chosen location.
				// For example, if the location is External, each internal issue already entered is
				// still checked.
				foreach (var intissue in _currentSurvey.RetrofitData.InternalRetrofitIssues)
				{
					// Each message includes the item's number, so several incomplete issues
					// produce separate, distinguishable entries.
					if (string.IsNullOrEmpty(intissue.DefectDescription))
						GetValidationItem(validationItems, ValidationEnums.ValidationItems.RCRInternalIssues).Add(new ValidationItemClass { ValidationText = "Missing Item " + intissue.ItemNumber + ": " + RetrofitStrings.DefectDescription, ValidationSeverity = MenuItem.ValidationFlag.Red });
					if (string.IsNullOrEmpty(intissue.InternalDefectLocation))
						GetValidationItem(validationItems, ValidationEnums.ValidationItems.RCRInternalIssues).Add(new ValidationItemClass { ValidationText = "Missing Item " + intissue.ItemNumber + ": " + RetrofitStrings.DefectLocation, ValidationSeverity = MenuItem.ValidationFlag.Red });
					if (intissue.PriorAction <= 0)
						GetValidationItem(validationItems, ValidationEnums.ValidationItems.RCRInternalIssues).Add(new ValidationItemClass { ValidationText = "Missing Item " + intissue.ItemNumber + ": " + RetrofitStrings.ActionPriorToRetrofitWork, ValidationSeverity = MenuItem.ValidationFlag.Red });
					if (intissue.TypeOfDefect <= 0)
						GetValidationItem(validationItems, ValidationEnums.ValidationItems.RCRInternalIssues).Add(new ValidationItemClass { ValidationText = "Missing Item " + intissue.ItemNumber + ": " + RetrofitStrings.TypeOfDefect, ValidationSeverity = MenuItem.ValidationFlag.Red });

					// The issue's number is formatted into the internal photo name pattern, and
					// any picture whose name starts with that result counts. With no image record
					// at all, every issue is reported as missing photos.
					if (SurveyPhotos == null || !SurveyPhotos.Any(k => k.StartsWith(string.Format(RetrofitStrings.PhotoNameInternalIssueLinePhoto, intissue.ItemNumber))))
						GetValidationItem(validationItems, ValidationEnums.ValidationItems.RCRInternalIssues).Add(new ValidationItemClass { ValidationText = "Missing Item " + intissue.ItemNumber + ": photos", ValidationSeverity = MenuItem.ValidationFlag.Amber });
				}
				foreach (var extissue in _currentSurvey.RetrofitData.ExternalRetrofitIssues)
				{
					if (string.IsNullOrEmpty(extissue.DefectDescription))
						GetValidationItem(validationItems, ValidationEnums.ValidationItems.RCRExternalIssues).Add(new ValidationItemClass { ValidationText = "Missing Item " + extissue.ItemNumber + ": " + RetrofitStrings.DefectDescription, ValidationSeverity = MenuItem.ValidationFlag.Red });
					// The external location is a coded integer, whereas the internal location
					// above is free text. This is why the two use different empty checks.
					if (extissue.ExternalDefectLocation <= 0)
						GetValidationItem(validationItems, ValidationEnums.ValidationItems.RCRExternalIssues).Add(new ValidationItemClass { ValidationText = "Missing Item " + extissue.ItemNumber + ": " + RetrofitStrings.DefectLocation, ValidationSeverity = MenuItem.ValidationFlag.Red });
					if (extissue.PriorAction <= 0)
						GetValidationItem(validationItems, ValidationEnums.ValidationItems.RCRExternalIssues).Add(new ValidationItemClass { ValidationText = "Missing Item " + extissue.ItemNumber + ": " + RetrofitStrings.ActionPriorToRetrofitWork, ValidationSeverity = MenuItem.ValidationFlag.Red });
					if (extissue.TypeOfDefect <= 0)
						GetValidationItem(validationItems, ValidationEnums.ValidationItems.RCRExternalIssues).Add(new ValidationItemClass { ValidationText = "Missing Item " + extissue.ItemNumber + ": " + RetrofitStrings.TypeOfDefect, ValidationSeverity = MenuItem.ValidationFlag.Red });

					if (SurveyPhotos == null || !SurveyPhotos.Any(k => k.StartsWith(string.Format(RetrofitStrings.PhotoNameExternalIssueLinePhoto, extissue.ItemNumber))))
						GetValidationItem(validationItems, ValidationEnums.ValidationItems.RCRExternalIssues).Add(new ValidationItemClass { ValidationText = "Missing Item " + extissue.ItemNumber + ": photos", ValidationSeverity = MenuItem.ValidationFlag.Amber });
				}
			}

			// Internal issue items are appended before external ones, so they appear in that order
			// in the combined list.
			GetValidationItem(validationItems, ValidationEnums.ValidationItems.RCR).AddRange(GetValidationItem(validationItems, ValidationEnums.ValidationItems.RCRInternalIssues));
			GetValidationItem(validationItems, ValidationEnums.ValidationItems.RCR).AddRange(GetValidationItem(validationItems, ValidationEnums.ValidationItems.RCRExternalIssues));
		}

		/// <summary>
		/// Results stay in the header list and are never appended to the combined RCR list. They
		/// decide only the header flag set at the end of this method.
		/// </summary>
		public void ValidateRCRHeaderDetails(Dictionary<string, Dictionary<string, List< ValidationItemClass >>> validationItems, Dictionary<string, MenuItem.ValidationFlag> validationFlags)
		{
			GetValidationItem(validationItems, ValidationEnums.ValidationItems.RCRHeaderDetails).Clear();

			if (string.IsNullOrEmpty(_currentSurvey.RetrofitData.TrustmarkLicenseNumber))
				GetValidationItem(validationItems, ValidationEnums.ValidationItems.RCRHeaderDetails).Add(new ValidationItemClass { ValidationText = "Missing " + RetrofitStrings.TmarkLicKeyNo });

			// The four address parts are reported as one item. A missing city alone and all four
			// missing give the same single message.
			if (string.IsNullOrEmpty(_currentSurvey.General.AddressLine1) ||
				string.IsNullOrEmpty(_currentSurvey.General.City) ||
				_currentSurvey.General.Country <= 0 ||
				string.IsNullOrEmpty(_currentSurvey.General.PostCode))
				GetValidationItem(validationItems, ValidationEnums.ValidationItems.RCRHeaderDetails).Add(new ValidationItemClass { ValidationText = "Missing " + RetrofitStrings.AddressValidation });

			// Only the calendar dates are compared, so a later time on today's date is allowed. A
			// date in the future adds an item with no explicit severity. Any other date adds an
			// Amber reminder, so this list is never empty after this method runs.
			if (_currentSurvey.Info.InspectionDate.Date > DateTime.Now.Date)
				GetValidationItem(validationItems, ValidationEnums.ValidationItems.RCRHeaderDetails).Add(new ValidationItemClass { ValidationText = "Date must not be in the future" });
			else
				GetValidationItem(validationItems, ValidationEnums.ValidationItems.RCRHeaderDetails).Add(new ValidationItemClass { ValidationText = "Please ensure date of inspection is correct before proceeding", ValidationSeverity = MenuItem.ValidationFlag.Amber });



			// The reminder above is Amber, so it never turns this flag Red on its own. The header
			// flag is Green whenever no item carries Red.
			if (GetValidationItem(validationItems, ValidationEnums.ValidationItems.RCRHeaderDetails).All(k => k.ValidationSeverity != MenuItem.ValidationFlag.Red))
				validationFlags[MyEnums.ValidationEnums.ValidationFlags.RCRHeader.ToString()] = MenuItem.ValidationFlag.Green;
			else
				validationFlags[MyEnums.ValidationEnums.ValidationFlags.RCRHeader.ToString()] = MenuItem.ValidationFlag.Red;

		}

		/// <summary>
		/// Gives the starting flag state. The header and survey flags begin Red until a validation
		/// run sets them. The photos flag, keyed by the Photos item name, begins Green.
		/// </summary>
		public override Dictionary<string, MenuItem.ValidationFlag> SetValidationFlags()
		{
			return new Dictionary<string, MenuItem.ValidationFlag> {
				{ ValidationEnums.ValidationFlags.RCRHeader.ToString(), MenuItem.ValidationFlag.Red },
				{ ValidationEnums.ValidationFlags.RCRSurvey.ToString(), MenuItem.ValidationFlag.Red },
				{ ValidationEnums.ValidationItems.Photos.ToString(), MenuItem.ValidationFlag.Green }
			};
		}

		/// <summary>
		/// Returns one entry that maps the RCRMain item name to the enum type that defines it.
		/// </summary>
		public override Dictionary<string, Type> ErrorsToCheckFor()
		{
			Dictionary<string, Type> toReturn = new Dictionary<string, Type>();

			toReturn.Add(MyEnums.ValidationEnums.ValidationItems.RCRMain.ToString(), typeof(MyEnums.ValidationEnums.ValidationItems));

			return toReturn;
		}
		/// <summary>
		/// The requested item is ignored. Validating any single section reruns every RCR check and
		/// recomputes both flags.
		/// </summary>
		public override void ValidateSection(MyEnums.ValidationEnums.ValidationItems item, Dictionary<string, Dictionary< string, List< ValidationItemClass >>> validationItems, Dictionary<string, MenuItem.ValidationFlag> validationFlags)
		{
			ValidateSurvey(validationItems, validationFlags);
		}
	}
}
