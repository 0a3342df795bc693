/*
 * Converts a deserialized EnergyPerformanceCertificate into a Survey_Class, mostly by translating
 * generated enum members such as Item1 into the survey's integer codes. ConvertToSurvey stores the
 * certificate and a new survey in two fields. It then waits for the user to choose a survey type
 * in a popup and runs the section converters in a fixed order, each reading the certificate field
 * and writing the survey field. Dims hands every building part to the wall, roof and room-in-roof
 * helpers, and RoofRoom grows its area lists through RoofArea. CheckFuel and SEDBUKFull are shared
 * lookups for fuel codes and for padded product index numbers.
 */
using RSAP;
using RdSAP;
using Rsap.Schema;
using RSAP.RdSAP10;
using RSAP.Services.Schema;
using PumpAge = RdSAP.PumpAge;
using StorageHeater = RdSAP.StorageHeater;
using static RSAP.MyEnums.HeatingEnums;
using RSAP.RdSAP;
using RSAP.UI.Controls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using static RSAP.MyEnums.SurveyObjectEnums;
using static RSAP.RdSAP.Heating_Class;

namespace CalculationTesting.Converters
{
    /// <summary>
    /// Keeps no state between conversions apart from the two fields below, and ConvertToSurvey
    /// overwrites both before any helper runs. Every helper except CheckFuel, SEDBUKFull and
    /// RoofArea reads or writes those fields instead of taking arguments for them. Calling such a
    /// helper directly, before ConvertToSurvey has set the fields, therefore has nothing to work
    /// on.
    /// </summary>
    public class V17ToSurvey
    {
        /// <summary>
        /// Source certificate for the current conversion. Every section method reads from it, and
        /// most go straight through nested parts such as SAPData.SAPPropertyDetails without null
        /// checks, so those parts must be present in the input.
        /// </summary>
        EnergyPerformanceCertificate _v17;
        /// <summary>
        /// Survey being filled for the current conversion. It is created by
        /// SurveyFunctions.SurveyConstructor and then changed in place by every section method. A
        /// section that runs later therefore overwrites any field an earlier section already wrote,
        /// for example ConservatoryType, which Conservatory can replace after GeneralOtherDetails
        /// has set it.
        /// </summary>
        Survey_Class _survey;

        /// <summary>
        /// Converts a V17 XML to a RSAP2018 survey Class
        /// </summary>
        public async Task<Survey_Class> ConvertToSurvey(EnergyPerformanceCertificate v17)
        {
            // Both fields must be set before the popup and the section converters run, because
            // none of those methods takes the certificate or the survey as an argument.
            _v17 = v17;
            // A new survey is built on every call, so values from a previous conversion on the
            // same instance do not carry over into this one.
            _survey = SurveyFunctions.SurveyConstructor(0);
            
            // Awaited before any data is copied. The method does not continue until the user has
            // closed the survey-type popup and Info.SurveyType has been set from the choice.
            await GetSurveyType();

            // The order of the calls below matters wherever two sections write the same field.
            // GeneralOtherDetails sets ConservatoryType first and Conservatory may replace it.
            // Water fills WaterHeating before WWHRS and SolarWater add to its sub-objects.
            GeneralOtherDetails();
            // Dims creates any extension entries the survey lacks and then fills them through
            // Walls, AltWall, Roofs and RoofRoom. All four index Extensions by the zero-based
            // position of the building part in the certificate.
            Dims();
            // Heating writes into MainHeating by position, pairing the first certificate system
            // with entry 0, the second with entry 1, and so on.
            Heating();
            Water();
            SolarWater();
            WWHRS();
            Turbines();
            Flat();
            Conservatory();
            Addendums();
            Assessor();
            // PV reads PhotovoltaicSupply.Items[0] without a length check, so the certificate must
            // carry at least one photovoltaic item: either array details or a none-or-no-details
            // record.
            PV();
            SpecialFeatures();
            
            // Returns the same instance that SurveyConstructor created, now filled by all the
            // sections above.
            return _survey;
        }

