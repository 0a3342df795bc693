/*
 * Builds per-storey dimension records for each included extension, and a roof-room record where
 * there is one, into OriginalDims. It then copies them into Dims and, unless DimType is 2, scales
 * the copies floor by floor. The scaling uses the first extension's wall thickness and a formula
 * chosen by PropertyType2. Dims and OriginalDims live on a lazily created singleton, so they hold
 * the results of the most recent CalcDimensions call.
 */
using RSAP.Calculation;
using RSAP.RdSAP;
using System.Collections.Generic;
using System.Linq;
using System;
using static RSAP.MyEnums.SurveyEnums;
using static RSAP.MyEnums.WallsEnums;
using static RSAP.MyEnums.FloorsEnums;
using static RSAP.MyEnums.WindowsEnums;
using Xamarin.Essentials;

namespace RSAP.Data
{
    public partial class AppendixS
    {
        #region Singleton

        /// <summary>
        /// Working copies, whose perimeters, areas and party walls are rescaled by CalcDimensions.
        /// </summary>
        public List<Dimensions> Dims;
        /// <summary>
        /// Surveyed values, which the rescaling never touches because Dims holds separate objects.
        /// </summary>
        public List<Dimensions> OriginalDims;

        private static AppendixS _instance;

        public static AppendixS Instance
        {
            // Creates the instance on first access and returns that same object afterwards.
            get { return _instance ?? (_instance = new AppendixS()); }
        }

        #endregion

        #region Tables

        /// <summary>
        /// Lookup tables, filled once by the constructor and held for the singleton's lifetime.
        /// </summary>
        private readonly List<WallTableData> WallInfoTable = new List<WallTableData>();
        private readonly List<RoofTableData> RoofInfoTable = new List<RoofTableData>();
        private readonly List<FloorTableData> ExposedFloorTable = new List<FloorTableData>();
        private readonly List<WindowsTableData> WindowsInfoTable = new List<WindowsTableData>();

        #endregion

        #region Constructors

        private AppendixS()
        {
            PopulateWallTableData();
            PopulateRoofTableData();
            PopulateFloorTableData();
            PopulateWindowTableData();
        }

        #endregion