        async Task GetSurveyType()
        {
            // The popup is created for the V17 choice type, and it exposes the user's pick through
            // GetSelectedSurvey once it has been dismissed.
            NewSurveySelection v17typeSelector = new NewSurveySelection(SurveyChoiceType.V17);

            // PushAsync completes once the popup has been shown, not when it is dismissed. The
            // method therefore still has to wait for the Disappearing event below.
            await Rg.Plugins.Popup.Services.PopupNavigation.Instance.PushAsync(v17typeSelector);

            // Handlers on an event run in the order they were subscribed. SurveyTypeSelected
            // therefore copies the chosen type into the survey before the completion handler added
            // next lets ConvertToSurvey continue.
            v17typeSelector.Disappearing += SurveyTypeSelected;
            // The TaskCompletionSource turns the Disappearing event into an awaitable task.
            // TrySetResult is used so that a second Disappearing raise does nothing instead of
            // throwing InvalidOperationException.
            var selected = new TaskCompletionSource<bool>();
            v17typeSelector.Disappearing += (sender, e) => selected.TrySetResult(true);
            // Suspends until the popup disappears. There is no timeout, so the conversion waits
            // for as long as the popup stays open.
            await selected.Task;
        }
        async void SurveyTypeSelected(object sender, EventArgs e)
        {
            // Reads the choice from the popup that raised the event. The cast relies on the sender
            // being the NewSurveySelection instance that GetSurveyType subscribed to.
            _survey.Info.SurveyType = (sender as NewSurveySelection).GetSelectedSurvey;
        }
        void GeneralOtherDetails()
        {
            // Copies report header, energy source and property detail fields into the General,
            // Info, OtherDetails, Openings, Age, Renewable and Conservatory sections. Where a
            // switch below has no default label, an unlisted code leaves the survey's constructor
            // value in place, so those fields never end up blank because of an unexpected code.
            ReportHeader header = _v17.ReportHeader;

            // RPD falls back to the first disclosure code when the header has no
            // RelatedPartyDisclosure element at all.
            DisclosureCode disclosure = DisclosureCode.Item1;
            if (header.RelatedPartyDisclosure != null)
            {
                // The element's Item is cast straight to DisclosureCode. Its underlying value has
                // to match one of that enum's members for the switch below to pick a specific
                // case; otherwise the default is taken.
                disclosure = (DisclosureCode)header.RelatedPartyDisclosure.Item;
            }
            else
                disclosure = DisclosureCode.Item1;
            
            // DisclosureCode.ItemN gives RPD N for N from 1 to 7. Anything else, including a cast
            // value outside the enum's members, falls back to 1.
            switch (disclosure)
            {
                case DisclosureCode.Item1:
                    _survey.General.RPD = 1;
                    break;
                case DisclosureCode.Item2:
                    _survey.General.RPD = 2;
                    break;
                case DisclosureCode.Item3:
                    _survey.General.RPD = 3;
                    break;
                case DisclosureCode.Item4:
                    _survey.General.RPD = 4;
                    break;
                case DisclosureCode.Item5:
                    _survey.General.RPD = 5;
                    break;
                case DisclosureCode.Item6:
                    _survey.General.RPD = 6;
                    break;
                case DisclosureCode.Item7:
                    _survey.General.RPD = 7;
                    break;
                default:
                    _survey.General.RPD = 1;
                    break;
            }

            // Region is stored as a display string, not as a number. A region code other than the
            // twenty-four listed leaves the survey's existing region as it is.
            switch (_v17.ReportHeader.RegionCode)
            {
                case UKRegionCode.Item1:
                    _survey.General.Region = "Borders";
                    break;
                case UKRegionCode.Item2:
                    _survey.General.Region = "East Anglia";
                    break;
                case UKRegionCode.Item3:
                    _survey.General.Region = "East Pennines";
                    break;
                case UKRegionCode.Item4:
                    _survey.General.Region = "East Scotland";
                    break;
                case UKRegionCode.Item5:
                    _survey.General.Region = "Highland";
                    break;
                case UKRegionCode.Item6:
                    _survey.General.Region = "Midlands";
                    break;
                case UKRegionCode.Item7:
                    _survey.General.Region = "North East England";
                    break;
                case UKRegionCode.Item8:
                    _survey.General.Region = "North East Scotland";
                    break;
                case UKRegionCode.Item9:
                    _survey.General.Region = "North West England";
                    break;
                case UKRegionCode.Item10:
                    _survey.General.Region = "Northern Ireland";
                    break;
                case UKRegionCode.Item11:
                    _survey.General.Region = "Orkney";
                    break;
                case UKRegionCode.Item12:
                    _survey.General.Region = "Severn valley";
                    break;
                case UKRegionCode.Item13:
                    _survey.General.Region = "Shetland";
                    break;
                case UKRegionCode.Item14:
                    _survey.General.Region = "South East England";
                    break;
                case UKRegionCode.Item15:
                    _survey.General.Region = "South West England";
                    break;
                case UKRegionCode.Item16:
                    _survey.General.Region = "South England";
                    break;
                case UKRegionCode.Item17:
                    _survey.General.Region = "Thames valley";
                    break;
                case UKRegionCode.Item18:
                    _survey.General.Region = "Wales";
                    break;
                case UKRegionCode.Item19:
                    _survey.General.Region = "West Pennines";
                    break;
                case UKRegionCode.Item20:
                    _survey.General.Region = "West Scotland";
                    break;
                case UKRegionCode.Item21:
                    _survey.General.Region = "Western Isles";
                    break;
                case UKRegionCode.Item22:
                    _survey.General.Region = "Jersey";
                    break;
                case UKRegionCode.Item23:
                    _survey.General.Region = "Guernsey";
                    break;
                case UKRegionCode.Item24:
                    _survey.General.Region = "Isle of Man";
                    break;
            }

            // Country is written to both General.Country and Info.CountryCode, so the two always
            // hold the same value after this switch. Any country code other than the three listed
            // leaves both unchanged.
            switch (_v17.ReportHeader.CountryCode)
            {
                case UKCountryCode.NIR:
                    _survey.General.Country = 4;
                    _survey.Info.CountryCode = 4;
                    break;
                case UKCountryCode.SCT:
                    _survey.General.Country = 3;
                    _survey.Info.CountryCode = 3;
                    break;
                case UKCountryCode.EAW:
                    _survey.General.Country = 1;
                    _survey.Info.CountryCode = 1;
                    break;
            }

            _survey.General.RRN = _v17.ReportHeader.RRN;

            // Only language codes 1 and 2 are recognised. Any other value keeps the survey's
            // existing EPCLanguage.
            switch (_v17.ReportHeader.LanguageCode)
            {
                case LanguageCode.Item1:
                    _survey.General.EPCLanguage = 1;
                    break;
                case LanguageCode.Item2:
                    _survey.General.EPCLanguage = 2;
                    break;
            }

            // The header date is copied first and checked afterwards. DateTime.Now.AddYears(-2000)
            // lies far before any real inspection, so an unset value such as DateTime.MinValue
            // falls below it and is replaced with the current time.
            _survey.Info.InspectionDate = _v17.ReportHeader.InspectionDate;
            if (_survey.Info.InspectionDate < DateTime.Now.AddYears(-2000))
                _survey.Info.InspectionDate = DateTime.Now;

            // Transaction stores the number carried by the matching code. Only codes 1, 2, 5 and 8
            // to 13 are handled, and any other code leaves Transaction as it was.
            switch (_v17.ReportHeader.TransactionType)
            {
                case TransactionType.Item1:
                    _survey.General.Transaction = 1;
                    break;
                case TransactionType.Item2:
                    _survey.General.Transaction = 2;
                    break;
                case TransactionType.Item5:
                    _survey.General.Transaction = 5;
                    break;
                case TransactionType.Item8:
                    _survey.General.Transaction = 8;
                    break;
                case TransactionType.Item9:
                    _survey.General.Transaction = 9;
                    break;
                case TransactionType.Item10:
                    _survey.General.Transaction = 10;
                    break;
                case TransactionType.Item11:
                    _survey.General.Transaction = 11;
                    break;
                case TransactionType.Item12:
                    _survey.General.Transaction = 12;
                    break;
                case TransactionType.Item13:
                    _survey.General.Transaction = 13;
                    break;
            }

            // Tenure codes 1 to 3 map to the same numbers, and every other value becomes 4.
            switch (_v17.ReportHeader.Tenure)
            {
                case TenureCode.Item1:
                    _survey.General.Tenure = 1;
                    break;
                case TenureCode.Item2:
                    _survey.General.Tenure = 2;
                    break;
                case TenureCode.Item3:
                    _survey.General.Tenure = 3;
                    break;
                default:
                    _survey.General.Tenure = 4;
                    break;
            }

            // Meter types 1 to 5 keep their numbers, and anything else is recorded as 3.
            switch (_v17.SAPData.SAPPropertyDetails.SAPEnergySource.MeterType)
            {
                case ElectricMeterTypeCode.Item1:
                    _survey.OtherDetails.MeterType = 1;
                    break;
                case ElectricMeterTypeCode.Item2:
                    _survey.OtherDetails.MeterType = 2;
                    break;
                case ElectricMeterTypeCode.Item3:
                    _survey.OtherDetails.MeterType = 3;
                    break;
                case ElectricMeterTypeCode.Item4:
                    _survey.OtherDetails.MeterType = 4;
                    break;
                case ElectricMeterTypeCode.Item5:
                    _survey.OtherDetails.MeterType = 5;
                    break;
                default:
                    _survey.OtherDetails.MeterType = 3;
                    break;
            }

            // PropertyType1 is shifted by one from the source: Item0 becomes 1 and Item4 becomes
            // 5. An unlisted code leaves the field unchanged.
            switch (header.PropertyType)
            {
                case PropertyTypeCode.Item0:
                    _survey.General.PropertyType1 = 1;
                    break;
                case PropertyTypeCode.Item1:
                    _survey.General.PropertyType1 = 2;
                    break;
                case PropertyTypeCode.Item2:
                    _survey.General.PropertyType1 = 3;
                    break;
                case PropertyTypeCode.Item3:
                    _survey.General.PropertyType1 = 4;
                    break;
                case PropertyTypeCode.Item4:
                    _survey.General.PropertyType1 = 5;
                    break;
            }
            // Built-form codes 1 to 6 map to PropertyType2 with the same numbers. Any other code
            // keeps the constructor value.
            switch (_v17.SAPData.SAPPropertyDetails.BuiltForm)
            {
                case SAPBuiltFormCode.Item1:
                    _survey.General.PropertyType2 = 1;
                    break;
                case SAPBuiltFormCode.Item2:
                    _survey.General.PropertyType2 = 2;
                    break;
                case SAPBuiltFormCode.Item3:
                    _survey.General.PropertyType2 = 3;
                    break;
                case SAPBuiltFormCode.Item4:
                    _survey.General.PropertyType2 = 4;
                    break;
                case SAPBuiltFormCode.Item5:
                    _survey.General.PropertyType2 = 5;
                    break;
                case SAPBuiltFormCode.Item6:
                    _survey.General.PropertyType2 = 6;
                    break;
            }

            //Openings
            _survey.Age.NumberOfExtension = Convert.ToInt32(_v17.SAPData.SAPPropertyDetails.ExtensionsCount);
            _survey.Openings.MultipleGlazedProportion = Convert.ToDouble(_v17.SAPData.SAPPropertyDetails.MultipleGlazedProportion);
            // Glazing types 1 to 8 keep their numbers, and an unrecognised type defaults to 5.
            switch (_v17.SAPData.SAPPropertyDetails.MultipleGlazingType)
            {
                case SAPGlazingTypeCode.Item1:
                    _survey.Openings.WindowMultipleGlazedType = 1;
                    break;
                case SAPGlazingTypeCode.Item2:
                    _survey.Openings.WindowMultipleGlazedType = 2;
                    break;
                case SAPGlazingTypeCode.Item3:
                    _survey.Openings.WindowMultipleGlazedType = 3;
                    break;
                case SAPGlazingTypeCode.Item4:
                    _survey.Openings.WindowMultipleGlazedType = 4;
                    break;
                case SAPGlazingTypeCode.Item5:
                    _survey.Openings.WindowMultipleGlazedType = 5;
                    break;
                case SAPGlazingTypeCode.Item6:
                    _survey.Openings.WindowMultipleGlazedType = 6;
                    break;
                case SAPGlazingTypeCode.Item7:
                    _survey.Openings.WindowMultipleGlazedType = 7;
                    break;
                case SAPGlazingTypeCode.Item8:
                    _survey.Openings.WindowMultipleGlazedType = 8;
                    break;
                default:
                    _survey.Openings.WindowMultipleGlazedType = 5;
                    break;
            }

            _survey.Openings.PVCWindowFrames = _v17.SAPData.SAPPropertyDetails.PVCWindowFrames;

            //Glazing gap
            if (_v17.SAPData.SAPPropertyDetails.PVCWindowFramesSpecified)
            {
                // The gap is read only when PVCWindowFramesSpecified is set. Item6, Item12 and
                // Item16 become 1, 2 and 3. Any other gap, and every case where the flag is not
                // set, gives 0.
                switch (_v17.SAPData.SAPPropertyDetails.GlazingGap)
                {
                    case SAPGlazingGapTypeCode.Item6:
                        _survey.Openings.GlazingGap = 1;
                        break;
                    case SAPGlazingGapTypeCode.Item12:
                        _survey.Openings.GlazingGap = 2;
                        break;
                    case SAPGlazingGapTypeCode.Item16:
                        _survey.Openings.GlazingGap = 3;
                        break;
                    default:
                        _survey.Openings.GlazingGap = 0;
                        break;
                }
            }
            else
            {
                _survey.Openings.GlazingGap = 0;
            }

            // Glazed-area codes 1 to 5 map to the same numbers, and others keep the survey value.
            switch (_v17.SAPData.SAPPropertyDetails.GlazedArea)
            {
                case GlazedAreaCode.Item1:
                    _survey.Openings.GlazedArea = 1;
                    break;
                case GlazedAreaCode.Item2:
                    _survey.Openings.GlazedArea = 2;
                    break;
                case GlazedAreaCode.Item3:
                    _survey.Openings.GlazedArea = 3;
                    break;
                case GlazedAreaCode.Item4:
                    _survey.Openings.GlazedArea = 4;
                    break;
                case GlazedAreaCode.Item5:
                    _survey.Openings.GlazedArea = 5;
                    break;
            }
            // Door counts and the insulated-door U-value are copied as numbers. A null converts to
            // 0, so an absent count is stored as no doors.
            _survey.Openings.DoorCount = Convert.ToInt32(_v17.SAPData.SAPPropertyDetails.DoorCount);
            _survey.Openings.InsulatedDoorCount = Convert.ToInt32(_v17.SAPData.SAPPropertyDetails.InsulatedDoorCount);
            _survey.Openings.InsulatedUValue = Convert.ToDouble(_v17.SAPData.SAPPropertyDetails.InsulatedDoorUValue);
            // The dwelling-wide window U-value and transmittance are set only when transmission
            // details exist. DataSource Item2 becomes 1 and Item4 becomes 2, and any other source
            // leaves WindowDataSource unchanged.
            if (_v17.SAPData.SAPPropertyDetails.WindowsTransmissionDetails != null)
            {
                _survey.Openings.WindowsUValue = Convert.ToDouble(_v17.SAPData.SAPPropertyDetails.WindowsTransmissionDetails.UValue);
                _survey.Openings.WindowSolarTransmittance = Convert.ToDouble(_v17.SAPData.SAPPropertyDetails.WindowsTransmissionDetails.SolarTransmittance);
                switch (_v17.SAPData.SAPPropertyDetails.WindowsTransmissionDetails.DataSource)
                {
                    case SAPOpeningDataSourceCode.Item2:
                        _survey.Openings.WindowDataSource = 1;
                        break;
                    case SAPOpeningDataSourceCode.Item4:
                        _survey.Openings.WindowDataSource = 2;
                        break;
                }
            }


            // Builds one ExtendedWindows entry per SAPWindow and then replaces
            // Openings.ExtendedWindows with a new collection, so windows the survey held before
            // are dropped. When SAPWindows is null, the existing collection is kept.
            if (_v17.SAPData.SAPPropertyDetails.SAPWindows != null)
            {
                List<Survey_Class.ExtendedWindows> windows = new List<Survey_Class.ExtendedWindows>();
                foreach (SAPWindow window in _v17.SAPData.SAPPropertyDetails.SAPWindows)
                {
                    Survey_Class.ExtendedWindows win = new Survey_Class.ExtendedWindows();
                    win.PVCWindowFrames = window.PVCFrame;
                    // WindowArea.Value is read directly, so every window must carry an area
                    // element.
                    win.WindowArea = Convert.ToDouble(window.WindowArea.Value);
                    // Location and orientation are stored as the raw underlying enum values,
                    // whereas most other window fields go through explicit switches.
                    win.WindowsLoc = (int)window.WindowLocation;
                    win.WindowsOrientation = (int)window.Orientation;
                    // Uses the same Item6, Item12, Item16 to 1, 2, 3 mapping as the dwelling-wide
                    // gap above. Unlike that gap, it is read whether or not any Specified flag is
                    // set.
                    switch (window.GlazingGap)
                    {
                        case SAPGlazingGapTypeCode.Item6:
                            win.GlazingGap = 1;
                            break;
                        case SAPGlazingGapTypeCode.Item12:
                            win.GlazingGap = 2;
                            break;
                        case SAPGlazingGapTypeCode.Item16:
                            win.GlazingGap = 3;
                            break;
                        default:
                            win.GlazingGap = 0;
                            break;
                    }
                    // Same mapping as the dwelling-wide glazing type, but with no default label.
                    // An unlisted type therefore leaves the new window's WindowMultipleGlazedType
                    // at its initial value.
                    switch (window.GlazingType)
                    {
                        case SAPGlazingTypeCode.Item1:
                            win.WindowMultipleGlazedType = 1;
                            break;
                        case SAPGlazingTypeCode.Item2:
                            win.WindowMultipleGlazedType = 2;
                            break;
                        case SAPGlazingTypeCode.Item3:
                            win.WindowMultipleGlazedType = 3;
                            break;
                        case SAPGlazingTypeCode.Item4:
                            win.WindowMultipleGlazedType = 4;
                            break;
                        case SAPGlazingTypeCode.Item5:
                            win.WindowMultipleGlazedType = 5;
                            break;
                        case SAPGlazingTypeCode.Item6:
                            win.WindowMultipleGlazedType = 6;
                            break;
                        case SAPGlazingTypeCode.Item7:
                            win.WindowMultipleGlazedType = 7;
                            break;
                        case SAPGlazingTypeCode.Item8:
                            win.WindowMultipleGlazedType = 8;
                            break;
                    }
                    // Per-window transmission details are optional. Without them the window keeps
                    // its initial U-value, transmittance and data source.
                    if (window.WindowTransmissionDetails != null)
                    {
                        win.WindowSolarTransmittance = Convert.ToDouble(window.WindowTransmissionDetails.SolarTransmittance);
                        win.WindowsUValue = Convert.ToDouble(window.WindowTransmissionDetails.UValue);
                        switch (window.WindowTransmissionDetails.DataSource)
                        {
                            case SAPOpeningDataSourceCode.Item2:
                                win.WindowDataSource = 1;
                                break;
                            case SAPOpeningDataSourceCode.Item4:
                                win.WindowDataSource = 2;
                                break;
                        }
                    }
                    win.WindowType = Convert.ToInt32(window.WindowType);
                    windows.Add(win);
                }
                _survey.Openings.ExtendedWindows = new System.Collections.ObjectModel.ObservableCollection<Survey_Class.ExtendedWindows>(windows);
            }

            _survey.Openings.PercentDraughtProofed = Convert.ToDouble(_v17.SAPData.SAPPropertyDetails.PercentDraughtproofed);
            // Room counts go to Age and lighting-outlet figures go to Renewable, each through
            // Convert, so a null value is stored as 0.
            _survey.Age.MHabRooms = Convert.ToInt32(_v17.SAPData.SAPPropertyDetails.HabitableRoomCount);
            _survey.Age.MHeatHabRooms = Convert.ToInt32(_v17.SAPData.SAPPropertyDetails.HeatedRoomCount);
            _survey.Renewable.FixedLightingOutletsCount = Convert.ToDouble(_v17.SAPData.SAPPropertyDetails.FixedLightingOutletsCount);
            _survey.Renewable.LowEnergyFixedLightingOutlets = Convert.ToDouble(_v17.SAPData.SAPPropertyDetails.LowEnergyFixedLightingOutletsCount);
            _survey.Renewable.LowEnergylightsPercent = Convert.ToDouble(_v17.SAPData.SAPPropertyDetails.LowEnergyLighting);

            // Only MeasurementTypeCode.Item2 gives DimType 1, and every other value gives 2. The
            // default label is written first, but a C# switch still matches the explicit case
            // regardless of label order.
            switch (_v17.SAPData.SAPPropertyDetails.MeasurementType)
            {
                default:
                    _survey.Age.DimType = 2;
                    break;
                case MeasurementTypeCode.Item2:
                    _survey.Age.DimType = 1;
                    break;
            }

            // Ventilation codes 1 and 2 map to VentType 2 and 1, in swapped order, and both set
            // MechanicalVentilation. Any other code leaves both fields unchanged, so
            // MechanicalVentilation is never set to false here.
            switch (_v17.SAPData.SAPPropertyDetails.MechanicalVentilation)
            {
                case VentilationTypeCode.Item1:
                    _survey.OtherDetails.VentType = 2;
                    _survey.OtherDetails.MechanicalVentilation = true;
                    break;
                case VentilationTypeCode.Item2:
                    _survey.OtherDetails.VentType = 1;
                    _survey.OtherDetails.MechanicalVentilation = true;
                    break;
            }

            _survey.General.FirePlacesCount = Convert.ToInt32(_v17.SAPData.SAPPropertyDetails.OpenFireplacesCount);

            // A first ConservatoryType is set here from codes 1 to 4. Conservatory() later repeats
            // the mapping, with Item5 also giving 1, but only when an integral conservatory is
            // present.
            switch (_v17.SAPData.SAPPropertyDetails.ConservatoryType)
            {
                case SAPConservatoryTypeCode.Item1:
                    _survey.Conservatory.ConservatoryType = 1;
                    break;
                case SAPConservatoryTypeCode.Item2:
                    _survey.Conservatory.ConservatoryType = 2;
                    break;
                case SAPConservatoryTypeCode.Item3:
                    _survey.Conservatory.ConservatoryType = 3;
                    break;
                case SAPConservatoryTypeCode.Item4:
                    _survey.Conservatory.ConservatoryType = 4;
                    break;
            }

            // Address lines are copied only when the address element exists. The UPRN below is
            // copied either way, so Property itself must be non-null.
            if (_v17.ReportHeader.Property.Address != null)
            {
                _survey.General.AddressLine1 = _v17.ReportHeader.Property.Address.AddressLine1;
                _survey.General.AddressLine2 = _v17.ReportHeader.Property.Address.AddressLine2;
                _survey.General.AddressLine3 = _v17.ReportHeader.Property.Address.AddressLine3;
                _survey.General.City = _v17.ReportHeader.Property.Address.PostTown;
                _survey.General.PostCode = _v17.ReportHeader.Property.Address.Postcode;
            }

            _survey.General.UPRN = _v17.ReportHeader.Property.UPRN;
        }
        void Dims()
        {
            // currExt starts at -1 and is incremented at the top of each pass, so it equals the
            // zero-based position of the current building part. With three parts, the indexes
            // visited are 0, 1 and 2.
            int currExt = -1;

            // SAPBuildingParts and its SAPBuildingPart array are iterated without null checks, so
            // the certificate must contain that container.
            foreach (SAPBuildingPart building in _v17.SAPData.SAPPropertyDetails.SAPBuildingParts.SAPBuildingPart)
            {
                currExt += 1;

                // A new extension is created only when the part index reaches past the survey's
                // existing entries. If the survey already holds one extension, part 0 reuses it,
                // and parts 1 and 2 create entries named "Extension 1" and "Extension 2". New
                // entries start with empty room-in-roof and storey collections, so the helpers can
                // add to them.
                if (currExt >= _survey.Extensions.Count)
                {
                    Extension_Class ext = new Extension_Class()
                    {
                        Identifier = "Extension " + currExt.ToString(),
                        RoofRoom_FlatCeiling = new System.Collections.ObjectModel.ObservableCollection<Extension_Class.Roof_Area>(),
                        RoofRoom_GableWall = new System.Collections.ObjectModel.ObservableCollection<Extension_Class.Roof_Area>(),
                        RoofRoom_Slope = new System.Collections.ObjectModel.ObservableCollection<Extension_Class.Roof_Area>(),
                        RoofRoom_StudWall = new System.Collections.ObjectModel.ObservableCollection<Extension_Class.Roof_Area>(),
                        Storey = new System.Collections.ObjectModel.ObservableCollection<Extension_Class.Storey_Details>(),
                    };
                    _survey.Extensions.Add(ext);
                }
                // Storeys is the number of floor dimensions in the part. This matches the number
                // of Storey_Details entries the floor loop below appends to an extension whose
                // list starts empty.
                _survey.Extensions[currExt].Storeys = building.SAPFloorDimensions.Length;

                // Walls and Roofs always run. AltWall and RoofRoom run only when the matching
                // optional element is present, so an extension without one keeps its constructor
                // values for those fields.
                Walls(building, currExt);
                if (building.SAPAlternativeWall != null)
                {
                    AltWall(building, currExt);
                }
                Roofs(building, currExt);
                if (building.SAPRoomInRoof != null)
                {
                    RoofRoom(building, currExt);
                }

                //Floors and storeys
                switch (building.FloorHeatLoss)
                {
                    // Heat-loss floor codes 1 to 3 keep their numbers, and codes 6, 7 and 8 become
                    // 4, 5 and 6. Any other code leaves LowestFloor unchanged.
                    case HeatLossFloorCode.Item1:
                        _survey.Extensions[currExt].LowestFloor = 1;
                        break;
                    case HeatLossFloorCode.Item2:
                        _survey.Extensions[currExt].LowestFloor = 2;
                        break;
                    case HeatLossFloorCode.Item3:
                        _survey.Extensions[currExt].LowestFloor = 3;
                        break;
                    case HeatLossFloorCode.Item6:
                        _survey.Extensions[currExt].LowestFloor = 4;
                        break;
                    case HeatLossFloorCode.Item7:
                        _survey.Extensions[currExt].LowestFloor = 5;
                        break;
                    case HeatLossFloorCode.Item8:
                        _survey.Extensions[currExt].LowestFloor = 6;
                        break;
                }

                // Age bands A to L become 1 to 12 in alphabetical order. Any other band leaves
                // PropAge as it was.
                switch (building.ConstructionAgeBand)
                {
                    case ConstructionDateCode.A:
                        _survey.Extensions[currExt].PropAge = 1;
                        break;
                    case ConstructionDateCode.B:
                        _survey.Extensions[currExt].PropAge = 2;
                        break;
                    case ConstructionDateCode.C:
                        _survey.Extensions[currExt].PropAge = 3;
                        break;
                    case ConstructionDateCode.D:
                        _survey.Extensions[currExt].PropAge = 4;
                        break;
                    case ConstructionDateCode.E:
                        _survey.Extensions[currExt].PropAge = 5;
                        break;
                    case ConstructionDateCode.F:
                        _survey.Extensions[currExt].PropAge = 6;
                        break;
                    case ConstructionDateCode.G:
                        _survey.Extensions[currExt].PropAge = 7;
                        break;
                    case ConstructionDateCode.H:
                        _survey.Extensions[currExt].PropAge = 8;
                        break;
                    case ConstructionDateCode.I:
                        _survey.Extensions[currExt].PropAge = 9;
                        break;
                    case ConstructionDateCode.J:
                        _survey.Extensions[currExt].PropAge = 10;
                        break;
                    case ConstructionDateCode.K:
                        _survey.Extensions[currExt].PropAge = 11;
                        break;
                    case ConstructionDateCode.L:
                        _survey.Extensions[currExt].PropAge = 12;
                        break;
                }

                // 50, 100 and 150 mm become 2, 3 and 4. NI, an unlisted thickness, or no specified
                // thickness all give 1, so FloorInsulationThickness is always assigned on this
                // path.
                if (building.FloorInsulationThicknessSpecified)
                {
                    switch (building.FloorInsulationThickness)
                    {
                        case FloorInsulationThicknessCode.Item50mm:
                            _survey.Extensions[currExt].FloorInsulationThickness = 2;
                            break;
                        case FloorInsulationThicknessCode.Item100mm:
                            _survey.Extensions[currExt].FloorInsulationThickness = 3;
                            break;
                        case FloorInsulationThicknessCode.Item150mm:
                            _survey.Extensions[currExt].FloorInsulationThickness = 4;
                            break;
                        case FloorInsulationThicknessCode.NI:
                            _survey.Extensions[currExt].FloorInsulationThickness = 1;
                            break;
                        default:
                            _survey.Extensions[currExt].FloorInsulationThickness = 1;
                            break;
                    }
                }
                else
                {
                    _survey.Extensions[currExt].FloorInsulationThickness = 1;
                }
                // FloorUValueKnown is only ever set to true here. A part with no U-value therefore
                // keeps the constructor's flag and value.
                if (building.FloorUValueSpecified)
                {
                    _survey.Extensions[currExt].FloorUValueKnown = true;
                    _survey.Extensions[currExt].FloorUValue = Convert.ToDouble(building.FloorUValue);
                }
                // FloorConstruction and FloorInsulation are stored once per extension, so each
                // floor with a specified value overwrites the previous one and the last such floor
                // decides the result. For example, a ground floor with Item1 followed by an upper
                // floor with Item0 leaves FloorConstruction at 1.
                foreach (SAPFloorDimension floor in building.SAPFloorDimensions)
                {
                    if (floor.FloorConstructionSpecified)
                    {
                        switch (floor.FloorConstruction)
                        {
                            case SAPFloorConstructionCode.Item0:
                                _survey.Extensions[currExt].FloorConstruction = 1;
                                break;
                            case SAPFloorConstructionCode.Item1:
                                _survey.Extensions[currExt].FloorConstruction = 2;
                                break;
                            case SAPFloorConstructionCode.Item2:
                                _survey.Extensions[currExt].FloorConstruction = 3;
                                break;
                            case SAPFloorConstructionCode.Item3:
                                _survey.Extensions[currExt].FloorConstruction = 4;
                                break;
                        }
                    }
                    if (floor.FloorInsulationSpecified)
                    {
                        // Floor insulation codes 0 to 2 become 1 to 3. An unlisted code leaves the
                        // previous floor's value in place.
                        switch (floor.FloorInsulation)
                        {
                            case SAPFloorInsulationCode.Item0:
                                _survey.Extensions[currExt].FloorInsulation = 1;
                                break;
                            case SAPFloorInsulationCode.Item1:
                                _survey.Extensions[currExt].FloorInsulation = 2;
                                break;
                            case SAPFloorInsulationCode.Item2:
                                _survey.Extensions[currExt].FloorInsulation =3;
                                break;
                        }
                    }

                    // One storey entry is appended for each floor dimension. TotalFloorArea,
                    // RoomHeight, HeatLossPerimeter and PartyWallLength must all be present
                    // because their Value is read directly. The storey Name is the room height
                    // converted to text.
                    _survey.Extensions[currExt].Storey.Add(new Extension_Class.Storey_Details()
                    {
                        Area = Convert.ToDouble(floor.TotalFloorArea.Value),
                        Height = Convert.ToDouble(floor.RoomHeight.Value),
                        Perimeter = Convert.ToDouble(floor.HeatLossPerimeter.Value),
                        PartyWall = Convert.ToDouble(floor.PartyWallLength.Value),
                        Name = floor.RoomHeight.Value.ToString()
                    });
                }
            }
        }

        void Heating()
        {
            // systemIndex pairs the n-th certificate system with MainHeating[n], so the survey
            // must already hold an entry for every system listed. The index only advances at the
            // end of the loop body.
            int systemIndex = 0;
            foreach (MainHeatingDetailsMainHeating system in _v17.SAPData.SAPPropertyDetails.SAPHeating.MainHeatingDetails)
            {
                _survey.MainHeating[systemIndex].MainHeating = true;
                _survey.MainHeating[systemIndex].Present = true;

                // The certificate holds the heating fraction as a proportion and the survey holds
                // it as a percentage, so 0.6 becomes 60.
                _survey.MainHeating[systemIndex].Fraction = Convert.ToDouble(system.MainHeatingFraction) * 100;

                // Only data sources 1 and 2 are mapped, and any other value keeps the entry's
                // existing DataSource. This matters because DataSource 1 is what triggers the PCDF
                // product lookup further down.
                switch (system.MainHeatingDataSource)
                {
                    case BoilerDataSourceCode.Item1:
                        _survey.MainHeating[systemIndex].DataSource = 1;
                        break;
                    case BoilerDataSourceCode.Item2:
                        _survey.MainHeating[systemIndex].DataSource = 2;
                        break;
                }

                // A zero index number is treated as a community heat network; Convert.ToInt32 also
                // yields 0 for null. In that case the network index becomes both BoilerCode and
                // CommunityNetworkIndex, and DataSource is forced to 2, so the PCDF search below
                // is skipped for this system.
                _survey.MainHeating[systemIndex].BoilerCode = Convert.ToInt32(system.MainHeatingIndexNumber);
                if (_survey.MainHeating[systemIndex].BoilerCode.Equals(0))
                {
                    _survey.MainHeating[systemIndex].BoilerCode = Convert.ToInt32(system.CommunityHeatNetworkIndexNumber);

                    _survey.MainHeating[systemIndex].CommunityNetworkIndex = Convert.ToInt32(system.CommunityHeatNetworkIndexNumber);
                    _survey.MainHeating[systemIndex].SAPCode = 301;
                    _survey.MainHeating[systemIndex].DataSource = 2;
                }


                // SecondaryType first takes a value from the heating category: Item2 gives 0,
                // Item3 gives 1, Item4 and Item5 give 4, and anything else gives 2. It can then be
                // replaced twice more, first by the product lookup and then by the fuel check for
                // category Item2, and the last step that applies wins.
                switch (system.MainHeatingCategory)
                {
                    case SAPMainHeatingCategoryCode.Item2:
                        _survey.MainHeating[systemIndex].SecondaryType = 0;
                        break;
                    case SAPMainHeatingCategoryCode.Item3:
                        _survey.MainHeating[systemIndex].SecondaryType = 1;
                        break;
                    case SAPMainHeatingCategoryCode.Item4:
                    case SAPMainHeatingCategoryCode.Item5:
                        _survey.MainHeating[systemIndex].SecondaryType = 4;
                        break;
                    default:
                        _survey.MainHeating[systemIndex].SecondaryType = 2;
                        break;
                }
                // For data source 1, the padded BoilerCode is searched in the PCDF tables in a
                // fixed order: Boilers, Solid_Boilers, HeatPumps, WarmAirs, CHPs. The first table
                // with a matching ID sets SecondaryType to 0, 2, 13 or 4, 9, or 1 respectively,
                // and later tables are not consulted. If nothing matches, the category-based value
                // stays.
                if (_survey.MainHeating[systemIndex].DataSource == 1)
                {
                    object grab = null;
                    bool found = false;

                    // SEDBUKFull is evaluated inside the predicate for each row it tests. It turns
                    // a BoilerCode of 1234 into "001234" so the code can be compared with the
                    // table's string IDs.
                    grab = RSAP.PCDFData.PCDF.Instance.Boilers.Where(b => b.ID == SEDBUKFull(_survey.MainHeating[systemIndex].BoilerCode)).FirstOrDefault();
                    if (grab != null)
                    {
                        found = true;
                        _survey.MainHeating[systemIndex].SecondaryType = 0;
                    }
                    if (!found)
                    {
                        grab = RSAP.PCDFData.PCDF.Instance.Solid_Boilers.Where(b => b.ID == SEDBUKFull(_survey.MainHeating[systemIndex].BoilerCode)).FirstOrDefault();
                        if (grab != null)
                        {
                            found = true;
                            _survey.MainHeating[systemIndex].SecondaryType = 2;
                        }
                    }
                    if (!found)
                    {
                        grab = RSAP.PCDFData.PCDF.Instance.HeatPumps.Where(b => b.ID == SEDBUKFull(_survey.MainHeating[systemIndex].BoilerCode)).FirstOrDefault();
                        if (grab != null)
                        {
                            found = true;
                            // For a heat pump, emitter type 4 in the product record gives
                            // SecondaryType 13, and any other emitter type gives 4.
                            if (((RSAP.PCDFData.PCDF.HeatPump)grab).Emitter_Type.Equals(4))
                            {
                                _survey.MainHeating[systemIndex].SecondaryType = 13;
                            }
                            else
                            {
                                _survey.MainHeating[systemIndex].SecondaryType = 4;
                            }
                        }
                    }
                    if (!found)
                    {
                        grab = RSAP.PCDFData.PCDF.Instance.WarmAirs.Where(b => b.ID == SEDBUKFull(_survey.MainHeating[systemIndex].BoilerCode)).FirstOrDefault();
                        if (grab != null)
                        {
                            found = true;
                            _survey.MainHeating[systemIndex].SecondaryType = 9;
                        }
                    }
                    if (!found)
                    {
                        grab = RSAP.PCDFData.PCDF.Instance.CHPs.Where(b => b.ID == SEDBUKFull(_survey.MainHeating[systemIndex].BoilerCode)).FirstOrDefault();
                        if (grab != null)
                        {
                            found = true;
                            _survey.MainHeating[systemIndex].SecondaryType = 1;
                        }
                    }
                }
                // A weather compensator is recorded only for an index that is non-empty and not
                // "0". Otherwise HasWeatherCompensator keeps its existing value.
                if (!string.IsNullOrEmpty(system.CompensatingControllerIndexNumber) && system.CompensatingControllerIndexNumber != "0")
                {
                    _survey.MainHeating[systemIndex].HasWeatherCompensator = true;
                    _survey.MainHeating[systemIndex].WeatherCompensatorIndexNumber = system.CompensatingControllerIndexNumber;
                }
                // The same non-empty, not-"0" rule decides whether TTZCIndexNumber is copied to
                // ControlsIndexNumber.
                if (!string.IsNullOrEmpty(system.TTZCIndexNumber) && system.TTZCIndexNumber != "0")
                {
                    _survey.MainHeating[systemIndex].ControlsIndexNumber = system.TTZCIndexNumber;
                }

                // SAP codes 306, 307 and 309 are stored as 301, 302 and 304, and 699 marks the
                // system as absent. Every other code is parsed as an integer, so a non-numeric
                // code throws FormatException and a null becomes 0.
                switch (system.SAPMainHeatingCode)
                {
                    case "306":
                        _survey.MainHeating[systemIndex].SAPCode = 301;
                        break;
                    case "307":
                        _survey.MainHeating[systemIndex].SAPCode = 302;
                        break;
                    case "309":
                        _survey.MainHeating[systemIndex].SAPCode = 304;
                        break;
                    case "699":
                        _survey.MainHeating[systemIndex].Present = false;
                        _survey.MainHeating[systemIndex].MainHeating = false;
                        _survey.MainHeating[systemIndex].SAPCode = 699;
                        break;
                    default:
                        _survey.MainHeating[systemIndex].SAPCode = Convert.ToInt32(system.SAPMainHeatingCode);
                        break;
                }

                // Code 699 also sets the dwelling-wide NoHeating flag, so a single absent system
                // is enough to mark the whole survey as having no heating.
                if (_survey.MainHeating[systemIndex].SAPCode == 699)
                {
                    _survey.General.NoHeating = true;
                    _survey.MainHeating[systemIndex].Present = false;
                }

                _survey.MainHeating[systemIndex].ControlsCode = Convert.ToInt32(system.MainHeatingControl);

                // The fuel enum's name, for example Item26, has "Item" stripped to leave "26",
                // which CheckFuel parses. The resulting HeatingFuelType is stored as its integer
                // value.
                string fuelCode = system.MainFuelType.ToString().Replace("Item", "");
                _survey.MainHeating[systemIndex].Fuel = (int)CheckFuel(fuelCode);

                // For a data-source-1 system in category Item2, this check overrides the lookup
                // result: each fuel value listed gives SecondaryType 2 and any other gives 0. For
                // example, a Boilers match sets 0 above, but if Fuel holds 15 the entry ends with
                // 2.
                if (_survey.MainHeating[systemIndex].DataSource == 1)
                {
                    if (system.MainHeatingCategory == SAPMainHeatingCategoryCode.Item2)
                    {
                        switch (_survey.MainHeating[systemIndex].Fuel)
                        {
                            case 10:
                            case 20:
                            case 21:
                            case 22:
                            case 23:
                            case 100:
                            case 222:
                                _survey.MainHeating[systemIndex].SecondaryType = 2;
                                break;
                            case 11:
                            case 12:
                                _survey.MainHeating[systemIndex].SecondaryType = 2;
                                break;
                            case 15:
                                _survey.MainHeating[systemIndex].SecondaryType = 2;
                                break;
                            default:
                                _survey.MainHeating[systemIndex].SecondaryType = 0;
                                break;
                        }
                    }
                }

                // Flue type 1 or 2 is copied when specified, and an unspecified flue gives 0. A
                // specified but unlisted type leaves the field unchanged.
                if (system.BoilerFlueTypeSpecified)
                {
                    switch (system.BoilerFlueType)
                    {
                        case BoilerFlueTypeCode.Item1:
                            _survey.MainHeating[systemIndex].BoilerFlueType = 1;
                            break;
                        case BoilerFlueTypeCode.Item2:
                            _survey.MainHeating[systemIndex].BoilerFlueType = 2;
                            break;
                    }
                }
                else
                {
                    _survey.MainHeating[systemIndex].BoilerFlueType = 0;
                }

                // FanFluePresent is changed only when its Specified flag is set. It then becomes
                // true for Flag.Y and false for anything else.
                if (system.FanFluePresentSpecified)
                {
                    _survey.MainHeating[systemIndex].FanFluePresent = system.FanFluePresent == Flag.Y;
                }

                // Emitter codes 0 and 1 both become 1, while 2 and 3 keep their numbers.
                switch (system.HeatEmitterType)
                {
                    case HeatEmitterCode.Item0:
                        _survey.MainHeating[systemIndex].EmitterType = 1;
                        break;
                    case HeatEmitterCode.Item1:
                        _survey.MainHeating[systemIndex].EmitterType = 1;
                        break;
                    case HeatEmitterCode.Item2:
                        _survey.MainHeating[systemIndex].EmitterType = 2;
                        break;
                    case HeatEmitterCode.Item3:
                        _survey.MainHeating[systemIndex].EmitterType = 3;
                        break;
                }

                // Flag.Y sets HasFGHRS and parses FGHRSIndexNumber, and Flag.N clears HasFGHRS.
                // Any other flag value leaves both fields untouched.
                switch (system.HasFGHRS)
                {
                    case Flag.Y:
                        _survey.MainHeating[systemIndex].HasFGHRS = true;
                        _survey.MainHeating[systemIndex].FGHRSIndexNum = Convert.ToInt32(system.FGHRSIndexNumber);
                        break;
                    case Flag.N:
                        _survey.MainHeating[systemIndex].HasFGHRS = false;
                        break;
                }
                // The FGHRS photovoltaic orientation, overshading and pitch each keep their code
                // numbers. Each is applied only when its own Specified flag is set, and an
                // unlisted code changes nothing.
                if (system.FGHRSPVOrientationSpecified)
                {
                    switch (system.FGHRSPVOrientation)
                    {
                        case SAPCompassDirectionCode.Item1:
                            _survey.MainHeating[systemIndex].FGHRPVOrientation = 1;
                            break;
                        case SAPCompassDirectionCode.Item2:
                            _survey.MainHeating[systemIndex].FGHRPVOrientation = 2;
                            break;
                        case SAPCompassDirectionCode.Item3:
                            _survey.MainHeating[systemIndex].FGHRPVOrientation = 3;
                            break;
                        case SAPCompassDirectionCode.Item4:
                            _survey.MainHeating[systemIndex].FGHRPVOrientation = 4;
                            break;
                        case SAPCompassDirectionCode.Item5:
                            _survey.MainHeating[systemIndex].FGHRPVOrientation = 5;
                            break;
                        case SAPCompassDirectionCode.Item6:
                            _survey.MainHeating[systemIndex].FGHRPVOrientation = 6;
                            break;
                        case SAPCompassDirectionCode.Item7:
                            _survey.MainHeating[systemIndex].FGHRPVOrientation = 7;
                            break;
                        case SAPCompassDirectionCode.Item8:
                            _survey.MainHeating[systemIndex].FGHRPVOrientation = 8;
                            break;
                    }
                }
                if (system.FGHRSPVOvershadingSpecified)
                {
                    switch (system.FGHRSPVOvershading)
                    {
                        case SAPSolarCollectorOvershadingCode.Item1:
                            _survey.MainHeating[systemIndex].FGHRPVOvershading = 1;
                            break;
                        case SAPSolarCollectorOvershadingCode.Item2:
                            _survey.MainHeating[systemIndex].FGHRPVOvershading = 2;
                            break;
                        case SAPSolarCollectorOvershadingCode.Item3:
                            _survey.MainHeating[systemIndex].FGHRPVOvershading = 3;
                            break;
                        case SAPSolarCollectorOvershadingCode.Item4:
                            _survey.MainHeating[systemIndex].FGHRPVOvershading = 4;
                            break;
                    }
                }
                if (system.FGHRSPVPitchSpecified)
                {
                    switch (system.FGHRSPVPitch)
                    {
                        case SAPVerticalPitchCode.Item1:
                            _survey.MainHeating[systemIndex].FGHRPVPitch = 1;
                            break;
                        case SAPVerticalPitchCode.Item2:
                            _survey.MainHeating[systemIndex].FGHRPVPitch = 2;
                            break;
                        case SAPVerticalPitchCode.Item3:
                            _survey.MainHeating[systemIndex].FGHRPVPitch = 3;
                            break;
                        case SAPVerticalPitchCode.Item4:
                            _survey.MainHeating[systemIndex].FGHRPVPitch = 4;
                            break;
                        case SAPVerticalPitchCode.Item5:
                            _survey.MainHeating[systemIndex].FGHRPVPitch = 5;
                            break;
                    }
                }
                // A peak-power value is what turns FGHRPVInclude on. Without it, the include flag
                // keeps its existing value.
                if (system.FGHRSPVPeakPower != null)
                {
                    _survey.MainHeating[systemIndex].FGHRPVPeakPower = Convert.ToDouble(system.FGHRSPVPeakPower.Value);
                    _survey.MainHeating[systemIndex].FGHRPVInclude = true;
                }
                // When the certificate lists storage heaters, the entry's collection is replaced
                // with one item per certificate heater.
                if (system.StorageHeaters != null)
                {
                    List<Heating_Class.StorageHeater> storageHeaters = new List<Heating_Class.StorageHeater>();
                    foreach (StorageHeater storageHeater in system.StorageHeaters)
                    {
                        Heating_Class.StorageHeater storageHeater1 = new Heating_Class.StorageHeater();
                        storageHeater1.Index_Number = storageHeater.IndexNumber;
                        // NumberOfHeaters is converted to an integer, while IndexNumber is copied
                        // as it is.
                        storageHeater1.Number_Of_Heaters = Convert.ToInt32(storageHeater.NumberOfHeaters);
                        storageHeaters.Add(storageHeater1);
                    }
                    _survey.MainHeating[systemIndex].StorageHeaters = new System.Collections.ObjectModel.ObservableCollection<Heating_Class.StorageHeater>(storageHeaters);
                }
                // Pump age codes are not kept in order: Item1 becomes 2 and Item2 becomes 1, while
                // Item0 stays 0.
                if (system.CentralHeatingPumpAgeSpecified)
                {
                    switch (system.CentralHeatingPumpAge)
                    {
                        case PumpAge.Item0:
                            _survey.MainHeating[systemIndex].PumpAge = 0;
                            break;
                        case PumpAge.Item1:
                            _survey.MainHeating[systemIndex].PumpAge = 2;
                            break;
                        case PumpAge.Item2:
                            _survey.MainHeating[systemIndex].PumpAge = 1;
                            break;
                    }
                }
                // Item1, Item3 and Item4 become 1, 2 and 3. Item0 and any unlisted code both give
                // 0.
                if (system.EmitterTemperatureSpecified)
                {
                    switch (system.EmitterTemperature)
                    {
                        case EmitterTemperatureCode.Item0:
                            _survey.MainHeating[systemIndex].FlowTemp = 0;
                            break;
                        case EmitterTemperatureCode.Item1:
                            _survey.MainHeating[systemIndex].FlowTemp = 1;
                            break;
                        case EmitterTemperatureCode.Item3:
                            _survey.MainHeating[systemIndex].FlowTemp = 2;
                            break;
                        case EmitterTemperatureCode.Item4:
                            _survey.MainHeating[systemIndex].FlowTemp = 3;
                            break;
                        default:
                            _survey.MainHeating[systemIndex].FlowTemp = 0;
                            break;
                    }
                }
                if (system.MCSInstalledHeatPumpSpecified)
                {
                    _survey.MainHeating[systemIndex].MCSInstalled = system.MCSInstalledHeatPump;
                }

                systemIndex += 1;
            }
        }