        public void CalcDimensions(Survey_Class survey)
        {
            // Both lists are replaced, so results from an earlier survey never carry over.
            Dims = new List<Dimensions>();
            OriginalDims = new List<Dimensions>();
            #region Table S1 - Calculation of storey heights of storeys, external dimensions of walls, and the dimensions of floors.
            int maxStorey = 0;

            // A zero thickness on the first extension is filled in and written back into the
            // survey, and that thickness then drives the scaling of every floor.
            if (survey.Extensions[0].WallThickness.Equals(0.0))
                survey.Extensions[0].WallThickness = GetWallThickNess(survey.Extensions[0], (CountryCode)survey.General.Country, false, 0);

            // Scaled down by 1000, so 300 becomes 0.3, before being combined with perimeters and
            // areas below.
            double WallThickness = survey.Extensions[0].WallThickness / 1000.0;

            for (int Extension = 0; Extension <= survey.Extensions.Count - 1; Extension++)
            {
                // Only extensions whose index is at most NumberOfExtension are included; later
                // entries in Extensions are ignored.
                if (survey.Age.NumberOfExtension >= Extension)
                {

                    // Reset for each extension; once set by storey 0, it shifts every storey and
                    // roof room of that extension up one floor.
                    bool Basement = false;
                    for (int Storey = 0; Storey <= survey.Extensions[Extension].Storeys - 1; Storey++)
                    {
                        #region Add basic Dim
                        Dimensions dim = new Dimensions
                        {
                            Extension = Extension,
                            Area = survey.Extensions[Extension].Storey[Storey].Area,
                            Perimeter = survey.Extensions[Extension].Storey[Storey].Perimeter,
                            Height = survey.Extensions[Extension].Storey[Storey].Height,
                            Floor = Storey
                        };
                        // With LowestFloor 5 the ground storey keeps Type 1, its surveyed height
                        // and floor 0.
                        if (Storey == 0 && survey.Extensions[Extension].LowestFloor == 5)
                        {
                            // Basement we add one to the floors as we don't include it in the calcs
                            dim.Type = 1;
                        }
                        else
                        {
                            // All other storeys get Type 2, and every storey above the ground one
                            // gains 0.25 in height, so 2.4 becomes 2.65.
                            dim.Type = 2;
                            if (Storey == 0)
                            {
                                // Basement
                                Basement = true;
                                // On the ground storey the extra 0.25 is added only when
                                // LowestFloor is 6.
                                if (survey.Extensions[Extension].LowestFloor == 6)
                                    dim.Height += 0.25;
                            }
                            else
                            {
                                dim.Height += 0.25;
                            }
                        }

                        dim.PartyWall = survey.Extensions[Extension].Storey[Storey].PartyWall;

                        // Example: with LowestFloor 6, storeys 0 and 1 become floors 1 and 2, and
                        // a roof room becomes floor 3.
                        if (Basement)
                            dim.Floor += 1;

                        OriginalDims.Add(dim);
                        // maxStorey bounds the floor loop below, so it must include roof-room
                        // floors too.
                        if (dim.Floor > maxStorey)
                            maxStorey = dim.Floor;

                        #endregion
                    }

                    #region Add RoofRoom Dims

                    if (survey.Extensions[Extension].RoofRoom)
                    {
                        // A roof room sits one floor above the top storey, has a fixed 2.45
                        // height, and keeps the default perimeter and party wall.
                        Dimensions dim = new Dimensions
                        {
                            Extension = Extension,
                            Type = 3,
                            Area = survey.Extensions[Extension].RoofRoomFloor_Area,
                            Height = 2.45,
                            Floor = survey.Extensions[Extension].Storeys
                        };

                        if (Basement)
                            dim.Floor += 1;

                        OriginalDims.Add(dim);

                        if (dim.Floor > maxStorey)
                            maxStorey = dim.Floor;
                    }
                    #endregion
                }
            }
            // New objects are needed because the scaling loop changes Dims in place; sharing
            // objects would also change OriginalDims.
            foreach (Dimensions dim in OriginalDims)
            {
                // We create a copy of the original dims
                Dimensions aDim = new Dimensions
                {
                    Area = dim.Area,
                    Perimeter = dim.Perimeter,
                    Height = dim.Height,
                    Extension = dim.Extension,
                    Floor = dim.Floor,
                    PartyWall = dim.PartyWall,
                    Type = dim.Type
                };
                Dims.Add(aDim);
            }

            // When DimType is 2, Dims stays an unchanged copy of OriginalDims.
            if (survey.Age.DimType != 2)
            {
                double ExposedWallLength = 0;
                double ExposedFloorArea = 0;
                double TotalSideLen = 0;
                double TotalBuildingArea = 0;
                double TotalSideLenMultiplier = 0;
                double TotalBuildingAreaMultiplier = 0;

                // Perimeters and areas are summed across all extensions on the same floor, leaving
                // out roof rooms. A floor with no records gives zero totals and NaN multipliers,
                // but nothing on that floor is scaled.
                for (int i = 0; i <= maxStorey; i++)
                {
                    int tempStory = i;
                    TotalSideLen = 0;
                    TotalBuildingArea = 0;
                    // We find the perimeter for this storey, excludes roof room
                    foreach (Dimensions searchDim in Dims.Where(searchDim => searchDim.Type != 3 && searchDim.Floor == tempStory))
                    {
                        TotalSideLen += searchDim.Perimeter;
                        TotalBuildingArea += searchDim.Area;
                    }
               
                    // Need to calc the modified perimeter for the floor plan based upon building type and the thickness of the outmost wall.
                    switch (survey.General.PropertyType2)
                    {
                        // Example with perimeter 40, area 100 and thickness 0.3: length = 40 − 2.4
                        // = 37.6, and area = 100 − 11.28 − 0.36 = 88.36.
                        case 1:
                            // Detached building. Any storey without an exposed perimiter of at least (NB). For clarification note that the ‘box’ for hollow detached shapes is the smallest square that the shape fits in – as in Figure 11.
                            ExposedWallLength = TotalSideLen - 8.0 * WallThickness;
                            ExposedFloorArea = TotalBuildingArea - WallThickness * ExposedWallLength - 4.0 * WallThickness * WallThickness;
                            break;
                        case 2:
                        case 3:
                            // Semi or mid floor plans
                            if (TotalSideLen * TotalSideLen > 8 * TotalBuildingArea)
                            {
                                // This branch runs only when P² > 8A, which keeps the square
                                // root's argument positive. Example with 40, 100 and 0.3: length
                                // 38.5, width = 0.5 × (40 − 28.28) = 5.86, and area = 100 − 12.88
                                // + 0.27 = 87.39.
                                ExposedWallLength = TotalSideLen - 5 * WallThickness;
                                double buildingWidth = 0.5 * (TotalSideLen - Math.Sqrt(TotalSideLen * TotalSideLen - 8 * TotalBuildingArea));
                                ExposedFloorArea = TotalBuildingArea - WallThickness * (TotalSideLen + 0.5 * buildingWidth) + 3 * WallThickness * WallThickness;
                            }
                            else
                            {
                                // Example with perimeter 20 and area 60, where 400 ≤ 480: length
                                // 19.1 and area = 60 − 6 + 0.27 = 54.27.
                                ExposedWallLength = TotalSideLen - 3 * WallThickness;
                                ExposedFloorArea = TotalBuildingArea - WallThickness * TotalSideLen + 3 * WallThickness * WallThickness;
                            }
                            break;

                        case 4:
                            // Enclosed Mid floor plan
                            ExposedWallLength = TotalSideLen - 2.0 * WallThickness;
                            // Example with 40, 100 and 0.3: length 39.4, and area = 100 − 0.3 ×
                            // (40 + 5) + 0.18 = 86.68.
                            ExposedFloorArea = TotalBuildingArea - WallThickness * (TotalSideLen + 2 * (TotalBuildingArea / TotalSideLen)) + 2 * WallThickness * WallThickness;
                            break;
                        case 6:
                            // Enclosed End floor plan
                            ExposedWallLength = TotalSideLen - WallThickness;
                            // Example with 40, 100 and 0.3: length 39.7, and area = 100 − 0.3 ×
                            // (2.5 + 60) + 0.135 = 81.385.
                            ExposedFloorArea = TotalBuildingArea - WallThickness * (TotalBuildingArea / TotalSideLen + 1.5 * TotalSideLen) + 1.5 * WallThickness * WallThickness;
                            break;
                        case 5:
                            // Mid Terrace Floor plan
                            ExposedWallLength = TotalSideLen - 3.0 * WallThickness;
                            // Example with 40, 100 and 0.3: length 38.8, and area = 100 − 18 +
                            // 0.2025 = 82.2025.
                            ExposedFloorArea = TotalBuildingArea - 1.5 * WallThickness * TotalSideLen + 2.25 * WallThickness * WallThickness;
                            break;
                    }
                    // Loop through and set the modified walls and floors.
                    TotalSideLenMultiplier = ExposedWallLength / TotalSideLen;
                    // The floor-level change becomes a ratio, so each extension on the floor is
                    // reduced in proportion to its own share.
                    TotalBuildingAreaMultiplier = ExposedFloorArea / TotalBuildingArea;

                    foreach (Dimensions modDim in Dims.Where((searchDim) => searchDim.Type != 3 && searchDim.Floor == tempStory))
                    {
                        // Example: a ratio of 37.6/40 = 0.94 turns an extension perimeter of 10
                        // into 9.4. With thickness 0.3, a party wall of 8 becomes 7.4.
                        modDim.Perimeter *= TotalSideLenMultiplier;
                        modDim.Area *= TotalBuildingAreaMultiplier;
                        // If the dimension has a party wall then we need to reduce its length by twice the wall thickness.
                        if (modDim.PartyWall > 0.0)
                            modDim.PartyWall -= 2 * WallThickness;
                    }
                }
            }

            #endregion
        }
    }
}