        /// <summary>
        /// Parses the numeric code and returns the matching HeatingFuelType. Several codes share a
        /// result: 1 and 26 give Mains_Gas, 30 and 32 give Biogas_Community, 34 and 35 give the
        /// same biodiesel type, and 12 and 37 give the same appliance type. Unlisted numbers give
        /// Empty. Text that is not an integer makes Convert.ToInt32 throw FormatException, and null
        /// parses to 0, which also gives Empty.
        /// </summary>
        public HeatingFuelType CheckFuel(string Code)
        {
            switch (Convert.ToInt32(Code))
            {
                case 1:
                    return HeatingFuelType.Mains_Gas;
                case 26:
                    return HeatingFuelType.Mains_Gas;
                case 27:
                    return HeatingFuelType.Bulk_LPG;
                case 3:
                    return HeatingFuelType.Bottle_LPG;
                case 28:
                    return HeatingFuelType.Heating_Oil;
                case 5:
                    return HeatingFuelType.Anthracite;
                case 6:
                    return HeatingFuelType.Wood_Logs;
                case 7:
                    return HeatingFuelType.Bulk_Wood_Pellets;
                case 8:
                    return HeatingFuelType.Wood_Chips;
                case 9:
                    return HeatingFuelType.Dual_Fuel_Mineral_Wood;
                case 11:
                    return HeatingFuelType.WasteHeat;
                case 12:
                    return HeatingFuelType.Appliances_able_to_use_mineral_oil_or_liquid_biofuel;
                case 33:
                    return HeatingFuelType.House_Coal;
                case 15:
                    return HeatingFuelType.Smokeless_Coal;
                case 16:
                    return HeatingFuelType.wood_pellets_in_bags_for_secondary_heating;
                case 17:
                    return HeatingFuelType.LPG_special_condition;
                case 18:
                    return HeatingFuelType.B30K__not_community;
                case 19:
                    return HeatingFuelType.Bioethanol;
                case 20:
                    return HeatingFuelType.Mains_Gas_Community;
                case 21:
                    return HeatingFuelType.LPG_Community;
                case 22:
                    return HeatingFuelType.Heating_Oil_Community;
                case 23:
                    return HeatingFuelType.B30D_Community_;
                case 24:
                    return HeatingFuelType.Coal_Community_;
                case 25:
                    return HeatingFuelType.Electricity_Community;
                case 29:
                    return HeatingFuelType.electricity_unspecified;
                case 30:
                    return HeatingFuelType.Biogas_Community;
                case 31:
                    return HeatingFuelType.Biomass_Community;
                case 32:
                    return HeatingFuelType.Biogas_Community;
                case 34:
                    return HeatingFuelType.Biodiesel_from_used_cooking_oil_only;
                case 35:
                    return HeatingFuelType.Biodiesel_from_used_cooking_oil_only;
                case 36:
                    return HeatingFuelType.Biodiesel_from_vegetable_oil_only_not_community;
                case 37:
                    return HeatingFuelType.Appliances_able_to_use_mineral_oil_or_liquid_biofuel;
                case 51:
                    return HeatingFuelType.Biogas_anaerobic;
                case 57:
                    return HeatingFuelType.heat_from_boilers_using_biodiesel_from_any_biomass_source;
                case 58:
                    return HeatingFuelType.biodiesel_from_vegetable_oil_only;
                case 99:
                    return HeatingFuelType.electricity_for_pumping_in_distribution_network;
            }
            return HeatingFuelType.Empty;
        }
        /// <summary>
        /// Left-pads a positive index number with zeros to six digits so it matches the PCDF ID
        /// format, so 7 becomes "000007" and 1234 becomes "001234". Zero is returned as "0" without
        /// padding, and numbers of six or more digits come back unchanged.
        /// </summary>
        string SEDBUKFull(int SEDBUKRef)
        {
            string sBuRef = null;

            sBuRef = SEDBUKRef.ToString();
            switch (sBuRef.Length)
            {
                case 1:
                    // The zero check keeps an unset BoilerCode as "0" instead of "000000".
                    if (SEDBUKRef != 0)
                        sBuRef = "00000" + sBuRef;
                    break;
                case 2:
                    sBuRef = "0000" + sBuRef;
                    break;
                case 3:
                    sBuRef = "000" + sBuRef;
                    break;
                case 4:
                    sBuRef = "00" + sBuRef;
                    break;
                case 5:
                    sBuRef = "0" + sBuRef;
                    break;
            }
            return sBuRef;
        }

        /// <summary>
        /// Fills WaterHeating and SecondaryHeating from the single SAPHeating block. That block
        /// must be non-null because its members are read directly.
        /// </summary>
        void Water()
        {
            SAPHeating heat = _v17.SAPData.SAPPropertyDetails.SAPHeating;

            // The water-heating code is parsed as an integer. Its fuel goes through the same
            // strip-"Item"-then-CheckFuel path as the main heating fuel.
            _survey.WaterHeating.Code = Convert.ToInt32(heat.WaterHeatingCode);
            string fuelCode = heat.WaterHeatingFuel.ToString().Replace("Item", "");
            _survey.WaterHeating.Fuel = (int)CheckFuel(fuelCode);
            // Secondary heating counts as present exactly when its fuel type is specified, and
            // only then is its code parsed. Its fuel is converted further down in either case.
            _survey.SecondaryHeating.Present = heat.SecondaryFuelTypeSpecified;
            if (_survey.SecondaryHeating.Present)
                _survey.SecondaryHeating.Code = Convert.ToInt32(heat.SecondaryHeatingType);


            // Cylinder sizes Item0 and Item1 swap to 2 and 1, and Item2 to Item5 become 3 to 6.
            switch (heat.CylinderSize)
            {
                case CylinderSizeCode.Item0:
                    _survey.WaterHeating.CylinderSize = 2;
                    break;
                case CylinderSizeCode.Item1:
                    _survey.WaterHeating.CylinderSize = 1;
                    break;
                case CylinderSizeCode.Item2:
                    _survey.WaterHeating.CylinderSize = 3;
                    break;
                case CylinderSizeCode.Item3:
                    _survey.WaterHeating.CylinderSize = 4;
                    break;
                case CylinderSizeCode.Item4:
                    _survey.WaterHeating.CylinderSize = 5;
                    break;
                case CylinderSizeCode.Item5:
                    _survey.WaterHeating.CylinderSize = 6;
                    break;
            }
            // Cylinder insulation types 0 to 2 shift up by one. An unlisted type leaves the field
            // unchanged.
            switch (heat.CylinderInsulationType)
            {
                case CylinderInsulationTypeCode.Item0:
                    _survey.WaterHeating.CylinderInsulationType = 1;
                    break;
                case CylinderInsulationTypeCode.Item1:
                    _survey.WaterHeating.CylinderInsulationType = 2;
                    break;
                case CylinderInsulationTypeCode.Item2:
                    _survey.WaterHeating.CylinderInsulationType = 3;
                    break;
            }
            // Thickness codes are matched by millimetre value and numbered in ascending order: 12
            // gives 1, 25 gives 2, 38 gives 3, 50 gives 4, 80 gives 5, 120 gives 6 and 160 gives
            // 7.
            switch (heat.CylinderInsulationThickness)
            {
                case CylinderThicknessCode.Item120:
                    _survey.WaterHeating.CylinderInsulationThickness = 6;
                    break;
                case CylinderThicknessCode.Item12:
                    _survey.WaterHeating.CylinderInsulationThickness = 1;
                    break;
                case CylinderThicknessCode.Item160:
                    _survey.WaterHeating.CylinderInsulationThickness = 7;
                    break;
                case CylinderThicknessCode.Item25:
                    _survey.WaterHeating.CylinderInsulationThickness = 2;
                    break;
                case CylinderThicknessCode.Item38:
                    _survey.WaterHeating.CylinderInsulationThickness = 3;
                    break;
                case CylinderThicknessCode.Item50:
                    _survey.WaterHeating.CylinderInsulationThickness = 4;
                    break;
                case CylinderThicknessCode.Item80:
                    _survey.WaterHeating.CylinderInsulationThickness = 5;
                    break;
            }
            if (heat.CylinderThermostatSpecified)
            {
                _survey.WaterHeating.CylinderThermostat = heat.CylinderThermostat == Flag.Y;
            }
            // Runs whether or not SecondaryFuelTypeSpecified was set, so an unspecified secondary
            // fuel is converted from whatever the enum field holds by default.
            fuelCode = heat.SecondaryFuelType.ToString().Replace("Item", "");
            _survey.SecondaryHeating.Fuel = (int)CheckFuel(fuelCode);
            // Immersion type 1 gives 1, and type 2 or anything else gives 2.
            switch (heat.ImmersionHeatingType)
            {
                case ImmersionHeatingTypeCode.Item1:
                    _survey.WaterHeating.ImmersionHeatingType = 1;
                    break;
                case ImmersionHeatingTypeCode.Item2:
                    _survey.WaterHeating.ImmersionHeatingType = 2;
                    break;
                default:
                    _survey.WaterHeating.ImmersionHeatingType = 2;
                    break;
            }

            _survey.OtherDetails.SpaceCooling = heat.HasFixedAirConditioning;
            // The community hot-water network index follows the same non-empty, not-"0" rule as
            // the main heating control indexes.
            if (!string.IsNullOrEmpty(heat.CommunityDHWNetworkIndexNumber) && heat.CommunityDHWNetworkIndexNumber != "0")
            {
                _survey.WaterHeating.CommunityNetworkIndexNumber = Convert.ToInt32(heat.CommunityDHWNetworkIndexNumber);
            }
        }

        /// <summary>
        /// Reads instantaneous and storage waste-water heat recovery independently. When both are
        /// present, the storage block runs second and overwrites WWHRSType, WWHRSTotal and
        /// System[0].IndexNum.
        /// </summary>
        void WWHRS()
        {
            if (_v17.SAPData.SAPPropertyDetails.SAPHeating.InstantaneousWWHRS != null)
            {
                // Room counts are copied whenever the instantaneous block exists, even when no
                // WWHRS index number is given.
                _survey.WaterHeating.WWHRS.RoomsWithBathAndOrShower = Convert.ToInt32(_v17.SAPData.SAPPropertyDetails.SAPHeating.InstantaneousWWHRS.RoomsWithBathAndOrShower);
                _survey.WaterHeating.WWHRS.RoomsWithMixedShowerNoBath = Convert.ToInt32(_v17.SAPData.SAPPropertyDetails.SAPHeating.InstantaneousWWHRS.RoomsWithMixerShowerNoBath);
                _survey.WaterHeating.WWHRS.RoomsWithBathAndShower = Convert.ToInt32(_v17.SAPData.SAPPropertyDetails.SAPHeating.InstantaneousWWHRS.RoomsWithBathAndMixerShower);

                // A first index number marks WWHRS as present with type 2 and a total of 1, and a
                // second raises the total to 2. If only the second exists, the total becomes 2 but
                // Present and WWHRSType are not set here.
                if (_v17.SAPData.SAPPropertyDetails.SAPHeating.InstantaneousWWHRS.WWHRSIndexNumber1 != null)
                {
                    _survey.WaterHeating.WWHRS.System[0].IndexNum = Convert.ToInt32(_v17.SAPData.SAPPropertyDetails.SAPHeating.InstantaneousWWHRS.WWHRSIndexNumber1);
                    _survey.WaterHeating.WWHRS.WWHRSTotal = 1;
                    _survey.WaterHeating.WWHRS.Present = 1;
                    _survey.WaterHeating.WWHRS.WWHRSType = 2;
                }
                if (_v17.SAPData.SAPPropertyDetails.SAPHeating.InstantaneousWWHRS.WWHRSIndexNumber2 != null)
                {
                    _survey.WaterHeating.WWHRS.System[1].IndexNum = Convert.ToInt32(_v17.SAPData.SAPPropertyDetails.SAPHeating.InstantaneousWWHRS.WWHRSIndexNumber2);
                    _survey.WaterHeating.WWHRS.WWHRSTotal = 2;
                }
                // Mixer-shower counts for both systems are copied regardless of which index
                // numbers exist, so System must already contain at least two entries.
                _survey.WaterHeating.WWHRS.System[0].MixedShowerWithSystemWithBath = Convert.ToInt32(_v17.SAPData.SAPPropertyDetails.SAPHeating.InstantaneousWWHRS.MixerShowersWithSystem1WithBath);
                _survey.WaterHeating.WWHRS.System[0].MixedShowerWithSystemWithoutBath = Convert.ToInt32(_v17.SAPData.SAPPropertyDetails.SAPHeating.InstantaneousWWHRS.MixerShowersWithSystem1WithoutBath);
                _survey.WaterHeating.WWHRS.System[1].MixedShowerWithSystemWithBath = Convert.ToInt32(_v17.SAPData.SAPPropertyDetails.SAPHeating.InstantaneousWWHRS.MixerShowersWithSystem2WithBath);
                _survey.WaterHeating.WWHRS.System[1].MixedShowerWithSystemWithoutBath = Convert.ToInt32(_v17.SAPData.SAPPropertyDetails.SAPHeating.InstantaneousWWHRS.MixerShowersWithSystem2WithoutBath);
            }
            if (_v17.SAPData.SAPPropertyDetails.SAPHeating.StorageWWHRS != null)
            {
                // Storage WWHRS takes effect only with an index number, which sets type 1 and a
                // single system. The store volume's Value is then read directly and must be
                // present.
                if (_v17.SAPData.SAPPropertyDetails.SAPHeating.StorageWWHRS.WWHRSIndexNumber != null)
                {
                    _survey.WaterHeating.WWHRS.Present = 1;
                    _survey.WaterHeating.WWHRS.WWHRSType = 1;
                    _survey.WaterHeating.WWHRS.System[0].IndexNum = Convert.ToInt32(_v17.SAPData.SAPPropertyDetails.SAPHeating.StorageWWHRS.WWHRSIndexNumber);
                    _survey.WaterHeating.WWHRS.WWHRSTotal = 1;
                    _survey.WaterHeating.WWHRS.System[0].StorageShowersAndBathsInUse = Convert.ToInt32(_v17.SAPData.SAPPropertyDetails.SAPHeating.StorageWWHRS.ShowersAndBathsToWWHRS);
                    _survey.WaterHeating.WWHRS.System[0].StorageTotalShowers = Convert.ToInt32(_v17.SAPData.SAPPropertyDetails.SAPHeating.StorageWWHRS.TotalShowersAndBaths);
                    _survey.WaterHeating.WWHRS.StorageVolume = Convert.ToInt32(_v17.SAPData.SAPPropertyDetails.SAPHeating.StorageWWHRS.WWHRSStoreVolume.Value);
                }
            }



        }

        /// <summary>
        /// solar may be null. Present comes from the dwelling-level flag and is set independently
        /// of whether detailed solar data exists.
        /// </summary>
        void SolarWater()
        {
            SolarWaterHeatingDetails solar = _v17.SAPData.SAPPropertyDetails.SAPHeating.SolarWaterHeatingDetails;

            switch (_v17.SAPData.SAPPropertyDetails.SolarWaterHeating)
            {
                case Flag.Y:
                    _survey.WaterHeating.SolarWater.Present = true;
                    break;
                case Flag.N:
                    _survey.WaterHeating.SolarWater.Present = false;
                    break;
            }


            // Details records whether the detailed block exists, and every field below is filled
            // only in that case.
            if (solar != null)
            {
                _survey.WaterHeating.SolarWater.Details = true;
                if (solar.SolarCollectorDetails != null)
                {
                    // Collector types 1 to 3 keep their numbers and are read only when collector
                    // details exist.
                    switch (solar.SolarCollectorDetails.CollectorType)
                    {
                        case SAPSolarCollectorTypeCode.Item1:
                            _survey.WaterHeating.SolarWater.CollectorType = 1;
                            break;
                        case SAPSolarCollectorTypeCode.Item2:
                            _survey.WaterHeating.SolarWater.CollectorType = 2;
                            break;
                        case SAPSolarCollectorTypeCode.Item3:
                            _survey.WaterHeating.SolarWater.CollectorType = 3;
                            break;
                    }
                }

                // Collector data source Item2 gives 1, and any other source gives 2.
                switch (solar.SolarPanelCollectorDataSource)
                {
                    case SAPSolarCollectorDataSourceCode.Item2:
                        _survey.WaterHeating.SolarWater.DataSource = 1;
                        break;
                    default:
                        _survey.WaterHeating.SolarWater.DataSource = 2;
                        break;
                }

                // Orientation, pitch, overshading and shower type all keep their code numbers and
                // have no default label. An unlisted code therefore leaves the survey's existing
                // value.
                switch (solar.SolarPanelCollectorOrientation)
                {
                    case SAPCompassDirectionCode.Item1:
                        _survey.WaterHeating.SolarWater.Orientation = 1;
                        break;
                    case SAPCompassDirectionCode.Item2:
                        _survey.WaterHeating.SolarWater.Orientation = 2;
                        break;
                    case SAPCompassDirectionCode.Item3:
                        _survey.WaterHeating.SolarWater.Orientation = 3;
                        break;
                    case SAPCompassDirectionCode.Item4:
                        _survey.WaterHeating.SolarWater.Orientation = 4;
                        break;
                    case SAPCompassDirectionCode.Item5:
                        _survey.WaterHeating.SolarWater.Orientation = 5;
                        break;
                    case SAPCompassDirectionCode.Item6:
                        _survey.WaterHeating.SolarWater.Orientation = 6;
                        break;
                    case SAPCompassDirectionCode.Item7:
                        _survey.WaterHeating.SolarWater.Orientation = 7;
                        break;
                    case SAPCompassDirectionCode.Item8:
                        _survey.WaterHeating.SolarWater.Orientation = 8;
                        break;
                }

                switch (solar.SolarPanelCollectorPitch)
                {
                    case SAPVerticalPitchCode.Item1:
                        _survey.WaterHeating.SolarWater.Pitch = 1;
                        break;
                    case SAPVerticalPitchCode.Item2:
                        _survey.WaterHeating.SolarWater.Pitch = 2;
                        break;
                    case SAPVerticalPitchCode.Item3:
                        _survey.WaterHeating.SolarWater.Pitch = 3;
                        break;
                    case SAPVerticalPitchCode.Item4:
                        _survey.WaterHeating.SolarWater.Pitch = 4;
                        break;
                    case SAPVerticalPitchCode.Item5:
                        _survey.WaterHeating.SolarWater.Pitch = 5;
                        break;
                }

                switch (solar.SolarPanelCollectorOvershading)
                {
                    case SAPSolarCollectorOvershadingCode.Item1:
                        _survey.WaterHeating.SolarWater.Overshading = 1;
                        break;
                    case SAPSolarCollectorOvershadingCode.Item2:
                        _survey.WaterHeating.SolarWater.Overshading = 2;
                        break;
                    case SAPSolarCollectorOvershadingCode.Item3:
                        _survey.WaterHeating.SolarWater.Overshading = 3;
                        break;
                    case SAPSolarCollectorOvershadingCode.Item4:
                        _survey.WaterHeating.SolarWater.Overshading = 4;
                        break;
                }

                // Solar pump codes shift up by one: Item0 becomes 1, Item1 becomes 2 and Item2
                // becomes 3.
                switch (solar.SolarWaterPump)
                {
                    case SolarPumpType.Item1:
                        _survey.WaterHeating.SolarWater.WaterPump = 2;
                        break;
                    case SolarPumpType.Item2:
                        _survey.WaterHeating.SolarWater.WaterPump = 3;
                        break;
                    case SolarPumpType.Item0:
                        _survey.WaterHeating.SolarWater.WaterPump = 1;
                        break;
                }

                switch (solar.ShowerTypes)
                {
                    case ShowerTypeCode.Item1:
                        _survey.WaterHeating.SolarWater.ShowerType = 1;
                        break;
                    case ShowerTypeCode.Item2:
                        _survey.WaterHeating.SolarWater.ShowerType = 2;
                        break;
                    case ShowerTypeCode.Item3:
                        _survey.WaterHeating.SolarWater.ShowerType = 3;
                        break;
                    case ShowerTypeCode.Item4:
                        _survey.WaterHeating.SolarWater.ShowerType = 4;
                        break;
                }

                // Zero-loss efficiency arrives as a percentage and is stored as a fraction, so 75
                // becomes 0.75. The aperture area's Value must be present because it is read
                // directly.
                if (solar.SolarCollectorDetails != null)
                {
                    _survey.WaterHeating.SolarWater.CollectorDetailsKnown = true;
                    _survey.WaterHeating.SolarWater.ApertureArea = Convert.ToDouble(solar.SolarCollectorDetails.ApertureArea.Value);
                    _survey.WaterHeating.SolarWater.Efficiency = Convert.ToDouble(solar.SolarCollectorDetails.ZeroLossEfficiency) / 100;
                    _survey.WaterHeating.SolarWater.HeatLoss = Convert.ToDouble(solar.SolarCollectorDetails.LinearHeatLossCoefficient);
                    _survey.WaterHeating.SolarWater.SecondOrderHeatLoss = Convert.ToDouble(solar.SolarCollectorDetails.SecondOrderHeatLossCoefficient);
                }

                // StoreDetailsKnown follows the flag. The volumes below, however, are copied
                // whenever SolarVolumeDetails exists, whatever that flag says.
                _survey.WaterHeating.SolarWater.StoreDetailsKnown = solar.StoreVolumeDetailsKnown == Flag.Y;
                if (solar.SolarVolumeDetails != null)
                {
                    _survey.WaterHeating.SolarWater.StoreVolume = Convert.ToDouble(solar.SolarVolumeDetails.DedicatedSolarVolume.Value);
                    _survey.WaterHeating.SolarWater.TotalStorevalue = Convert.ToInt32(solar.SolarVolumeDetails.TotalStoreVolume.Value);
                    _survey.WaterHeating.SolarWater.Combined = solar.SolarVolumeDetails.CombinedCylinder == Flag.Y;
                }
            }
            else
            {
                _survey.WaterHeating.SolarWater.Details = false;
            }
        }

        /// <summary>
        /// Copies the main wall fields of one building part into extension ext. That index must
        /// already exist in Extensions, which Dims ensures before calling.
        /// </summary>
        void Walls(SAPBuildingPart building, int ext)
        {
            _survey.Extensions[ext].WallThicknessMeasured = building.WallThicknessMeasured == Flag.Y;
            _survey.Extensions[ext].WallThickness = Convert.ToDouble(building.WallThickness);
            _survey.Extensions[ext].DryLining = building.WallDryLined == Flag.Y;
            // WallUValue is converted even when it is not specified, so WallUValueKnown is what
            // tells later code whether the number was supplied.
            _survey.Extensions[ext].WallUValue = Convert.ToDouble(building.WallUValue);
            _survey.Extensions[ext].WallUValueKnown = building.WallUValueSpecified;

            // Party wall codes are reordered: Item0 gives 5, Item1 gives 1, Item2 gives 3, Item3
            // gives 2, and both NA and NI give 4.
            switch (building.PartyWallConstruction)
            {
                case PartyWallConstructionCode.Item0:
                    _survey.Extensions[ext].PartyWallConstruction = 5;
                    break;
                case PartyWallConstructionCode.Item1:
                    _survey.Extensions[ext].PartyWallConstruction = 1;
                    break;
                case PartyWallConstructionCode.Item2:
                    _survey.Extensions[ext].PartyWallConstruction = 3;
                    break;
                case PartyWallConstructionCode.Item3:
                    _survey.Extensions[ext].PartyWallConstruction = 2;
                    break;
                case PartyWallConstructionCode.NA:
                case PartyWallConstructionCode.NI:
                    _survey.Extensions[ext].PartyWallConstruction = 4;
                    break;
            }

            // Construction codes 1 to 5 keep their numbers, and codes 8, 9 and 10 follow on as 6,
            // 7 and 8.
            switch (building.WallConstruction)
            {
                case WallConstructionCode.Item1:
                    _survey.Extensions[ext].WallConstruction = 1;
                    break;
                case WallConstructionCode.Item2:
                    _survey.Extensions[ext].WallConstruction = 2;
                    break;
                case WallConstructionCode.Item3:
                    _survey.Extensions[ext].WallConstruction = 3;
                    break;
                case WallConstructionCode.Item4:
                    _survey.Extensions[ext].WallConstruction = 4;
                    break;
                case WallConstructionCode.Item5:
                    _survey.Extensions[ext].WallConstruction = 5;
                    break;
                case WallConstructionCode.Item8:
                    _survey.Extensions[ext].WallConstruction = 6;
                    break;
                case WallConstructionCode.Item9:
                    _survey.Extensions[ext].WallConstruction = 7;
                    break;
                case WallConstructionCode.Item10:
                    _survey.Extensions[ext].WallConstruction = 8;
                    break;
            }

            switch (building.WallInsulationType)
            {
                case WallInsulationCode.Item1:
                    _survey.Extensions[ext].WallInsulation = 1;
                    break;
                case WallInsulationCode.Item2:
                    _survey.Extensions[ext].WallInsulation = 2;
                    break;
                case WallInsulationCode.Item3:
                    _survey.Extensions[ext].WallInsulation = 3;
                    break;
                case WallInsulationCode.Item4:
                    _survey.Extensions[ext].WallInsulation = 4;
                    break;
                case WallInsulationCode.Item5:
                    _survey.Extensions[ext].WallInsulation = 5;
                    break;
                case WallInsulationCode.Item6:
                    _survey.Extensions[ext].WallInsulation = 6;
                    break;
                case WallInsulationCode.Item7:
                    _survey.Extensions[ext].WallInsulation = 7;
                    break;
            }

            // Thicknesses of 50 to 200 mm become 2 to 5, and NI becomes 1. An unlisted thickness
            // leaves WallInsulationThickness unchanged.
            switch (building.WallInsulationThickness)
            {
                case WallInsulationThicknessCode.Item50mm:
                    _survey.Extensions[ext].WallInsulationThickness = 2;
                    break;
                case WallInsulationThicknessCode.Item100mm:
                    _survey.Extensions[ext].WallInsulationThickness = 3;
                    break;
                case WallInsulationThicknessCode.Item150mm:
                    _survey.Extensions[ext].WallInsulationThickness = 4;
                    break;
                case WallInsulationThicknessCode.Item200mm:
                    _survey.Extensions[ext].WallInsulationThickness = 5;
                    break;
                case WallInsulationThicknessCode.NI:
                    _survey.Extensions[ext].WallInsulationThickness = 1;
                    break;
            }
        }

        /// <summary>
        /// Marks the alternative wall as present as soon as the element exists. The construction,
        /// insulation type and thickness mappings below give the same results as those in Walls.
        /// </summary>
        void AltWall(SAPBuildingPart building, int ext)
        {
            _survey.Extensions[ext].AltPresent = true;
            switch (building.SAPAlternativeWall.WallConstruction)
            {
                case WallConstructionCode.Item1:
                    _survey.Extensions[ext].AltWallConstruction = 1;
                    break;
                case WallConstructionCode.Item2:
                    _survey.Extensions[ext].AltWallConstruction = 2;
                    break;
                case WallConstructionCode.Item3:
                    _survey.Extensions[ext].AltWallConstruction = 3;
                    break;
                case WallConstructionCode.Item4:
                    _survey.Extensions[ext].AltWallConstruction = 4;
                    break;
                case WallConstructionCode.Item5:
                    _survey.Extensions[ext].AltWallConstruction = 5;
                    break;
                case WallConstructionCode.Item8:
                    _survey.Extensions[ext].AltWallConstruction = 6;
                    break;
                case WallConstructionCode.Item9:
                    _survey.Extensions[ext].AltWallConstruction = 7;
                    break;
                case WallConstructionCode.Item10:
                    _survey.Extensions[ext].AltWallConstruction = 8;
                    break;
            }
            // Insulation types 1 to 7 keep their numbers, as they do for the main wall.
            switch (building.SAPAlternativeWall.WallInsulationType)
            {
                case WallInsulationCode.Item1:
                    _survey.Extensions[ext].AltWallInsulationType = 1;
                    break;
                case WallInsulationCode.Item2:
                    _survey.Extensions[ext].AltWallInsulationType = 2;
                    break;
                case WallInsulationCode.Item3:
                    _survey.Extensions[ext].AltWallInsulationType = 3;
                    break;
                case WallInsulationCode.Item4:
                    _survey.Extensions[ext].AltWallInsulationType = 4;
                    break;
                case WallInsulationCode.Item5:
                    _survey.Extensions[ext].AltWallInsulationType = 5;
                    break;
                case WallInsulationCode.Item6:
                    _survey.Extensions[ext].AltWallInsulationType = 6;
                    break;
                case WallInsulationCode.Item7:
                    _survey.Extensions[ext].AltWallInsulationType = 7;
                    break;
            }
            // WallArea.Value is read directly, so an alternative wall must carry its area.
            _survey.Extensions[ext].AltWallArea = Convert.ToDouble(building.SAPAlternativeWall.WallArea.Value);
            // The cases are listed in a different order from Walls but produce the same numbers
            // for the same thickness.
            switch (building.SAPAlternativeWall.WallInsulationThickness)
            {
                case WallInsulationThicknessCode.Item100mm:
                    _survey.Extensions[ext].AltWallInsulationThickness = 3;
                    break;
                case WallInsulationThicknessCode.Item150mm:
                    _survey.Extensions[ext].AltWallInsulationThickness = 4;
                    break;
                case WallInsulationThicknessCode.Item50mm:
                    _survey.Extensions[ext].AltWallInsulationThickness = 2;
                    break;
                case WallInsulationThicknessCode.Item200mm:
                    _survey.Extensions[ext].AltWallInsulationThickness = 5;
                    break;
                case WallInsulationThicknessCode.NI:
                    _survey.Extensions[ext].AltWallInsulationThickness = 1;
                    break;
            }
            _survey.Extensions[ext].AltWallThicknessMeasured = building.SAPAlternativeWall.WallThicknessMeasured == Flag.Y;
            _survey.Extensions[ext].AltWallThickness = Convert.ToDouble(building.SAPAlternativeWall.WallThickness);

            _survey.Extensions[ext].AltWallUValueKnown = building.SAPAlternativeWall.WallUValueSpecified;
            _survey.Extensions[ext].AltWallUValue = Convert.ToDouble(building.SAPAlternativeWall.WallUValue);
            // Unlike the main wall's DryLining bool, the dry-lined and sheltered fields here are
            // integers, where Flag.Y gives 0 and any other value gives 1.
            _survey.Extensions[ext].AltWallDryLined = building.SAPAlternativeWall.WallDryLined == Flag.Y ? 0 : 1;
            // Sheltered status is written only when specified. Otherwise AltShelteredWall keeps
            // its existing value.
            if (building.SAPAlternativeWall.ShelteredWallSpecified)
            {
                _survey.Extensions[ext].AltShelteredWall = building.SAPAlternativeWall.ShelteredWall == Flag.Y ? 0 : 1;
            }
        }

        /// <summary>
        /// Sets roof construction, insulation location and one shared RoofInsulationThickness for
        /// an extension. Several source thickness fields compete for that single value, and the
        /// order of the blocks below decides which one wins.
        /// </summary>
        void Roofs(SAPBuildingPart building, int ext)
        {
            // Item0 and Item1 become 1 and 2, and Item2 and Item4 both become 4. Item3 and Item5
            // to Item8 keep their numbers.
            switch (building.RoofConstruction)
            {
                case RoofTypeCode.Item0:
                    _survey.Extensions[ext].RoofConstruction = 1;
                    break;
                case RoofTypeCode.Item1:
                    _survey.Extensions[ext].RoofConstruction = 2;
                    break;
                case RoofTypeCode.Item2:
                    _survey.Extensions[ext].RoofConstruction = 4;
                    break;
                case RoofTypeCode.Item3:
                    _survey.Extensions[ext].RoofConstruction = 3;
                    break;
                case RoofTypeCode.Item4:
                    _survey.Extensions[ext].RoofConstruction = 4;
                    break;
                case RoofTypeCode.Item5:
                    _survey.Extensions[ext].RoofConstruction = 5;
                    break;
                case RoofTypeCode.Item6:
                    _survey.Extensions[ext].RoofConstruction = 6;
                    break;
                case RoofTypeCode.Item7:
                    _survey.Extensions[ext].RoofConstruction = 7;
                    break;
                case RoofTypeCode.Item8:
                    _survey.Extensions[ext].RoofConstruction = 8;
                    break;
            }
            // Insulation locations are reordered: 1 gives 3, 2 gives 4, 3 and 6 both give 5, 4
            // gives 2, 5 gives 1 and 7 gives 6.
            switch (building.RoofInsulationLocation)
            {
                case RoofInsulationLocationCode.Item1:
                    _survey.Extensions[ext].RoofInsulation = 3;
                    break;
                case RoofInsulationLocationCode.Item2:
                    _survey.Extensions[ext].RoofInsulation = 4;
                    break;
                case RoofInsulationLocationCode.Item3:
                    _survey.Extensions[ext].RoofInsulation = 5;
                    break;
                case RoofInsulationLocationCode.Item4:
                    _survey.Extensions[ext].RoofInsulation = 2;
                    break;
                case RoofInsulationLocationCode.Item5:
                    _survey.Extensions[ext].RoofInsulation = 1;
                    break;
                case RoofInsulationLocationCode.Item6:
                    _survey.Extensions[ext].RoofInsulation = 5;
                    break;
                case RoofInsulationLocationCode.Item7:
                    _survey.Extensions[ext].RoofInsulation = 6;
                    break;
            }

            // Flat-roof, pitched-roof and rafter thicknesses all write RoofInsulationThickness, in
            // that order, so when more than one is specified the last one wins. For example, a
            // flat 100 mm (7) followed by a rafter 50 mm (5) leaves 5.
            if (building.FlatRoofInsulationThicknessSpecified)
            {
                switch (building.FlatRoofInsulationThickness)
                {
                    case FlatRoofInsulationThicknessCode.AB:
                        _survey.Extensions[ext].RoofInsulationThickness = 16;
                        break;
                    case FlatRoofInsulationThicknessCode.Item50mm:
                        _survey.Extensions[ext].RoofInsulationThickness = 5;
                        break;
                    case FlatRoofInsulationThicknessCode.Item100mm:
                        _survey.Extensions[ext].RoofInsulationThickness = 7;
                        break;
                    case FlatRoofInsulationThicknessCode.Item150mm:
                        _survey.Extensions[ext].RoofInsulationThickness = 8;
                        break;
                    case FlatRoofInsulationThicknessCode.NI:
                        _survey.Extensions[ext].RoofInsulationThickness = 2;
                        break;
                }
            }

            // NI gives 2 and zero gives 1. From 12 to 250 mm the codes give 3 to 10 in order; then
            // 270 mm gives 13, 300 mm gives 11, 350 mm gives 14, 400 mm gives 15, and any other
            // thickness gives 12. RoofRoom uses the same table.
            if (building.RoofInsulationThicknessSpecified)
            {
                switch (building.RoofInsulationThickness)
                {
                    case RoofInsulationThicknessCode.NI:
                        _survey.Extensions[ext].RoofInsulationThickness = 2;
                        break;
                    case RoofInsulationThicknessCode.Item0:
                        _survey.Extensions[ext].RoofInsulationThickness = 1;
                        break;
                    case RoofInsulationThicknessCode.Item12mm:
                        _survey.Extensions[ext].RoofInsulationThickness = 3;
                        break;
                    case RoofInsulationThicknessCode.Item25mm:
                        _survey.Extensions[ext].RoofInsulationThickness = 4;
                        break;
                    case RoofInsulationThicknessCode.Item50mm:
                        _survey.Extensions[ext].RoofInsulationThickness = 5;
                        break;
                    case RoofInsulationThicknessCode.Item75mm:
                        _survey.Extensions[ext].RoofInsulationThickness = 6;
                        break;
                    case RoofInsulationThicknessCode.Item100mm:
                        _survey.Extensions[ext].RoofInsulationThickness = 7;
                        break;
                    case RoofInsulationThicknessCode.Item150mm:
                        _survey.Extensions[ext].RoofInsulationThickness = 8;
                        break;
                    case RoofInsulationThicknessCode.Item200mm:
                        _survey.Extensions[ext].RoofInsulationThickness = 9;
                        break;
                    case RoofInsulationThicknessCode.Item250mm:
                        _survey.Extensions[ext].RoofInsulationThickness = 10;
                        break;
                    case RoofInsulationThicknessCode.Item270mm:
                        _survey.Extensions[ext].RoofInsulationThickness = 13;
                        break;
                    case RoofInsulationThicknessCode.Item300mm:
                        _survey.Extensions[ext].RoofInsulationThickness = 11;
                        break;
                    case RoofInsulationThicknessCode.Item350mm:
                        _survey.Extensions[ext].RoofInsulationThickness = 14;
                        break;
                    case RoofInsulationThicknessCode.Item400mm:
                        _survey.Extensions[ext].RoofInsulationThickness = 15;
                        break;
                    default:
                        _survey.Extensions[ext].RoofInsulationThickness = 12;
                        break;
                }
            }

            if (building.RafterInsulationThicknessSpecified)
            {
                switch (building.RafterInsulationThickness)
                {
                    case RafterInsulationThicknessCode.AB:
                        _survey.Extensions[ext].RoofInsulationThickness = 16;
                        break;
                    case RafterInsulationThicknessCode.NI:
                        _survey.Extensions[ext].RoofInsulationThickness = 2;
                        break;
                    case RafterInsulationThicknessCode.Item50mm:
                        _survey.Extensions[ext].RoofInsulationThickness = 5;
                        break;
                    case RafterInsulationThicknessCode.Item100mm:
                        _survey.Extensions[ext].RoofInsulationThickness = 7;
                        break;
                    case RafterInsulationThicknessCode.Item150mm:
                        _survey.Extensions[ext].RoofInsulationThickness = 8;
                        break;
                }
            }

            // Roof construction 8 takes the sloping-ceiling thickness instead and replaces
            // anything set above. With no sloping value, or an unlisted one, the result is 2, the
            // same number NI gives in the other tables.
            if (_survey.Extensions[ext].RoofConstruction == 8)
            {
                if (building.SlopingCeilingInsulationThicknessSpecified)
                {
                    switch (building.SlopingCeilingInsulationThickness)
                    {
                        case FlatRoofInsulationThicknessCode.AB:
                            _survey.Extensions[ext].RoofInsulationThickness = 16;
                            break;
                        case FlatRoofInsulationThicknessCode.Item50mm:
                            _survey.Extensions[ext].RoofInsulationThickness = 5;
                            break;
                        case FlatRoofInsulationThicknessCode.Item100mm:
                            _survey.Extensions[ext].RoofInsulationThickness = 7;
                            break;
                        case FlatRoofInsulationThicknessCode.Item150mm:
                            _survey.Extensions[ext].RoofInsulationThickness = 8;
                            break;
                        default:
                            _survey.Extensions[ext].RoofInsulationThickness = 2;
                            break;
                    }
                }
                else
                {
                    _survey.Extensions[ext].RoofInsulationThickness = 2;
                }
            }

            // RoofUValueKnown is only ever set to true here, and the U-value is copied only in
            // that case.
            if (building.RoofUValueSpecified)
            {
                _survey.Extensions[ext].RoofUValueKnown = true;
                _survey.Extensions[ext].RoofUValue = Convert.ToDouble(building.RoofUValue);
            }
        }

        /// <summary>
        /// Marks the extension as having a room in roof and copies its floor area. The age band
        /// uses the same A-to-L scale as PropAge.
        /// </summary>
        void RoofRoom(SAPBuildingPart building, int ext)
        {
            _survey.Extensions[ext].RoofRoom = true;
            _survey.Extensions[ext].RoofRoomFloor_Area = Convert.ToDouble(building.SAPRoomInRoof.FloorArea.Value);

            switch (building.SAPRoomInRoof.ConstructionAgeBand)
            {
                case ConstructionDateCode.A:
                    _survey.Extensions[ext].RoofAge = 1;
                    break;
                case ConstructionDateCode.B:
                    _survey.Extensions[ext].RoofAge = 2;
                    break;
                case ConstructionDateCode.C:
                    _survey.Extensions[ext].RoofAge = 3;
                    break;
                case ConstructionDateCode.D:
                    _survey.Extensions[ext].RoofAge = 4;
                    break;
                case ConstructionDateCode.E:
                    _survey.Extensions[ext].RoofAge = 5;
                    break;
                case ConstructionDateCode.F:
                    _survey.Extensions[ext].RoofAge = 6;
                    break;
                case ConstructionDateCode.G:
                    _survey.Extensions[ext].RoofAge = 7;
                    break;
                case ConstructionDateCode.H:
                    _survey.Extensions[ext].RoofAge = 8;
                    break;
                case ConstructionDateCode.I:
                    _survey.Extensions[ext].RoofAge = 9;
                    break;
                case ConstructionDateCode.J:
                    _survey.Extensions[ext].RoofAge = 10;
                    break;
                case ConstructionDateCode.K:
                    _survey.Extensions[ext].RoofAge = 11;
                    break;
                case ConstructionDateCode.L:
                    _survey.Extensions[ext].RoofAge = 12;
                    break;
            }

            _survey.Extensions[ext].RoomRoofConnected = building.SAPRoomInRoof.RoofRoomConnected == Flag.Y;

            // Slope insulation starts at 1. Only insulation codes 3 to 6 raise it, to 2 to 5, and
            // all of those also set RoofRoom_Insulation to 3. NI and Item0 give 0, AB gives 4, and
            // codes 1 and 2 keep their numbers.
            _survey.Extensions[ext].RoomRoofInsulationAtSlope = 1;
            switch (building.SAPRoomInRoof.Insulation)
            {
                case SAPRoomInRoofInsulationCode.NI:
                    _survey.Extensions[ext].RoofRoom_Insulation = 0;
                    break;
                case SAPRoomInRoofInsulationCode.AB:
                    _survey.Extensions[ext].RoofRoom_Insulation = 4;
                    break;
                case SAPRoomInRoofInsulationCode.Item1:
                    _survey.Extensions[ext].RoofRoom_Insulation = 1;
                    break;
                case SAPRoomInRoofInsulationCode.Item2:
                    _survey.Extensions[ext].RoofRoom_Insulation = 2;
                    break;
                case SAPRoomInRoofInsulationCode.Item3:
                    _survey.Extensions[ext].RoomRoofInsulationAtSlope = 2;
                    _survey.Extensions[ext].RoofRoom_Insulation = 3;
                    break;
                case SAPRoomInRoofInsulationCode.Item4:
                    _survey.Extensions[ext].RoomRoofInsulationAtSlope = 3;
                    _survey.Extensions[ext].RoofRoom_Insulation = 3;
                    break;
                case SAPRoomInRoofInsulationCode.Item5:
                    _survey.Extensions[ext].RoomRoofInsulationAtSlope = 4;
                    _survey.Extensions[ext].RoofRoom_Insulation = 3;
                    break;
                case SAPRoomInRoofInsulationCode.Item6:
                    _survey.Extensions[ext].RoomRoofInsulationAtSlope = 5;
                    _survey.Extensions[ext].RoofRoom_Insulation = 3;
                    break;
                case SAPRoomInRoofInsulationCode.Item0:
                    _survey.Extensions[ext].RoofRoom_Insulation = 0;
                    break;
            }
            // Uses the same thickness table as pitched roofs in Roofs, including 12 for any
            // unlisted value.
            switch (building.SAPRoomInRoof.RoofInsulationThickness)
            {
                case RoofInsulationThicknessCode.Item12mm:
                    _survey.Extensions[ext].RoofRoom_Tickness = 3;
                    break;
                case RoofInsulationThicknessCode.Item25mm:
                    _survey.Extensions[ext].RoofRoom_Tickness = 4;
                    break;
                case RoofInsulationThicknessCode.Item50mm:
                    _survey.Extensions[ext].RoofRoom_Tickness = 5;
                    break;
                case RoofInsulationThicknessCode.Item75mm:
                    _survey.Extensions[ext].RoofRoom_Tickness = 6;
                    break;
                case RoofInsulationThicknessCode.Item100mm:
                    _survey.Extensions[ext].RoofRoom_Tickness = 7;
                    break;
                case RoofInsulationThicknessCode.Item150mm:
                    _survey.Extensions[ext].RoofRoom_Tickness = 8;
                    break;
                case RoofInsulationThicknessCode.Item200mm:
                    _survey.Extensions[ext].RoofRoom_Tickness = 9;
                    break;
                case RoofInsulationThicknessCode.Item250mm:
                    _survey.Extensions[ext].RoofRoom_Tickness = 10;
                    break;
                case RoofInsulationThicknessCode.Item270mm:
                    _survey.Extensions[ext].RoofRoom_Tickness = 13;
                    break;
                case RoofInsulationThicknessCode.Item300mm:
                    _survey.Extensions[ext].RoofRoom_Tickness = 11;
                    break;
                case RoofInsulationThicknessCode.Item350mm:
                    _survey.Extensions[ext].RoofRoom_Tickness = 14;
                    break;
                case RoofInsulationThicknessCode.Item400mm:
                    _survey.Extensions[ext].RoofRoom_Tickness = 15;
                    break;
                case RoofInsulationThicknessCode.NI:
                    _survey.Extensions[ext].RoofRoom_Tickness = 2;
                    break;
                case RoofInsulationThicknessCode.Item0:
                    _survey.Extensions[ext].RoofRoom_Tickness = 1;
                    break;
                default:
                    _survey.Extensions[ext].RoofRoom_Tickness = 12;
                    break;
            }

            // A stated thickness, meaning anything other than 1, 2 or 12, combined with insulation
            // 0 raises the insulation to 3. For example, NI insulation with 100 mm gives thickness
            // 7 and insulation 3.
            if (_survey.Extensions[ext].RoofRoom_Tickness != 2 && _survey.Extensions[ext].RoofRoom_Tickness != 1 && _survey.Extensions[ext].RoofRoom_Tickness != 12)
            {
                if (_survey.Extensions[ext].RoofRoom_Insulation == 0)
                {
                    _survey.Extensions[ext].RoofRoom_Insulation = 3;
                }
            }

            // Up to two entries each for flat ceiling, stud wall, slope and gable wall are
            // written, each only when its U-value is specified; the matching area's Value is then
            // read directly. RoofArea creates list slots on demand, and any detail written sets
            // RoofRoom_Edit.
            if (building.SAPRoomInRoof.RoomInRoofDetails != null)
            {
                if (building.SAPRoomInRoof.RoomInRoofDetails.FlatCeilingUValue1Specified)
                {
                    // RoofArea is called twice for each element. Both calls return the same item,
                    // because the first call has already grown the list to the needed length.
                    RoofArea(_survey.Extensions[ext].RoofRoom_FlatCeiling, 0).U_Value = Convert.ToDouble(building.SAPRoomInRoof.RoomInRoofDetails.FlatCeilingUValue1);
                    RoofArea(_survey.Extensions[ext].RoofRoom_FlatCeiling, 0).Area = Convert.ToDouble(building.SAPRoomInRoof.RoomInRoofDetails.FlatCeilingArea1.Value);
                    _survey.Extensions[ext].RoofRoom_Edit = true;
                }
                if (building.SAPRoomInRoof.RoomInRoofDetails.StudWallUValue1Specified)
                {
                    RoofArea(_survey.Extensions[ext].RoofRoom_StudWall, 0).U_Value = Convert.ToDouble(building.SAPRoomInRoof.RoomInRoofDetails.StudWallUValue1);
                    RoofArea(_survey.Extensions[ext].RoofRoom_StudWall, 0).Area = Convert.ToDouble(building.SAPRoomInRoof.RoomInRoofDetails.StudWallArea1.Value);
                    _survey.Extensions[ext].RoofRoom_Edit = true;
                }
                if (building.SAPRoomInRoof.RoomInRoofDetails.SlopeUValue1Specified)
                {
                    RoofArea(_survey.Extensions[ext].RoofRoom_Slope, 0).U_Value = Convert.ToDouble(building.SAPRoomInRoof.RoomInRoofDetails.SlopeUValue1);
                    RoofArea(_survey.Extensions[ext].RoofRoom_Slope, 0).Area = Convert.ToDouble(building.SAPRoomInRoof.RoomInRoofDetails.SlopeArea1.Value);
                    _survey.Extensions[ext].RoofRoom_Edit = true;
                }
                if (building.SAPRoomInRoof.RoomInRoofDetails.GableWallUValue1Specified)
                {
                    RoofArea(_survey.Extensions[ext].RoofRoom_GableWall, 0).U_Value = Convert.ToDouble(building.SAPRoomInRoof.RoomInRoofDetails.GableWallUValue1);
                    RoofArea(_survey.Extensions[ext].RoofRoom_GableWall, 0).Area = Convert.ToDouble(building.SAPRoomInRoof.RoomInRoofDetails.GableWallArea1.Value);
                    _survey.Extensions[ext].RoofRoom_Edit = true;
                }
                if (building.SAPRoomInRoof.RoomInRoofDetails.FlatCeilingUValue2Specified)
                {
                    RoofArea(_survey.Extensions[ext].RoofRoom_FlatCeiling, 1).U_Value = Convert.ToDouble(building.SAPRoomInRoof.RoomInRoofDetails.FlatCeilingUValue2);
                    RoofArea(_survey.Extensions[ext].RoofRoom_FlatCeiling, 1).Area = Convert.ToDouble(building.SAPRoomInRoof.RoomInRoofDetails.FlatCeilingArea2.Value);
                    _survey.Extensions[ext].RoofRoom_Edit = true;
                }
                if (building.SAPRoomInRoof.RoomInRoofDetails.StudWallUValue2Specified)
                {
                    RoofArea(_survey.Extensions[ext].RoofRoom_StudWall, 1).U_Value = Convert.ToDouble(building.SAPRoomInRoof.RoomInRoofDetails.StudWallUValue2);
                    RoofArea(_survey.Extensions[ext].RoofRoom_StudWall, 1).Area = Convert.ToDouble(building.SAPRoomInRoof.RoomInRoofDetails.StudWallArea2.Value);
                    _survey.Extensions[ext].RoofRoom_Edit = true;
                }
                if (building.SAPRoomInRoof.RoomInRoofDetails.SlopeUValue2Specified)
                {
                    RoofArea(_survey.Extensions[ext].RoofRoom_Slope, 1).U_Value = Convert.ToDouble(building.SAPRoomInRoof.RoomInRoofDetails.SlopeUValue2);
                    RoofArea(_survey.Extensions[ext].RoofRoom_Slope, 1).Area = Convert.ToDouble(building.SAPRoomInRoof.RoomInRoofDetails.SlopeArea2.Value);
                    _survey.Extensions[ext].RoofRoom_Edit = true;
                }
                if (building.SAPRoomInRoof.RoomInRoofDetails.GableWallUValue2Specified)
                {
                    RoofArea(_survey.Extensions[ext].RoofRoom_GableWall, 1).U_Value = Convert.ToDouble(building.SAPRoomInRoof.RoomInRoofDetails.GableWallUValue2);
                    RoofArea(_survey.Extensions[ext].RoofRoom_GableWall, 1).Area = Convert.ToDouble(building.SAPRoomInRoof.RoomInRoofDetails.GableWallArea2.Value);
                    _survey.Extensions[ext].RoofRoom_Edit = true;
                }
            }
        }

        /// <summary>
        /// Returns the Roof_Area at index, first appending blank entries until the list is long
        /// enough. On an empty list, index 1 adds two entries and returns the second, while an
        /// entry that already exists is returned as it is.
        /// </summary>
        private static Extension_Class.Roof_Area RoofArea(System.Collections.ObjectModel.ObservableCollection<Extension_Class.Roof_Area> areas, int index)
        {
            while (areas.Count <= index)
                areas.Add(new Extension_Class.Roof_Area());
            return areas[index];
        }

        /// <summary>
        /// Records main-gas availability and wind turbine data. Flags other than Y or N leave
        /// MainGas unchanged.
        /// </summary>
        void Turbines()
        {
            switch (_v17.SAPData.SAPPropertyDetails.SAPEnergySource.MainsGas)
            {
                case MainsGasCode.Y:
                    _survey.OtherDetails.MainGas = true;
                    break;
                case MainsGasCode.N:
                    _survey.OtherDetails.MainGas = false;
                    break;
            }

            // A positive turbine count sets WindTurbinePresent, but a count of zero never clears
            // it.
            _survey.Renewable.WindTurbinesCount = Convert.ToInt32(_v17.SAPData.SAPPropertyDetails.SAPEnergySource.WindTurbinesCount);
            if (_survey.Renewable.WindTurbinesCount > 0)
            {
                _survey.Renewable.WindTurbinePresent = true;
            }

            switch (_v17.SAPData.SAPPropertyDetails.SAPEnergySource.WindTurbinesTerrainType)
            {
                case SAPTerrainTypeCode.Item1:
                    _survey.Renewable.WindTurbinesTerrainType = 1;
                    break;
                case SAPTerrainTypeCode.Item2:
                    _survey.Renewable.WindTurbinesTerrainType = 2;
                    break;
                case SAPTerrainTypeCode.Item3:
                    _survey.Renewable.WindTurbinesTerrainType = 3;
                    break;
            }

            // Rotor diameter and hub height are both read through Value, so both must be present
            // whenever the details element is.
            if (_v17.SAPData.SAPPropertyDetails.SAPEnergySource.WindTurbineDetails != null)
            {
                _survey.Renewable.WindTurbineRotoDiameter = Convert.ToDouble(_v17.SAPData.SAPPropertyDetails.SAPEnergySource.WindTurbineDetails.RotorDiameter.Value);
                _survey.Renewable.WindTurbineDetails = true;
                _survey.Renewable.WindTurbineHubHeight = Convert.ToDouble(_v17.SAPData.SAPPropertyDetails.SAPEnergySource.WindTurbineDetails.HubHeight.Value);
            }
        }

        /// <summary>
        /// Flat details are optional, and when they are missing Flat_Maisonette is left untouched.
        /// </summary>
        void Flat()
        {
            SAPFlatDetails flat = _v17.SAPData.SAPPropertyDetails.SAPFlatDetails;

            if (flat != null)
            {
                // TopStorey is stored as text and inverted from the source: an enum value of 0
                // becomes "1" and any other value becomes "0".
                _survey.Flat_Maisonette.TopStorey = (int)flat.TopStorey == 0 ? "1" : "0";
                // Levels Item0 to Item3 become 1 to 4.
                switch (flat.Level)
                {
                    case FlatLevelCode.Item0:
                        _survey.Flat_Maisonette.Level = 1;
                        break;
                    case FlatLevelCode.Item1:
                        _survey.Flat_Maisonette.Level = 2;
                        break;
                    case FlatLevelCode.Item2:
                        _survey.Flat_Maisonette.Level = 3;
                        break;
                    case FlatLevelCode.Item3:
                        _survey.Flat_Maisonette.Level = 4;
                        break;
                }
                // Block storey codes are numbered in the order listed: Item1 gives 1, Item00 to
                // Item20 give 2 to 22, and Item201 gives 23.
                switch (flat.FlatLocation)
                {
                    case BlockStoreyCode.Item1:
                        _survey.Flat_Maisonette.FlatLocation = 1;
                        break;
                    case BlockStoreyCode.Item00:
                        _survey.Flat_Maisonette.FlatLocation = 2;
                        break;
                    case BlockStoreyCode.Item01:
                        _survey.Flat_Maisonette.FlatLocation = 3;
                        break;
                    case BlockStoreyCode.Item02:
                        _survey.Flat_Maisonette.FlatLocation = 4;
                        break;
                    case BlockStoreyCode.Item03:
                        _survey.Flat_Maisonette.FlatLocation = 5;
                        break;
                    case BlockStoreyCode.Item04:
                        _survey.Flat_Maisonette.FlatLocation = 6;
                        break;
                    case BlockStoreyCode.Item05:
                        _survey.Flat_Maisonette.FlatLocation = 7;
                        break;
                    case BlockStoreyCode.Item06:
                        _survey.Flat_Maisonette.FlatLocation = 8;
                        break;
                    case BlockStoreyCode.Item07:
                        _survey.Flat_Maisonette.FlatLocation = 9;
                        break;
                    case BlockStoreyCode.Item08:
                        _survey.Flat_Maisonette.FlatLocation = 10;
                        break;
                    case BlockStoreyCode.Item09:
                        _survey.Flat_Maisonette.FlatLocation = 11;
                        break;
                    case BlockStoreyCode.Item10:
                        _survey.Flat_Maisonette.FlatLocation = 12;
                        break;
                    case BlockStoreyCode.Item11:
                        _survey.Flat_Maisonette.FlatLocation = 13;
                        break;
                    case BlockStoreyCode.Item12:
                        _survey.Flat_Maisonette.FlatLocation = 14;
                        break;
                    case BlockStoreyCode.Item13:
                        _survey.Flat_Maisonette.FlatLocation = 15;
                        break;
                    case BlockStoreyCode.Item14:
                        _survey.Flat_Maisonette.FlatLocation = 16;
                        break;
                    case BlockStoreyCode.Item15:
                        _survey.Flat_Maisonette.FlatLocation = 17;
                        break;
                    case BlockStoreyCode.Item16:
                        _survey.Flat_Maisonette.FlatLocation = 18;
                        break;
                    case BlockStoreyCode.Item17:
                        _survey.Flat_Maisonette.FlatLocation = 19;
                        break;
                    case BlockStoreyCode.Item18:
                        _survey.Flat_Maisonette.FlatLocation = 20;
                        break;
                    case BlockStoreyCode.Item19:
                        _survey.Flat_Maisonette.FlatLocation = 21;
                        break;
                    case BlockStoreyCode.Item20:
                        _survey.Flat_Maisonette.FlatLocation = 22;
                        break;
                    case BlockStoreyCode.Item201:
                        _survey.Flat_Maisonette.FlatLocation = 23;
                        break;
                }
                // Corridor codes shift up by one, and an unlisted code leaves the field unchanged.
                switch (flat.HeatLossCorridor)
                {
                    case HeatLossCorridorCode.Item0:
                        _survey.Flat_Maisonette.HeatLossCorridor = 1;
                        break;
                    case HeatLossCorridorCode.Item1:
                        _survey.Flat_Maisonette.HeatLossCorridor = 2;
                        break;
                    case HeatLossCorridorCode.Item2:
                        _survey.Flat_Maisonette.HeatLossCorridor = 3;
                        break;
                }

                if (flat.UnheatedCorridorLength != null)
                {
                    _survey.Flat_Maisonette.UnHeatedCorridorLength = Convert.ToDouble(flat.UnheatedCorridorLength.Value);
                }
            }
        }

        /// <summary>
        /// Runs after GeneralOtherDetails. Only when an integral conservatory exists does it
        /// rewrite ConservatoryType, with the same mapping plus Item5 giving 1, and copy glazing,
        /// area, perimeter and height.
        /// </summary>
        void Conservatory()
        {
            if (_v17.SAPData.SAPPropertyDetails.SAPBuildingParts.SAPIntegralConservatory != null)
            {
                switch (_v17.SAPData.SAPPropertyDetails.ConservatoryType)
                {
                    case SAPConservatoryTypeCode.Item1:
                        _survey.Conservatory.ConservatoryType = 1;
                        break;
                    case SAPConservatoryTypeCode.Item2:
                        _survey.Conservatory.ConservatoryType = 2;
                        break;
                    case SAPConservatoryTypeCode.Item3:
                        _survey.Conservatory.ConservatoryType = 3;
                        break;
                    case SAPConservatoryTypeCode.Item4:
                        _survey.Conservatory.ConservatoryType = 4;
                        break;
                    case SAPConservatoryTypeCode.Item5:
                        _survey.Conservatory.ConservatoryType = 1;
                        break;
                }
                // FloorArea and GlazedPerimeter are read through Value, so both must be present on
                // the conservatory element.
                _survey.Conservatory.DoubleGlazed = _v17.SAPData.SAPPropertyDetails.SAPBuildingParts.SAPIntegralConservatory.DoubleGlazed == Flag.Y;
                _survey.Conservatory.FloorArea = Convert.ToDouble(_v17.SAPData.SAPPropertyDetails.SAPBuildingParts.SAPIntegralConservatory.FloorArea.Value);
                _survey.Conservatory.GlazedPerimeter = Convert.ToDouble(_v17.SAPData.SAPPropertyDetails.SAPBuildingParts.SAPIntegralConservatory.GlazedPerimeter.Value);
                // Room height codes come in half steps (Item1, Item15, Item2, Item25, Item3) and
                // become 1 to 5.
                switch (_v17.SAPData.SAPPropertyDetails.SAPBuildingParts.SAPIntegralConservatory.RoomHeight)
                {
                    case ConservatoryHeightCode.Item1:
                        _survey.Conservatory.RoomHeight = 1;
                        break;
                    case ConservatoryHeightCode.Item15:
                        _survey.Conservatory.RoomHeight = 2;
                        break;
                    case ConservatoryHeightCode.Item2:
                        _survey.Conservatory.RoomHeight = 3;
                        break;
                    case ConservatoryHeightCode.Item25:
                        _survey.Conservatory.RoomHeight = 4;
                        break;
                    case ConservatoryHeightCode.Item3:
                        _survey.Conservatory.RoomHeight = 5;
                        break;
                }
            }
        }

        /// <summary>
        /// Addendum is set to true unconditionally, even when the certificate has no addendum
        /// element.
        /// </summary>
        void Addendums()
        {
            _survey.Addendums.Addendum = true;
            Addendum adds = _v17.EnergyAssessment.Addendum;
            List<int> addList = new List<int>();
            
            if (adds != null)
            {
                if (adds.AddendumNumber != null)
                {
                    // Each AddendumCode name has "Item" removed and is parsed as an integer, so
                    // Item8 gives 8. The list replaces AddendumList only when addendum numbers are
                    // present.
                    foreach (AddendumCode num in adds.AddendumNumber)
                    {
                        addList.Add(Convert.ToInt32(num.ToString().Replace("Item", "")));
                    }

                    _survey.Addendums.AddendumList = new System.Collections.ObjectModel.ObservableCollection<int>(addList);
                }

                // Each boolean addendum is copied only when its Specified flag is set, so absent
                // ones keep their survey defaults.
                if (adds.CavityFillRecommendedSpecified)
                {
                    _survey.Addendums.AddendumCavityFilled = adds.CavityFillRecommended;
                }
                if (adds.StoneWallsSpecified)
                {
                    _survey.Addendums.AddendumStoneWall = adds.StoneWalls;
                }
                if (adds.SystemBuildSpecified)
                {
                    _survey.Addendums.AddendumSystemBuild = adds.SystemBuild;
                }
                if (adds.AccessIssuesSpecified)
                {
                    _survey.Addendums.AddendumIssueAcess = adds.AccessIssues;
                }
                if (adds.HighExposureSpecified)
                {
                    _survey.Addendums.AddendumHighExp = adds.HighExposure;
                }
                if (adds.NarrowCavitiesSpecified)
                {
                    _survey.Addendums.AddendumNarrowCavity = adds.NarrowCavities;
                }
            }    
        }

        /// <summary>
        /// Assessor details are optional. Once present, however, IdentificationNumber, Name and
        /// ContactAddress are all dereferenced and must be non-null.
        /// </summary>
        void Assessor()
        {
            EnergyAssessor assessor = _v17.ReportHeader.EnergyAssessor;

            if (assessor != null)
            {
                _survey.Info.Assessor.AssessorNO = assessor.IdentificationNumber.Item;
                _survey.Info.Assessor.EA_Web = assessor.WebSite;
                _survey.Info.Assessor.EA_Email = assessor.EMail;
                _survey.Info.Assessor.AssessorFax = assessor.Fax;
                _survey.Info.Assessor.AssessorPhone = assessor.Telephone;
                _survey.Info.Assessor.AssessorCompany = assessor.CompanyName;
                string sep = " ";

                // The name is split on single spaces: the first piece becomes the first name and
                // the second piece the last name. Any further pieces are dropped, a one-word name
                // gives an empty last name, and consecutive spaces produce empty pieces that count
                // toward this.
                string[] nameSeperated = assessor.Name.Split(sep.ToCharArray());
                _survey.Info.Assessor.AssessorFN = nameSeperated[0];
                _survey.Info.Assessor.AssessorLN = nameSeperated.Length > 1 ? nameSeperated[1] : string.Empty;
                _survey.Info.Assessor.EA_Address1 = assessor.ContactAddress.AddressLine1;
                _survey.Info.Assessor.EA_Address2 = assessor.ContactAddress.AddressLine2;
               _survey.Info.Assessor.EA_Address3 = assessor.ContactAddress.AddressLine3;
                _survey.Info.Assessor.EA_Town = assessor.ContactAddress.PostTown;
                _survey.Info.Assessor.EA_Postcode = assessor.ContactAddress.Postcode;
            }
         }

        /// <summary>
        /// The type of the first PhotovoltaicSupply item selects the branch. PVArrays means
        /// per-array details, and anything else is treated as a none-or-no-details record.
        /// </summary>
        void PV()
        {
            if (_v17.SAPData.SAPPropertyDetails.SAPEnergySource.PhotovoltaicSupply.Items[0] is PVArrays)
            {
                _survey.Renewable.PhotovoltaicSupplyPresent = true;

                // Items are copied into a fixed four-slot array, so the supply may hold at most
                // four array entries. Unused slots stay null and are skipped in the next loop.
                PVArrays[] arrays = new PVArrays[4];
                for (int num = 0; num <= _v17.SAPData.SAPPropertyDetails.SAPEnergySource.PhotovoltaicSupply.Items.Length - 1; num++)
                {
                    arrays[num] = (PVArrays)_v17.SAPData.SAPPropertyDetails.SAPEnergySource.PhotovoltaicSupply.Items[num];
                }
                for (int num1 = 0; num1 <= arrays.Length - 1; num1++)
                {
                    if (arrays[num1] != null)
                    {
                        PVArray pvArray = arrays[num1].PVArray;
                        _survey.Renewable.PVDetails = true;
                        // NoofPvs is overwritten for each non-null slot, so it ends as one more
                        // than the last filled index. With three arrays it ends at 3.
                        _survey.Renewable.NoofPvs = num1 + 1;
                        _survey.Renewable.PVArray[num1].Present = true;
                        // PeakPower.Value is read directly, so each array must carry a peak power.
                        _survey.Renewable.PVArray[num1].PeakPower = Convert.ToDouble(pvArray.PeakPower.Value);

                        switch (pvArray.Pitch)
                        {
                            case SAPVerticalPitchCode.Item1:
                                _survey.Renewable.PVArray[num1].Pitch = 1;
                                break;
                            case SAPVerticalPitchCode.Item2:
                                _survey.Renewable.PVArray[num1].Pitch = 2;

                                break;
                            case SAPVerticalPitchCode.Item3:
                                _survey.Renewable.PVArray[num1].Pitch = 3;
                                break;
                            case SAPVerticalPitchCode.Item4:
                                _survey.Renewable.PVArray[num1].Pitch = 4;
                                break;
                            case SAPVerticalPitchCode.Item5:
                                _survey.Renewable.PVArray[num1].Pitch = 5;
                                break;
                        }
                        switch (pvArray.Overshading)
                        {
                            case SAPSolarCollectorOvershadingCode.Item1:
                                _survey.Renewable.PVArray[num1].Overshading = 1;
                                break;
                            case SAPSolarCollectorOvershadingCode.Item2:
                                _survey.Renewable.PVArray[num1].Overshading = 2;
                                break;
                            case SAPSolarCollectorOvershadingCode.Item3:
                                _survey.Renewable.PVArray[num1].Overshading = 3;
                                break;
                            case SAPSolarCollectorOvershadingCode.Item4:
                                _survey.Renewable.PVArray[num1].Overshading = 4;
                                break;
                        }
                        // ND orientation becomes 9, and Item1 to Item8 keep their numbers.
                        switch (pvArray.Orientation)
                        {
                            case SAPCompassDirectionCode.ND:
                                _survey.Renewable.PVArray[num1].Orientation = 9;
                                break;
                            case SAPCompassDirectionCode.Item1:
                                _survey.Renewable.PVArray[num1].Orientation = 1;
                                break;
                            case SAPCompassDirectionCode.Item2:
                                _survey.Renewable.PVArray[num1].Orientation = 2;
                                break;
                            case SAPCompassDirectionCode.Item3:
                                _survey.Renewable.PVArray[num1].Orientation = 3;
                                break;
                            case SAPCompassDirectionCode.Item4:
                                _survey.Renewable.PVArray[num1].Orientation = 4;
                                break;
                            case SAPCompassDirectionCode.Item5:
                                _survey.Renewable.PVArray[num1].Orientation = 5;
                                break;
                            case SAPCompassDirectionCode.Item6:
                                _survey.Renewable.PVArray[num1].Orientation = 6;
                                break;
                            case SAPCompassDirectionCode.Item7:
                                _survey.Renewable.PVArray[num1].Orientation = 7;
                                break;
                            case SAPCompassDirectionCode.Item8:
                                _survey.Renewable.PVArray[num1].Orientation = 8;
                                break;
                        }
                        // Only connection Item2 marks the array as connected, and every other
                        // value gives false.
                        switch (pvArray.PVConnection)
                        {
                            case PVConnectionCode.Item2:
                                _survey.Renewable.PVArray[num1].ConnectedTo = true;
                                break;
                            default:
                                _survey.Renewable.PVArray[num1].ConnectedTo = false;
                                break;
                        }
                    }
                }
            }
            else
            {
                PhotovoltaicSupplyNoneOrNoDetails noDetails = null;
                // Items[0] is cast directly here, so an item of any type other than the two
                // expected throws InvalidCastException.
                noDetails = (PhotovoltaicSupplyNoneOrNoDetails)_v17.SAPData.SAPPropertyDetails.SAPEnergySource.PhotovoltaicSupply.Items[0];
                // Only the exact text "0" means no PV. Any other percentage text, such as "25",
                // marks PV as present and is then parsed as a double.
                if (noDetails.PercentRoofArea == "0")
                {
                    _survey.Renewable.PhotovoltaicSupplyPresent = false;
                }
                else
                {
                    _survey.Renewable.PhotovoltaicSupplyPresent = true;
                    switch (noDetails.PVConnection)
                    {
                        case PVConnectionCode.Item2:
                            _survey.Renewable.PVConnectedTo = true;
                            break;
                        default:
                            _survey.Renewable.PVConnectedTo = false;
                            break;
                    }
                    _survey.Renewable.PVPercentRoofArea = Convert.ToDouble(noDetails.PercentRoofArea);
                }
            }
        }

        /// <summary>
        /// Nothing changes unless the certificate has at least one special feature. In that case
        /// SpecialFeatures is created if it is missing, Include is set, and the list is replaced
        /// with one entry per feature.
        /// </summary>
        void SpecialFeatures()
        {
            if (_v17.SAPData.SAPPropertyDetails.SAPSpecialFeatures != null && _v17.SAPData.SAPPropertyDetails.SAPSpecialFeatures.Length > 0)
            {
                if (_survey.SpecialFeatures == null)
                    _survey.SpecialFeatures = new Survey_Class.SpecialFeaturesClass();

                _survey.SpecialFeatures.Include = true;
                _survey.SpecialFeatures.SpecialFeaturesList = new System.Collections.ObjectModel.ObservableCollection<Survey_Class.SpecialFeatureDetails>();
                foreach (SAPSpecialFeature feature in _v17.SAPData.SAPPropertyDetails.SAPSpecialFeatures)
                {
                    Survey_Class.SpecialFeatureDetails specialFeature = new Survey_Class.SpecialFeatureDetails();
                    specialFeature.Description = feature.Description;

                    // A feature's Item is either an emission record or an energy record. Each type
                    // fills its own fields, and the fields of the other type stay at their
                    // defaults.
                    if (feature.Item is EmissionFeature)
                    {
                        EmissionFeature emission = (EmissionFeature)feature.Item;
                        specialFeature.EmissionsCreated = Convert.ToDouble(emission.EmissionsCreated.Value);
                        specialFeature.EmissionsSaved = Convert.ToDouble(emission.EmissionsSaved.Value);
                    }

                    if (feature.Item is EnergyFeature)
                    {
                        EnergyFeature energy = (EnergyFeature)feature.Item;

                        // For energy features, EnergySavedOrGenerated and EnergyUsed are both read
                        // through Value and must be present.
                        specialFeature.EnergySaved = Convert.ToDouble(energy.EnergySavedOrGenerated.Value);
                        specialFeature.EnergyUsed = Convert.ToDouble(energy.EnergyUsed.Value);
                        // Both fuels go through the same strip-"Item"-then-CheckFuel path as the
                        // heating fuels, and each is converted only when its Specified flag is
                        // set.
                        if (energy.EnergyUsedFuelSpecified)
                        {
                            string fuelCode = energy.EnergyUsedFuel.ToString().Replace("Item", "");
                            specialFeature.EnergyUsedFuel = (int)CheckFuel(fuelCode);
                        }

                        if (energy.SavedOrGeneratedFuelSpecified)
                        {
                            string fuelCode = energy.SavedOrGeneratedFuel.ToString().Replace("Item", "");
                            specialFeature.EnergySavedFuel = (int)CheckFuel(fuelCode);
                        }

                        // Any non-empty air-change list is read as twelve monthly values in
                        // calendar order, with January at index 0. A shorter list throws
                        // IndexOutOfRangeException, and entries after the twelfth are ignored.
                        if (energy.AirChangeRates != null && energy.AirChangeRates.Length > 0)
                        {
                            specialFeature.IncludeAirChangeRates = true;

                            specialFeature.January = Convert.ToDouble(energy.AirChangeRates[0].AirChangeRateValue);
                            specialFeature.February = Convert.ToDouble(energy.AirChangeRates[1].AirChangeRateValue);
                            specialFeature.March = Convert.ToDouble(energy.AirChangeRates[2].AirChangeRateValue);
                            specialFeature.April = Convert.ToDouble(energy.AirChangeRates[3].AirChangeRateValue);
                            specialFeature.May = Convert.ToDouble(energy.AirChangeRates[4].AirChangeRateValue);
                            specialFeature.June = Convert.ToDouble(energy.AirChangeRates[5].AirChangeRateValue);
                            specialFeature.July = Convert.ToDouble(energy.AirChangeRates[6].AirChangeRateValue);
                            specialFeature.August = Convert.ToDouble(energy.AirChangeRates[7].AirChangeRateValue);
                            specialFeature.September = Convert.ToDouble(energy.AirChangeRates[8].AirChangeRateValue);
                            specialFeature.October = Convert.ToDouble(energy.AirChangeRates[9].AirChangeRateValue);
                            specialFeature.November = Convert.ToDouble(energy.AirChangeRates[10].AirChangeRateValue);
                            specialFeature.December = Convert.ToDouble(energy.AirChangeRates[11].AirChangeRateValue);
                        }
                    }

                    // Every feature is added, including one whose Item is neither type; for such a
                    // feature only its description is filled.
                    _survey.SpecialFeatures.SpecialFeaturesList.Add(specialFeature);
                }
            }
        }
    }
}
