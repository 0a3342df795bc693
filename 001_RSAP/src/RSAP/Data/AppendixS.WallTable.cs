/*
 * Fills a lookup list of default wall properties for an energy assessment. One method appends 426
 * fixed rows, each keyed by a wall type string, an age band letter and an insulation thickness
 * string, and each carrying two wall thicknesses and three U-values, one for each of the _EW, _S
 * and _NI columns. Rows are grouped by wall type, then by insulation thickness from "0" upwards,
 * then by age band A to L, and each combination of type, band and thickness appears in only one
 * row. The method only appends: it never reads, sorts or clears WallInfoTable, so none of these
 * rows exist in it until PopulateWallTableData has run.
 */
namespace RSAP.Data {
public partial class AppendixS {
/// <summary>
/// Takes no input and has no branches, so the resulting rows depend only on the literals below. The
/// order of the Add calls fixes the order of the rows, which matters to any search that stops at
/// its first match. The thickness fields are strings while the three U-value fields are doubles, so
/// numeric use of a thickness needs parsing first, whereas the U-values can be used directly.
/// </summary>
private void PopulateWallTableData() {
// First block: granite walls with InsThick "0", one row per age band A to L. WallThick_S is larger
// than WallThick_EW in every granite row (700 against 500 here), so choosing the wrong thickness
// column gives a different default even where the three U-value columns agree.
WallInfoTable.Add(new WallTableData() { WallType = "Stone: granite", AgeBand = "A", InsThick = "0", WallThick_EW = "500", WallThick_S = "700", WallUVal_EW = 2.4, WallUVal_S = 2.4, WallUVal_NI = 2.4 });
// Band B repeats band A field for field, so for granite a caller choosing between these two bands
// gets the same defaults either way.
WallInfoTable.Add(new WallTableData() { WallType = "Stone: granite", AgeBand = "B", InsThick = "0", WallThick_EW = "500", WallThick_S = "700", WallUVal_EW = 2.4, WallUVal_S = 2.4, WallUVal_NI = 2.4 });
// From band C, WallThick_S drops from 700 to 600 while WallThick_EW stays at 500; the U-values are
// still 2.4 in all three columns, so thickness and U-value change at different bands and must be
// read separately.
WallInfoTable.Add(new WallTableData() { WallType = "Stone: granite", AgeBand = "C", InsThick = "0", WallThick_EW = "500", WallThick_S = "600", WallUVal_EW = 2.4, WallUVal_S = 2.4, WallUVal_NI = 2.4 });
WallInfoTable.Add(new WallTableData() { WallType = "Stone: granite", AgeBand = "D", InsThick = "0", WallThick_EW = "500", WallThick_S = "600", WallUVal_EW = 2.4, WallUVal_S = 2.4, WallUVal_NI = 2.4 });
// Band E is where the granite U-value first falls, from 2.4 to 1.7, and both thicknesses shrink by
// 50 (500 to 450, 600 to 550).
WallInfoTable.Add(new WallTableData() { WallType = "Stone: granite", AgeBand = "E", InsThick = "0", WallThick_EW = "450", WallThick_S = "550", WallUVal_EW = 1.7, WallUVal_S = 1.7, WallUVal_NI = 1.7 });
// Whole-number U-values such as 1 are written without a decimal point; C# converts the integer
// literal to double on assignment, so the field holds 1.0 just like the rows that use decimals.
WallInfoTable.Add(new WallTableData() { WallType = "Stone: granite", AgeBand = "F", InsThick = "0", WallThick_EW = "420", WallThick_S = "520", WallUVal_EW = 1, WallUVal_S = 1, WallUVal_NI = 1 });
// Band G keeps the 420/520 thicknesses of band F and lowers only the U-value, to 0.6 in every
// column, so bands F and G differ by heat loss alone.
WallInfoTable.Add(new WallTableData() { WallType = "Stone: granite", AgeBand = "G", InsThick = "0", WallThick_EW = "420", WallThick_S = "520", WallUVal_EW = 0.6, WallUVal_S = 0.6, WallUVal_NI = 0.6 });
// Band H is the first granite row where the columns disagree: WallUVal_EW stays at 0.6 from band G
// while WallUVal_S and WallUVal_NI drop to 0.45, so a caller must pick the column that matches the
// property's region rather than assume one value serves all three.
WallInfoTable.Add(new WallTableData() { WallType = "Stone: granite", AgeBand = "H", InsThick = "0", WallThick_EW = "420", WallThick_S = "520", WallUVal_EW = 0.6, WallUVal_S = 0.45, WallUVal_NI = 0.45 });
WallInfoTable.Add(new WallTableData() { WallType = "Stone: granite", AgeBand = "I", InsThick = "0", WallThick_EW = "450", WallThick_S = "550", WallUVal_EW = 0.45, WallUVal_S = 0.45, WallUVal_NI = 0.45 });
WallInfoTable.Add(new WallTableData() { WallType = "Stone: granite", AgeBand = "J", InsThick = "0", WallThick_EW = "450", WallThick_S = "550", WallUVal_EW = 0.35, WallUVal_S = 0.3, WallUVal_NI = 0 });
// Band K spreads the three columns apart: 0.3 for _EW and _NI, 0.25 for _S. In the newest bands _S
// is the lowest of the three in almost every block.
WallInfoTable.Add(new WallTableData() { WallType = "Stone: granite", AgeBand = "K", InsThick = "0", WallThick_EW = "450", WallThick_S = "550", WallUVal_EW = 0.3, WallUVal_S = 0.25, WallUVal_NI = 0.3 });
// Band L closes the granite block with its lowest values, 0.28, 0.22 and 0.28; the next Add starts
// a new wall type, so the granite rows form one contiguous run of twelve entries.
WallInfoTable.Add(new WallTableData() { WallType = "Stone: granite", AgeBand = "L", InsThick = "0", WallThick_EW = "450", WallThick_S = "550", WallUVal_EW = 0.28, WallUVal_S = 0.22, WallUVal_NI = 0.28 });
// Sandstone rows use the same thickness pairs as granite, band for band, but bands A to D carry
// 2.1 rather than granite's 2.4 in all three U-value columns. Like granite, sandstone appears here
// only with InsThick "0"; insulated stone rows are filed under a combined type string further
// down.
WallInfoTable.Add(new WallTableData() { WallType = "Stone: sandstone", AgeBand = "A", InsThick = "0", WallThick_EW = "500", WallThick_S = "700", WallUVal_EW = 2.1, WallUVal_S = 2.1, WallUVal_NI = 2.1 });
// Band B repeats band A, as it does for granite.
WallInfoTable.Add(new WallTableData() { WallType = "Stone: sandstone", AgeBand = "B", InsThick = "0", WallThick_EW = "500", WallThick_S = "700", WallUVal_EW = 2.1, WallUVal_S = 2.1, WallUVal_NI = 2.1 });
WallInfoTable.Add(new WallTableData() { WallType = "Stone: sandstone", AgeBand = "C", InsThick = "0", WallThick_EW = "500", WallThick_S = "600", WallUVal_EW = 2.1, WallUVal_S = 2.1, WallUVal_NI = 2.1 });
WallInfoTable.Add(new WallTableData() { WallType = "Stone: sandstone", AgeBand = "D", InsThick = "0", WallThick_EW = "500", WallThick_S = "600", WallUVal_EW = 2.1, WallUVal_S = 2.1, WallUVal_NI = 2.1 });
// Band E is the only sandstone row whose _S value (1.5) differs from both _EW and _NI (1.7); the
// matching granite row has 1.7 in all three, so the two stone types diverge here even though their
// thicknesses agree.
WallInfoTable.Add(new WallTableData() { WallType = "Stone: sandstone", AgeBand = "E", InsThick = "0", WallThick_EW = "450", WallThick_S = "550", WallUVal_EW = 1.7, WallUVal_S = 1.5, WallUVal_NI = 1.7 });
// From band F onward the sandstone rows repeat the granite values exactly, so for these bands the
// choice between the two stone types has no effect on the defaults returned.
WallInfoTable.Add(new WallTableData() { WallType = "Stone: sandstone", AgeBand = "F", InsThick = "0", WallThick_EW = "420", WallThick_S = "520", WallUVal_EW = 1, WallUVal_S = 1, WallUVal_NI = 1 });
WallInfoTable.Add(new WallTableData() { WallType = "Stone: sandstone", AgeBand = "G", InsThick = "0", WallThick_EW = "420", WallThick_S = "520", WallUVal_EW = 0.6, WallUVal_S = 0.6, WallUVal_NI = 0.6 });
WallInfoTable.Add(new WallTableData() { WallType = "Stone: sandstone", AgeBand = "H", InsThick = "0", WallThick_EW = "420", WallThick_S = "520", WallUVal_EW = 0.6, WallUVal_S = 0.45, WallUVal_NI = 0.45 });
WallInfoTable.Add(new WallTableData() { WallType = "Stone: sandstone", AgeBand = "I", InsThick = "0", WallThick_EW = "450", WallThick_S = "550", WallUVal_EW = 0.45, WallUVal_S = 0.45, WallUVal_NI = 0.45 });
// Band J again carries 0 in the _NI column, the same layout as granite band J.
WallInfoTable.Add(new WallTableData() { WallType = "Stone: sandstone", AgeBand = "J", InsThick = "0", WallThick_EW = "450", WallThick_S = "550", WallUVal_EW = 0.35, WallUVal_S = 0.3, WallUVal_NI = 0 });
WallInfoTable.Add(new WallTableData() { WallType = "Stone: sandstone", AgeBand = "K", InsThick = "0", WallThick_EW = "450", WallThick_S = "550", WallUVal_EW = 0.3, WallUVal_S = 0.25, WallUVal_NI = 0.3 });
// Last sandstone row; the first brick block follows.
WallInfoTable.Add(new WallTableData() { WallType = "Stone: sandstone", AgeBand = "L", InsThick = "0", WallThick_EW = "450", WallThick_S = "550", WallUVal_EW = 0.28, WallUVal_S = 0.22, WallUVal_NI = 0.28 });
// Solid Brick without insulation: unlike stone, both thickness columns hold the same value in
// every brick row, so the region column chosen never changes the default thickness. Bands A to D
// share a thickness of 220 and a U-value of 1.7 in every column.
WallInfoTable.Add(new WallTableData() { WallType = "Solid Brick", AgeBand = "A", InsThick = "0", WallThick_EW = "220", WallThick_S = "220", WallUVal_EW = 1.7, WallUVal_S = 1.7, WallUVal_NI = 1.7 });
WallInfoTable.Add(new WallTableData() { WallType = "Solid Brick", AgeBand = "B", InsThick = "0", WallThick_EW = "220", WallThick_S = "220", WallUVal_EW = 1.7, WallUVal_S = 1.7, WallUVal_NI = 1.7 });
WallInfoTable.Add(new WallTableData() { WallType = "Solid Brick", AgeBand = "C", InsThick = "0", WallThick_EW = "220", WallThick_S = "220", WallUVal_EW = 1.7, WallUVal_S = 1.7, WallUVal_NI = 1.7 });
WallInfoTable.Add(new WallTableData() { WallType = "Solid Brick", AgeBand = "D", InsThick = "0", WallThick_EW = "220", WallThick_S = "220", WallUVal_EW = 1.7, WallUVal_S = 1.7, WallUVal_NI = 1.7 });
WallInfoTable.Add(new WallTableData() { WallType = "Solid Brick", AgeBand = "E", InsThick = "0", WallThick_EW = "240", WallThick_S = "240", WallUVal_EW = 1.7, WallUVal_S = 1.7, WallUVal_NI = 1.7 });
WallInfoTable.Add(new WallTableData() { WallType = "Solid Brick", AgeBand = "F", InsThick = "0", WallThick_EW = "250", WallThick_S = "250", WallUVal_EW = 1, WallUVal_S = 1, WallUVal_NI = 1 });
WallInfoTable.Add(new WallTableData() { WallType = "Solid Brick", AgeBand = "G", InsThick = "0", WallThick_EW = "270", WallThick_S = "270", WallUVal_EW = 0.6, WallUVal_S = 0.6, WallUVal_NI = 0.6 });
// As with stone, band H splits the columns: 0.6 for _EW, 0.45 for _S and _NI. From band F onward
// the uninsulated brick U-values equal the uninsulated stone values for the same bands.
WallInfoTable.Add(new WallTableData() { WallType = "Solid Brick", AgeBand = "H", InsThick = "0", WallThick_EW = "270", WallThick_S = "270", WallUVal_EW = 0.6, WallUVal_S = 0.45, WallUVal_NI = 0.45 });
WallInfoTable.Add(new WallTableData() { WallType = "Solid Brick", AgeBand = "I", InsThick = "0", WallThick_EW = "300", WallThick_S = "300", WallUVal_EW = 0.45, WallUVal_S = 0.45, WallUVal_NI = 0.45 });
// Band J: 0.35, 0.3, and 0 in _NI.
WallInfoTable.Add(new WallTableData() { WallType = "Solid Brick", AgeBand = "J", InsThick = "0", WallThick_EW = "300", WallThick_S = "300", WallUVal_EW = 0.35, WallUVal_S = 0.3, WallUVal_NI = 0 });
WallInfoTable.Add(new WallTableData() { WallType = "Solid Brick", AgeBand = "K", InsThick = "0", WallThick_EW = "300", WallThick_S = "300", WallUVal_EW = 0.3, WallUVal_S = 0.25, WallUVal_NI = 0.3 });
// Uninsulated brick ends with band L at 0.28, 0.22, 0.28; the next row restarts at band A for the
// next insulation thickness.
WallInfoTable.Add(new WallTableData() { WallType = "Solid Brick", AgeBand = "L", InsThick = "0", WallThick_EW = "300", WallThick_S = "300", WallUVal_EW = 0.28, WallUVal_S = 0.22, WallUVal_NI = 0.28 });
// Solid Brick with InsThick "50": the thicknesses copy the uninsulated block band for band, so the
// stored wall thickness does not change with insulation and only the U-values fall. Worked example
// for band A: 1.7 at thickness "0", 0.55 here, then 0.32, 0.23 and 0.18 at "100", "150" and "200".
WallInfoTable.Add(new WallTableData() { WallType = "Solid Brick", AgeBand = "A", InsThick = "50", WallThick_EW = "220", WallThick_S = "220", WallUVal_EW = 0.55, WallUVal_S = 0.55, WallUVal_NI = 0.55 });
WallInfoTable.Add(new WallTableData() { WallType = "Solid Brick", AgeBand = "B", InsThick = "50", WallThick_EW = "220", WallThick_S = "220", WallUVal_EW = 0.55, WallUVal_S = 0.55, WallUVal_NI = 0.55 });
WallInfoTable.Add(new WallTableData() { WallType = "Solid Brick", AgeBand = "C", InsThick = "50", WallThick_EW = "220", WallThick_S = "220", WallUVal_EW = 0.55, WallUVal_S = 0.55, WallUVal_NI = 0.55 });
// Bands A to D at this thickness are identical in every field, and band E differs from them only
// by its 240 thickness.
WallInfoTable.Add(new WallTableData() { WallType = "Solid Brick", AgeBand = "D", InsThick = "50", WallThick_EW = "220", WallThick_S = "220", WallUVal_EW = 0.55, WallUVal_S = 0.55, WallUVal_NI = 0.55 });
WallInfoTable.Add(new WallTableData() { WallType = "Solid Brick", AgeBand = "E", InsThick = "50", WallThick_EW = "240", WallThick_S = "240", WallUVal_EW = 0.55, WallUVal_S = 0.55, WallUVal_NI = 0.55 });
// Band F is the first row in this block below 0.55, at 0.45; bands A to E all share 0.55 despite
// band E's thicker wall.
WallInfoTable.Add(new WallTableData() { WallType = "Solid Brick", AgeBand = "F", InsThick = "50", WallThick_EW = "250", WallThick_S = "250", WallUVal_EW = 0.45, WallUVal_S = 0.45, WallUVal_NI = 0.45 });
WallInfoTable.Add(new WallTableData() { WallType = "Solid Brick", AgeBand = "G", InsThick = "50", WallThick_EW = "270", WallThick_S = "270", WallUVal_EW = 0.35, WallUVal_S = 0.35, WallUVal_NI = 0.35 });
// Band H splits 0.35 for _EW against 0.3 for _S and _NI, the same pattern as the uninsulated band
// H row but at lower values.
WallInfoTable.Add(new WallTableData() { WallType = "Solid Brick", AgeBand = "H", InsThick = "50", WallThick_EW = "270", WallThick_S = "270", WallUVal_EW = 0.35, WallUVal_S = 0.3, WallUVal_NI = 0.3 });
WallInfoTable.Add(new WallTableData() { WallType = "Solid Brick", AgeBand = "I", InsThick = "50", WallThick_EW = "300", WallThick_S = "300", WallUVal_EW = 0.3, WallUVal_S = 0.3, WallUVal_NI = 0.3 });
// Band J at this thickness: _EW 0.25, _S 0.21, _NI 0.
WallInfoTable.Add(new WallTableData() { WallType = "Solid Brick", AgeBand = "J", InsThick = "50", WallThick_EW = "300", WallThick_S = "300", WallUVal_EW = 0.25, WallUVal_S = 0.21, WallUVal_NI = 0 });
WallInfoTable.Add(new WallTableData() { WallType = "Solid Brick", AgeBand = "K", InsThick = "50", WallThick_EW = "300", WallThick_S = "300", WallUVal_EW = 0.21, WallUVal_S = 0.19, WallUVal_NI = 0.21 });
// Band L ends the "50" block; _EW and _NI stay at 0.21, the same as band K, while _S continues
// down to 0.17.
WallInfoTable.Add(new WallTableData() { WallType = "Solid Brick", AgeBand = "L", InsThick = "50", WallThick_EW = "300", WallThick_S = "300", WallUVal_EW = 0.21, WallUVal_S = 0.17, WallUVal_NI = 0.21 });
// Solid Brick with InsThick "100": bands A to E hold 0.32, and the band H split seen in the "0"
// and "50" blocks is gone.
WallInfoTable.Add(new WallTableData() { WallType = "Solid Brick", AgeBand = "A", InsThick = "100", WallThick_EW = "220", WallThick_S = "220", WallUVal_EW = 0.32, WallUVal_S = 0.32, WallUVal_NI = 0.32 });
WallInfoTable.Add(new WallTableData() { WallType = "Solid Brick", AgeBand = "B", InsThick = "100", WallThick_EW = "220", WallThick_S = "220", WallUVal_EW = 0.32, WallUVal_S = 0.32, WallUVal_NI = 0.32 });
WallInfoTable.Add(new WallTableData() { WallType = "Solid Brick", AgeBand = "C", InsThick = "100", WallThick_EW = "220", WallThick_S = "220", WallUVal_EW = 0.32, WallUVal_S = 0.32, WallUVal_NI = 0.32 });
WallInfoTable.Add(new WallTableData() { WallType = "Solid Brick", AgeBand = "D", InsThick = "100", WallThick_EW = "220", WallThick_S = "220", WallUVal_EW = 0.32, WallUVal_S = 0.32, WallUVal_NI = 0.32 });
// Band E keeps 0.32 with the thicker 240 wall, so within bands A to E only the thickness separates
// band E from the older bands.
WallInfoTable.Add(new WallTableData() { WallType = "Solid Brick", AgeBand = "E", InsThick = "100", WallThick_EW = "240", WallThick_S = "240", WallUVal_EW = 0.32, WallUVal_S = 0.32, WallUVal_NI = 0.32 });
WallInfoTable.Add(new WallTableData() { WallType = "Solid Brick", AgeBand = "F", InsThick = "100", WallThick_EW = "250", WallThick_S = "250", WallUVal_EW = 0.28, WallUVal_S = 0.28, WallUVal_NI = 0.28 });
// Worked example: a solid brick wall in band G with InsThick "100" resolves to this row, giving
// 270 for both thickness fields and 0.24 in every U-value column.
WallInfoTable.Add(new WallTableData() { WallType = "Solid Brick", AgeBand = "G", InsThick = "100", WallThick_EW = "270", WallThick_S = "270", WallUVal_EW = 0.24, WallUVal_S = 0.24, WallUVal_NI = 0.24 });
// Band H here carries 0.24 in all three columns, the same as band G, so from this insulation level
// upward the brick band H rows no longer differ by region.
WallInfoTable.Add(new WallTableData() { WallType = "Solid Brick", AgeBand = "H", InsThick = "100", WallThick_EW = "270", WallThick_S = "270", WallUVal_EW = 0.24, WallUVal_S = 0.24, WallUVal_NI = 0.24 });
WallInfoTable.Add(new WallTableData() { WallType = "Solid Brick", AgeBand = "I", InsThick = "100", WallThick_EW = "300", WallThick_S = "300", WallUVal_EW = 0.21, WallUVal_S = 0.21, WallUVal_NI = 0.21 });
// Band J: _EW and _S both 0.19, _NI 0.
WallInfoTable.Add(new WallTableData() { WallType = "Solid Brick", AgeBand = "J", InsThick = "100", WallThick_EW = "300", WallThick_S = "300", WallUVal_EW = 0.19, WallUVal_S = 0.19, WallUVal_NI = 0 });
WallInfoTable.Add(new WallTableData() { WallType = "Solid Brick", AgeBand = "K", InsThick = "100", WallThick_EW = "300", WallThick_S = "300", WallUVal_EW = 0.17, WallUVal_S = 0.17, WallUVal_NI = 0.17 });
// Apart from band J, band L is the only row in this block whose columns differ (0.16, 0.14, 0.16);
// band K has 0.17 in all three.
WallInfoTable.Add(new WallTableData() { WallType = "Solid Brick", AgeBand = "L", InsThick = "100", WallThick_EW = "300", WallThick_S = "300", WallUVal_EW = 0.16, WallUVal_S = 0.14, WallUVal_NI = 0.16 });
// Solid Brick with InsThick "150": bands A to E share 0.23 and the values fall steadily to 0.14 at
// band K.
WallInfoTable.Add(new WallTableData() { WallType = "Solid Brick", AgeBand = "A", InsThick = "150", WallThick_EW = "220", WallThick_S = "220", WallUVal_EW = 0.23, WallUVal_S = 0.23, WallUVal_NI = 0.23 });
WallInfoTable.Add(new WallTableData() { WallType = "Solid Brick", AgeBand = "B", InsThick = "150", WallThick_EW = "220", WallThick_S = "220", WallUVal_EW = 0.23, WallUVal_S = 0.23, WallUVal_NI = 0.23 });
WallInfoTable.Add(new WallTableData() { WallType = "Solid Brick", AgeBand = "C", InsThick = "150", WallThick_EW = "220", WallThick_S = "220", WallUVal_EW = 0.23, WallUVal_S = 0.23, WallUVal_NI = 0.23 });
WallInfoTable.Add(new WallTableData() { WallType = "Solid Brick", AgeBand = "D", InsThick = "150", WallThick_EW = "220", WallThick_S = "220", WallUVal_EW = 0.23, WallUVal_S = 0.23, WallUVal_NI = 0.23 });
WallInfoTable.Add(new WallTableData() { WallType = "Solid Brick", AgeBand = "E", InsThick = "150", WallThick_EW = "240", WallThick_S = "240", WallUVal_EW = 0.23, WallUVal_S = 0.23, WallUVal_NI = 0.23 });
WallInfoTable.Add(new WallTableData() { WallType = "Solid Brick", AgeBand = "F", InsThick = "150", WallThick_EW = "250", WallThick_S = "250", WallUVal_EW = 0.21, WallUVal_S = 0.21, WallUVal_NI = 0.21 });
// Band G drops to 0.18 and band H repeats it, so bands G and H differ only by name at this
// thickness.
WallInfoTable.Add(new WallTableData() { WallType = "Solid Brick", AgeBand = "G", InsThick = "150", WallThick_EW = "270", WallThick_S = "270", WallUVal_EW = 0.18, WallUVal_S = 0.18, WallUVal_NI = 0.18 });
WallInfoTable.Add(new WallTableData() { WallType = "Solid Brick", AgeBand = "H", InsThick = "150", WallThick_EW = "270", WallThick_S = "270", WallUVal_EW = 0.18, WallUVal_S = 0.18, WallUVal_NI = 0.18 });
WallInfoTable.Add(new WallTableData() { WallType = "Solid Brick", AgeBand = "I", InsThick = "150", WallThick_EW = "300", WallThick_S = "300", WallUVal_EW = 0.17, WallUVal_S = 0.17, WallUVal_NI = 0.17 });
// Band J: 0.15 in _EW and _S, 0 in _NI.
WallInfoTable.Add(new WallTableData() { WallType = "Solid Brick", AgeBand = "J", InsThick = "150", WallThick_EW = "300", WallThick_S = "300", WallUVal_EW = 0.15, WallUVal_S = 0.15, WallUVal_NI = 0 });
WallInfoTable.Add(new WallTableData() { WallType = "Solid Brick", AgeBand = "K", InsThick = "150", WallThick_EW = "300", WallThick_S = "300", WallUVal_EW = 0.14, WallUVal_S = 0.14, WallUVal_NI = 0.14 });
// Band L: _S drops to 0.12 while _EW and _NI stay at 0.14, the same as band K.
WallInfoTable.Add(new WallTableData() { WallType = "Solid Brick", AgeBand = "L", InsThick = "150", WallThick_EW = "300", WallThick_S = "300", WallUVal_EW = 0.14, WallUVal_S = 0.12, WallUVal_NI = 0.14 });
// Solid Brick with InsThick "200", the thickest insulation stored for any wall type in this table.
// Bands A to E all give 0.18, so these rows cannot tell the older age bands apart by U-value.
WallInfoTable.Add(new WallTableData() { WallType = "Solid Brick", AgeBand = "A", InsThick = "200", WallThick_EW = "220", WallThick_S = "220", WallUVal_EW = 0.18, WallUVal_S = 0.18, WallUVal_NI = 0.18 });
WallInfoTable.Add(new WallTableData() { WallType = "Solid Brick", AgeBand = "B", InsThick = "200", WallThick_EW = "220", WallThick_S = "220", WallUVal_EW = 0.18, WallUVal_S = 0.18, WallUVal_NI = 0.18 });
WallInfoTable.Add(new WallTableData() { WallType = "Solid Brick", AgeBand = "C", InsThick = "200", WallThick_EW = "220", WallThick_S = "220", WallUVal_EW = 0.18, WallUVal_S = 0.18, WallUVal_NI = 0.18 });
WallInfoTable.Add(new WallTableData() { WallType = "Solid Brick", AgeBand = "D", InsThick = "200", WallThick_EW = "220", WallThick_S = "220", WallUVal_EW = 0.18, WallUVal_S = 0.18, WallUVal_NI = 0.18 });
WallInfoTable.Add(new WallTableData() { WallType = "Solid Brick", AgeBand = "E", InsThick = "200", WallThick_EW = "240", WallThick_S = "240", WallUVal_EW = 0.18, WallUVal_S = 0.18, WallUVal_NI = 0.18 });
WallInfoTable.Add(new WallTableData() { WallType = "Solid Brick", AgeBand = "F", InsThick = "200", WallThick_EW = "250", WallThick_S = "250", WallUVal_EW = 0.17, WallUVal_S = 0.17, WallUVal_NI = 0.17 });
WallInfoTable.Add(new WallTableData() { WallType = "Solid Brick", AgeBand = "G", InsThick = "200", WallThick_EW = "270", WallThick_S = "270", WallUVal_EW = 0.15, WallUVal_S = 0.15, WallUVal_NI = 0.15 });
WallInfoTable.Add(new WallTableData() { WallType = "Solid Brick", AgeBand = "H", InsThick = "200", WallThick_EW = "270", WallThick_S = "270", WallUVal_EW = 0.15, WallUVal_S = 0.15, WallUVal_NI = 0.15 });
WallInfoTable.Add(new WallTableData() { WallType = "Solid Brick", AgeBand = "I", InsThick = "200", WallThick_EW = "300", WallThick_S = "300", WallUVal_EW = 0.14, WallUVal_S = 0.14, WallUVal_NI = 0.14 });
// Band J: 0.13 in _EW and _S, 0 in _NI.
WallInfoTable.Add(new WallTableData() { WallType = "Solid Brick", AgeBand = "J", InsThick = "200", WallThick_EW = "300", WallThick_S = "300", WallUVal_EW = 0.13, WallUVal_S = 0.13, WallUVal_NI = 0 });
WallInfoTable.Add(new WallTableData() { WallType = "Solid Brick", AgeBand = "K", InsThick = "200", WallThick_EW = "300", WallThick_S = "300", WallUVal_EW = 0.12, WallUVal_S = 0.12, WallUVal_NI = 0.12 });
// Band L gives 0.1 for _S, the lowest U-value anywhere in the table; that value appears only in
// band L rows with InsThick "200".
WallInfoTable.Add(new WallTableData() { WallType = "Solid Brick", AgeBand = "L", InsThick = "200", WallThick_EW = "300", WallThick_S = "300", WallUVal_EW = 0.12, WallUVal_S = 0.1, WallUVal_NI = 0.12 });
// Insulated stone rows are stored under the single type string "Stone: granite / Stone: sandstone"
// with InsThick "50" to "200", and neither separate stone name has any insulated row, so no row
// pairs "Stone: granite" with InsThick "50". The thickness pairs repeat the stone pattern
// (500/700, 500/600, 450/550, 420/520), while every U-value equals the Solid Brick row for the
// same band and insulation, e.g. 0.55 for bands A to E here.
WallInfoTable.Add(new WallTableData() { WallType = "Stone: granite / Stone: sandstone", AgeBand = "A", InsThick = "50", WallThick_EW = "500", WallThick_S = "700", WallUVal_EW = 0.55, WallUVal_S = 0.55, WallUVal_NI = 0.55 });
WallInfoTable.Add(new WallTableData() { WallType = "Stone: granite / Stone: sandstone", AgeBand = "B", InsThick = "50", WallThick_EW = "500", WallThick_S = "700", WallUVal_EW = 0.55, WallUVal_S = 0.55, WallUVal_NI = 0.55 });
// As in the uninsulated stone rows, WallThick_S steps from 700 to 600 at band C while WallThick_EW
// stays at 500.
WallInfoTable.Add(new WallTableData() { WallType = "Stone: granite / Stone: sandstone", AgeBand = "C", InsThick = "50", WallThick_EW = "500", WallThick_S = "600", WallUVal_EW = 0.55, WallUVal_S = 0.55, WallUVal_NI = 0.55 });
WallInfoTable.Add(new WallTableData() { WallType = "Stone: granite / Stone: sandstone", AgeBand = "D", InsThick = "50", WallThick_EW = "500", WallThick_S = "600", WallUVal_EW = 0.55, WallUVal_S = 0.55, WallUVal_NI = 0.55 });
// Band E shrinks the thicknesses to 450/550 but keeps the 0.55 U-value of bands A to D.
WallInfoTable.Add(new WallTableData() { WallType = "Stone: granite / Stone: sandstone", AgeBand = "E", InsThick = "50", WallThick_EW = "450", WallThick_S = "550", WallUVal_EW = 0.55, WallUVal_S = 0.55, WallUVal_NI = 0.55 });
// Band F: thicknesses 420/520 and 0.45 in every column.
WallInfoTable.Add(new WallTableData() { WallType = "Stone: granite / Stone: sandstone", AgeBand = "F", InsThick = "50", WallThick_EW = "420", WallThick_S = "520", WallUVal_EW = 0.45, WallUVal_S = 0.45, WallUVal_NI = 0.45 });
WallInfoTable.Add(new WallTableData() { WallType = "Stone: granite / Stone: sandstone", AgeBand = "G", InsThick = "50", WallThick_EW = "420", WallThick_S = "520", WallUVal_EW = 0.35, WallUVal_S = 0.35, WallUVal_NI = 0.35 });
// Band H: 0.35 for _EW, 0.3 for _S and _NI.
WallInfoTable.Add(new WallTableData() { WallType = "Stone: granite / Stone: sandstone", AgeBand = "H", InsThick = "50", WallThick_EW = "420", WallThick_S = "520", WallUVal_EW = 0.35, WallUVal_S = 0.3, WallUVal_NI = 0.3 });
WallInfoTable.Add(new WallTableData() { WallType = "Stone: granite / Stone: sandstone", AgeBand = "I", InsThick = "50", WallThick_EW = "450", WallThick_S = "550", WallUVal_EW = 0.3, WallUVal_S = 0.3, WallUVal_NI = 0.3 });
// Band J: _NI is 0 here too.
WallInfoTable.Add(new WallTableData() { WallType = "Stone: granite / Stone: sandstone", AgeBand = "J", InsThick = "50", WallThick_EW = "450", WallThick_S = "550", WallUVal_EW = 0.25, WallUVal_S = 0.21, WallUVal_NI = 0 });
WallInfoTable.Add(new WallTableData() { WallType = "Stone: granite / Stone: sandstone", AgeBand = "K", InsThick = "50", WallThick_EW = "450", WallThick_S = "550", WallUVal_EW = 0.21, WallUVal_S = 0.19, WallUVal_NI = 0.21 });
// Band L: 0.21, 0.17, 0.21, matching Solid Brick band L at "50".
WallInfoTable.Add(new WallTableData() { WallType = "Stone: granite / Stone: sandstone", AgeBand = "L", InsThick = "50", WallThick_EW = "450", WallThick_S = "550", WallUVal_EW = 0.21, WallUVal_S = 0.17, WallUVal_NI = 0.21 });
// Combined stone with InsThick "100": 0.32 for bands A to E, matching Solid Brick at the same
// thickness, with the stone thickness pairs unchanged.
WallInfoTable.Add(new WallTableData() { WallType = "Stone: granite / Stone: sandstone", AgeBand = "A", InsThick = "100", WallThick_EW = "500", WallThick_S = "700", WallUVal_EW = 0.32, WallUVal_S = 0.32, WallUVal_NI = 0.32 });
WallInfoTable.Add(new WallTableData() { WallType = "Stone: granite / Stone: sandstone", AgeBand = "B", InsThick = "100", WallThick_EW = "500", WallThick_S = "700", WallUVal_EW = 0.32, WallUVal_S = 0.32, WallUVal_NI = 0.32 });
WallInfoTable.Add(new WallTableData() { WallType = "Stone: granite / Stone: sandstone", AgeBand = "C", InsThick = "100", WallThick_EW = "500", WallThick_S = "600", WallUVal_EW = 0.32, WallUVal_S = 0.32, WallUVal_NI = 0.32 });
WallInfoTable.Add(new WallTableData() { WallType = "Stone: granite / Stone: sandstone", AgeBand = "D", InsThick = "100", WallThick_EW = "500", WallThick_S = "600", WallUVal_EW = 0.32, WallUVal_S = 0.32, WallUVal_NI = 0.32 });
WallInfoTable.Add(new WallTableData() { WallType = "Stone: granite / Stone: sandstone", AgeBand = "E", InsThick = "100", WallThick_EW = "450", WallThick_S = "550", WallUVal_EW = 0.32, WallUVal_S = 0.32, WallUVal_NI = 0.32 });
WallInfoTable.Add(new WallTableData() { WallType = "Stone: granite / Stone: sandstone", AgeBand = "F", InsThick = "100", WallThick_EW = "420", WallThick_S = "520", WallUVal_EW = 0.28, WallUVal_S = 0.28, WallUVal_NI = 0.28 });
WallInfoTable.Add(new WallTableData() { WallType = "Stone: granite / Stone: sandstone", AgeBand = "G", InsThick = "100", WallThick_EW = "420", WallThick_S = "520", WallUVal_EW = 0.24, WallUVal_S = 0.24, WallUVal_NI = 0.24 });
// Band H here has 0.24 in every column, as does the brick block at this thickness.
WallInfoTable.Add(new WallTableData() { WallType = "Stone: granite / Stone: sandstone", AgeBand = "H", InsThick = "100", WallThick_EW = "420", WallThick_S = "520", WallUVal_EW = 0.24, WallUVal_S = 0.24, WallUVal_NI = 0.24 });
WallInfoTable.Add(new WallTableData() { WallType = "Stone: granite / Stone: sandstone", AgeBand = "I", InsThick = "100", WallThick_EW = "450", WallThick_S = "550", WallUVal_EW = 0.21, WallUVal_S = 0.21, WallUVal_NI = 0.21 });
// Band J: 0.19 and 0.19, with 0 in _NI.
WallInfoTable.Add(new WallTableData() { WallType = "Stone: granite / Stone: sandstone", AgeBand = "J", InsThick = "100", WallThick_EW = "450", WallThick_S = "550", WallUVal_EW = 0.19, WallUVal_S = 0.19, WallUVal_NI = 0 });
WallInfoTable.Add(new WallTableData() { WallType = "Stone: granite / Stone: sandstone", AgeBand = "K", InsThick = "100", WallThick_EW = "450", WallThick_S = "550", WallUVal_EW = 0.17, WallUVal_S = 0.17, WallUVal_NI = 0.17 });
WallInfoTable.Add(new WallTableData() { WallType = "Stone: granite / Stone: sandstone", AgeBand = "L", InsThick = "100", WallThick_EW = "450", WallThick_S = "550", WallUVal_EW = 0.16, WallUVal_S = 0.14, WallUVal_NI = 0.16 });
// Combined stone with InsThick "150": 0.23 for bands A to E.
WallInfoTable.Add(new WallTableData() { WallType = "Stone: granite / Stone: sandstone", AgeBand = "A", InsThick = "150", WallThick_EW = "500", WallThick_S = "700", WallUVal_EW = 0.23, WallUVal_S = 0.23, WallUVal_NI = 0.23 });
WallInfoTable.Add(new WallTableData() { WallType = "Stone: granite / Stone: sandstone", AgeBand = "B", InsThick = "150", WallThick_EW = "500", WallThick_S = "700", WallUVal_EW = 0.23, WallUVal_S = 0.23, WallUVal_NI = 0.23 });
WallInfoTable.Add(new WallTableData() { WallType = "Stone: granite / Stone: sandstone", AgeBand = "C", InsThick = "150", WallThick_EW = "500", WallThick_S = "600", WallUVal_EW = 0.23, WallUVal_S = 0.23, WallUVal_NI = 0.23 });
WallInfoTable.Add(new WallTableData() { WallType = "Stone: granite / Stone: sandstone", AgeBand = "D", InsThick = "150", WallThick_EW = "500", WallThick_S = "600", WallUVal_EW = 0.23, WallUVal_S = 0.23, WallUVal_NI = 0.23 });
WallInfoTable.Add(new WallTableData() { WallType = "Stone: granite / Stone: sandstone", AgeBand = "E", InsThick = "150", WallThick_EW = "450", WallThick_S = "550", WallUVal_EW = 0.23, WallUVal_S = 0.23, WallUVal_NI = 0.23 });
WallInfoTable.Add(new WallTableData() { WallType = "Stone: granite / Stone: sandstone", AgeBand = "F", InsThick = "150", WallThick_EW = "420", WallThick_S = "520", WallUVal_EW = 0.21, WallUVal_S = 0.21, WallUVal_NI = 0.21 });
WallInfoTable.Add(new WallTableData() { WallType = "Stone: granite / Stone: sandstone", AgeBand = "G", InsThick = "150", WallThick_EW = "420", WallThick_S = "520", WallUVal_EW = 0.18, WallUVal_S = 0.18, WallUVal_NI = 0.18 });
// Band H keeps 0.18 in all columns, the same as band G.
WallInfoTable.Add(new WallTableData() { WallType = "Stone: granite / Stone: sandstone", AgeBand = "H", InsThick = "150", WallThick_EW = "420", WallThick_S = "520", WallUVal_EW = 0.18, WallUVal_S = 0.18, WallUVal_NI = 0.18 });
WallInfoTable.Add(new WallTableData() { WallType = "Stone: granite / Stone: sandstone", AgeBand = "I", InsThick = "150", WallThick_EW = "450", WallThick_S = "550", WallUVal_EW = 0.17, WallUVal_S = 0.17, WallUVal_NI = 0.17 });
// Band J: 0.15 with 0 in _NI.
WallInfoTable.Add(new WallTableData() { WallType = "Stone: granite / Stone: sandstone", AgeBand = "J", InsThick = "150", WallThick_EW = "450", WallThick_S = "550", WallUVal_EW = 0.15, WallUVal_S = 0.15, WallUVal_NI = 0 });
WallInfoTable.Add(new WallTableData() { WallType = "Stone: granite / Stone: sandstone", AgeBand = "K", InsThick = "150", WallThick_EW = "450", WallThick_S = "550", WallUVal_EW = 0.14, WallUVal_S = 0.14, WallUVal_NI = 0.14 });
// Band L: 0.14, 0.12, 0.14.
WallInfoTable.Add(new WallTableData() { WallType = "Stone: granite / Stone: sandstone", AgeBand = "L", InsThick = "150", WallThick_EW = "450", WallThick_S = "550", WallUVal_EW = 0.14, WallUVal_S = 0.12, WallUVal_NI = 0.14 });
// Combined stone with InsThick "200", the last insulated stone block; bands A to E share 0.18.
WallInfoTable.Add(new WallTableData() { WallType = "Stone: granite / Stone: sandstone", AgeBand = "A", InsThick = "200", WallThick_EW = "500", WallThick_S = "700", WallUVal_EW = 0.18, WallUVal_S = 0.18, WallUVal_NI = 0.18 });
WallInfoTable.Add(new WallTableData() { WallType = "Stone: granite / Stone: sandstone", AgeBand = "B", InsThick = "200", WallThick_EW = "500", WallThick_S = "700", WallUVal_EW = 0.18, WallUVal_S = 0.18, WallUVal_NI = 0.18 });
WallInfoTable.Add(new WallTableData() { WallType = "Stone: granite / Stone: sandstone", AgeBand = "C", InsThick = "200", WallThick_EW = "500", WallThick_S = "600", WallUVal_EW = 0.18, WallUVal_S = 0.18, WallUVal_NI = 0.18 });
WallInfoTable.Add(new WallTableData() { WallType = "Stone: granite / Stone: sandstone", AgeBand = "D", InsThick = "200", WallThick_EW = "500", WallThick_S = "600", WallUVal_EW = 0.18, WallUVal_S = 0.18, WallUVal_NI = 0.18 });
WallInfoTable.Add(new WallTableData() { WallType = "Stone: granite / Stone: sandstone", AgeBand = "E", InsThick = "200", WallThick_EW = "450", WallThick_S = "550", WallUVal_EW = 0.18, WallUVal_S = 0.18, WallUVal_NI = 0.18 });
WallInfoTable.Add(new WallTableData() { WallType = "Stone: granite / Stone: sandstone", AgeBand = "F", InsThick = "200", WallThick_EW = "420", WallThick_S = "520", WallUVal_EW = 0.17, WallUVal_S = 0.17, WallUVal_NI = 0.17 });
WallInfoTable.Add(new WallTableData() { WallType = "Stone: granite / Stone: sandstone", AgeBand = "G", InsThick = "200", WallThick_EW = "420", WallThick_S = "520", WallUVal_EW = 0.15, WallUVal_S = 0.15, WallUVal_NI = 0.15 });
WallInfoTable.Add(new WallTableData() { WallType = "Stone: granite / Stone: sandstone", AgeBand = "H", InsThick = "200", WallThick_EW = "420", WallThick_S = "520", WallUVal_EW = 0.15, WallUVal_S = 0.15, WallUVal_NI = 0.15 });
WallInfoTable.Add(new WallTableData() { WallType = "Stone: granite / Stone: sandstone", AgeBand = "I", InsThick = "200", WallThick_EW = "450", WallThick_S = "550", WallUVal_EW = 0.14, WallUVal_S = 0.14, WallUVal_NI = 0.14 });
// Band J: 0.13 with 0 in _NI.
WallInfoTable.Add(new WallTableData() { WallType = "Stone: granite / Stone: sandstone", AgeBand = "J", InsThick = "200", WallThick_EW = "450", WallThick_S = "550", WallUVal_EW = 0.13, WallUVal_S = 0.13, WallUVal_NI = 0 });
WallInfoTable.Add(new WallTableData() { WallType = "Stone: granite / Stone: sandstone", AgeBand = "K", InsThick = "200", WallThick_EW = "450", WallThick_S = "550", WallUVal_EW = 0.12, WallUVal_S = 0.12, WallUVal_NI = 0.12 });
// Band L reaches 0.1 in _S; the next row begins the cob blocks.
WallInfoTable.Add(new WallTableData() { WallType = "Stone: granite / Stone: sandstone", AgeBand = "L", InsThick = "200", WallThick_EW = "450", WallThick_S = "550", WallUVal_EW = 0.12, WallUVal_S = 0.1, WallUVal_NI = 0.12 });
WallInfoTable.Add(new WallTableData() { WallType = "Cob", AgeBand = "A", InsThick = "0", WallThick_EW = "540", WallThick_S = "540", WallUVal_EW = 0.8, WallUVal_S = 0.8, WallUVal_NI = 0.8 });
WallInfoTable.Add(new WallTableData() { WallType = "Cob", AgeBand = "B", InsThick = "0", WallThick_EW = "540", WallThick_S = "540", WallUVal_EW = 0.8, WallUVal_S = 0.8, WallUVal_NI = 0.8 });
WallInfoTable.Add(new WallTableData() { WallType = "Cob", AgeBand = "C", InsThick = "0", WallThick_EW = "540", WallThick_S = "540", WallUVal_EW = 0.8, WallUVal_S = 0.8, WallUVal_NI = 0.8 });
WallInfoTable.Add(new WallTableData() { WallType = "Cob", AgeBand = "D", InsThick = "0", WallThick_EW = "540", WallThick_S = "540", WallUVal_EW = 0.8, WallUVal_S = 0.8, WallUVal_NI = 0.8 });
WallInfoTable.Add(new WallTableData() { WallType = "Cob", AgeBand = "E", InsThick = "0", WallThick_EW = "540", WallThick_S = "540", WallUVal_EW = 0.8, WallUVal_S = 0.8, WallUVal_NI = 0.8 });
WallInfoTable.Add(new WallTableData() { WallType = "Cob", AgeBand = "F", InsThick = "0", WallThick_EW = "540", WallThick_S = "540", WallUVal_EW = 0.8, WallUVal_S = 0.8, WallUVal_NI = 0.8 });
// Band G is the first change in cob: thickness 560 and U-value 0.6.
WallInfoTable.Add(new WallTableData() { WallType = "Cob", AgeBand = "G", InsThick = "0", WallThick_EW = "560", WallThick_S = "560", WallUVal_EW = 0.6, WallUVal_S = 0.6, WallUVal_NI = 0.6 });
WallInfoTable.Add(new WallTableData() { WallType = "Cob", AgeBand = "H", InsThick = "0", WallThick_EW = "560", WallThick_S = "560", WallUVal_EW = 0.6, WallUVal_S = 0.6, WallUVal_NI = 0.6 });
WallInfoTable.Add(new WallTableData() { WallType = "Cob", AgeBand = "I", InsThick = "0", WallThick_EW = "590", WallThick_S = "590", WallUVal_EW = 0.45, WallUVal_S = 0.45, WallUVal_NI = 0.45 });
// Band J: 0.35, 0.3, and 0 in _NI.
WallInfoTable.Add(new WallTableData() { WallType = "Cob", AgeBand = "J", InsThick = "0", WallThick_EW = "590", WallThick_S = "590", WallUVal_EW = 0.35, WallUVal_S = 0.3, WallUVal_NI = 0 });
WallInfoTable.Add(new WallTableData() { WallType = "Cob", AgeBand = "K", InsThick = "0", WallThick_EW = "590", WallThick_S = "590", WallUVal_EW = 0.3, WallUVal_S = 0.25, WallUVal_NI = 0.3 });
WallInfoTable.Add(new WallTableData() { WallType = "Cob", AgeBand = "L", InsThick = "0", WallThick_EW = "590", WallThick_S = "590", WallUVal_EW = 0.28, WallUVal_S = 0.22, WallUVal_NI = 0.28 });
// Cob with InsThick "50": 0.4 for bands A to F, dropping to 0.35 at band G.
WallInfoTable.Add(new WallTableData() { WallType = "Cob", AgeBand = "A", InsThick = "50", WallThick_EW = "540", WallThick_S = "540", WallUVal_EW = 0.4, WallUVal_S = 0.4, WallUVal_NI = 0.4 });
WallInfoTable.Add(new WallTableData() { WallType = "Cob", AgeBand = "B", InsThick = "50", WallThick_EW = "540", WallThick_S = "540", WallUVal_EW = 0.4, WallUVal_S = 0.4, WallUVal_NI = 0.4 });
WallInfoTable.Add(new WallTableData() { WallType = "Cob", AgeBand = "C", InsThick = "50", WallThick_EW = "540", WallThick_S = "540", WallUVal_EW = 0.4, WallUVal_S = 0.4, WallUVal_NI = 0.4 });
WallInfoTable.Add(new WallTableData() { WallType = "Cob", AgeBand = "D", InsThick = "50", WallThick_EW = "540", WallThick_S = "540", WallUVal_EW = 0.4, WallUVal_S = 0.4, WallUVal_NI = 0.4 });
WallInfoTable.Add(new WallTableData() { WallType = "Cob", AgeBand = "E", InsThick = "50", WallThick_EW = "540", WallThick_S = "540", WallUVal_EW = 0.4, WallUVal_S = 0.4, WallUVal_NI = 0.4 });
WallInfoTable.Add(new WallTableData() { WallType = "Cob", AgeBand = "F", InsThick = "50", WallThick_EW = "540", WallThick_S = "540", WallUVal_EW = 0.4, WallUVal_S = 0.4, WallUVal_NI = 0.4 });
WallInfoTable.Add(new WallTableData() { WallType = "Cob", AgeBand = "G", InsThick = "50", WallThick_EW = "560", WallThick_S = "560", WallUVal_EW = 0.35, WallUVal_S = 0.35, WallUVal_NI = 0.35 });
WallInfoTable.Add(new WallTableData() { WallType = "Cob", AgeBand = "H", InsThick = "50", WallThick_EW = "560", WallThick_S = "560", WallUVal_EW = 0.35, WallUVal_S = 0.35, WallUVal_NI = 0.35 });
// Band I: 0.3 in every column with the 590 thickness.
WallInfoTable.Add(new WallTableData() { WallType = "Cob", AgeBand = "I", InsThick = "50", WallThick_EW = "590", WallThick_S = "590", WallUVal_EW = 0.3, WallUVal_S = 0.3, WallUVal_NI = 0.3 });
// Band J: 0.25, 0.21, 0.
WallInfoTable.Add(new WallTableData() { WallType = "Cob", AgeBand = "J", InsThick = "50", WallThick_EW = "590", WallThick_S = "590", WallUVal_EW = 0.25, WallUVal_S = 0.21, WallUVal_NI = 0 });
WallInfoTable.Add(new WallTableData() { WallType = "Cob", AgeBand = "K", InsThick = "50", WallThick_EW = "590", WallThick_S = "590", WallUVal_EW = 0.21, WallUVal_S = 0.19, WallUVal_NI = 0.21 });
// Band L ends this block at 0.21, 0.17, 0.21.
WallInfoTable.Add(new WallTableData() { WallType = "Cob", AgeBand = "L", InsThick = "50", WallThick_EW = "590", WallThick_S = "590", WallUVal_EW = 0.21, WallUVal_S = 0.17, WallUVal_NI = 0.21 });
// Cob with InsThick "100": 0.26 in all columns for bands A to F.
WallInfoTable.Add(new WallTableData() { WallType = "Cob", AgeBand = "A", InsThick = "100", WallThick_EW = "540", WallThick_S = "540", WallUVal_EW = 0.26, WallUVal_S = 0.26, WallUVal_NI = 0.26 });
WallInfoTable.Add(new WallTableData() { WallType = "Cob", AgeBand = "B", InsThick = "100", WallThick_EW = "540", WallThick_S = "540", WallUVal_EW = 0.26, WallUVal_S = 0.26, WallUVal_NI = 0.26 });
WallInfoTable.Add(new WallTableData() { WallType = "Cob", AgeBand = "C", InsThick = "100", WallThick_EW = "540", WallThick_S = "540", WallUVal_EW = 0.26, WallUVal_S = 0.26, WallUVal_NI = 0.26 });
WallInfoTable.Add(new WallTableData() { WallType = "Cob", AgeBand = "D", InsThick = "100", WallThick_EW = "540", WallThick_S = "540", WallUVal_EW = 0.26, WallUVal_S = 0.26, WallUVal_NI = 0.26 });
WallInfoTable.Add(new WallTableData() { WallType = "Cob", AgeBand = "E", InsThick = "100", WallThick_EW = "540", WallThick_S = "540", WallUVal_EW = 0.26, WallUVal_S = 0.26, WallUVal_NI = 0.26 });
WallInfoTable.Add(new WallTableData() { WallType = "Cob", AgeBand = "F", InsThick = "100", WallThick_EW = "540", WallThick_S = "540", WallUVal_EW = 0.26, WallUVal_S = 0.26, WallUVal_NI = 0.26 });
WallInfoTable.Add(new WallTableData() { WallType = "Cob", AgeBand = "G", InsThick = "100", WallThick_EW = "560", WallThick_S = "560", WallUVal_EW = 0.24, WallUVal_S = 0.24, WallUVal_NI = 0.26 });
WallInfoTable.Add(new WallTableData() { WallType = "Cob", AgeBand = "H", InsThick = "100", WallThick_EW = "560", WallThick_S = "560", WallUVal_EW = 0.24, WallUVal_S = 0.24, WallUVal_NI = 0.26 });
// Band I: 0.21 in _EW and _S, 0.26 in _NI.
WallInfoTable.Add(new WallTableData() { WallType = "Cob", AgeBand = "I", InsThick = "100", WallThick_EW = "590", WallThick_S = "590", WallUVal_EW = 0.21, WallUVal_S = 0.21, WallUVal_NI = 0.26 });
WallInfoTable.Add(new WallTableData() { WallType = "Cob", AgeBand = "J", InsThick = "100", WallThick_EW = "590", WallThick_S = "590", WallUVal_EW = 0.19, WallUVal_S = 0.19, WallUVal_NI = 0 });
// Band K: _EW and _S are 0.17 but _NI is 0.21.
WallInfoTable.Add(new WallTableData() { WallType = "Cob", AgeBand = "K", InsThick = "100", WallThick_EW = "590", WallThick_S = "590", WallUVal_EW = 0.17, WallUVal_S = 0.17, WallUVal_NI = 0.21 });
// Band L returns to the usual split of 0.16, 0.14, 0.16.
WallInfoTable.Add(new WallTableData() { WallType = "Cob", AgeBand = "L", InsThick = "100", WallThick_EW = "590", WallThick_S = "590", WallUVal_EW = 0.16, WallUVal_S = 0.14, WallUVal_NI = 0.16 });
// Cob with InsThick "150": 0.2 in every column for bands A to F.
WallInfoTable.Add(new WallTableData() { WallType = "Cob", AgeBand = "A", InsThick = "150", WallThick_EW = "540", WallThick_S = "540", WallUVal_EW = 0.2, WallUVal_S = 0.2, WallUVal_NI = 0.2 });
WallInfoTable.Add(new WallTableData() { WallType = "Cob", AgeBand = "B", InsThick = "150", WallThick_EW = "540", WallThick_S = "540", WallUVal_EW = 0.2, WallUVal_S = 0.2, WallUVal_NI = 0.2 });
WallInfoTable.Add(new WallTableData() { WallType = "Cob", AgeBand = "C", InsThick = "150", WallThick_EW = "540", WallThick_S = "540", WallUVal_EW = 0.2, WallUVal_S = 0.2, WallUVal_NI = 0.2 });
WallInfoTable.Add(new WallTableData() { WallType = "Cob", AgeBand = "D", InsThick = "150", WallThick_EW = "540", WallThick_S = "540", WallUVal_EW = 0.2, WallUVal_S = 0.2, WallUVal_NI = 0.2 });
WallInfoTable.Add(new WallTableData() { WallType = "Cob", AgeBand = "E", InsThick = "150", WallThick_EW = "540", WallThick_S = "540", WallUVal_EW = 0.2, WallUVal_S = 0.2, WallUVal_NI = 0.2 });
WallInfoTable.Add(new WallTableData() { WallType = "Cob", AgeBand = "F", InsThick = "150", WallThick_EW = "540", WallThick_S = "540", WallUVal_EW = 0.2, WallUVal_S = 0.2, WallUVal_NI = 0.2 });
WallInfoTable.Add(new WallTableData() { WallType = "Cob", AgeBand = "G", InsThick = "150", WallThick_EW = "560", WallThick_S = "560", WallUVal_EW = 0.18, WallUVal_S = 0.18, WallUVal_NI = 0.2 });
WallInfoTable.Add(new WallTableData() { WallType = "Cob", AgeBand = "H", InsThick = "150", WallThick_EW = "560", WallThick_S = "560", WallUVal_EW = 0.18, WallUVal_S = 0.18, WallUVal_NI = 0.2 });
WallInfoTable.Add(new WallTableData() { WallType = "Cob", AgeBand = "I", InsThick = "150", WallThick_EW = "590", WallThick_S = "590", WallUVal_EW = 0.17, WallUVal_S = 0.17, WallUVal_NI = 0.2 });
// Band J stores 0.158 in _S, the only value in the table with three decimal places, and 0.15 in
// _EW; _NI is 0. Any comparison or rounding applied to this field sees 0.158, not 0.15.
WallInfoTable.Add(new WallTableData() { WallType = "Cob", AgeBand = "J", InsThick = "150", WallThick_EW = "590", WallThick_S = "590", WallUVal_EW = 0.15, WallUVal_S = 0.158, WallUVal_NI = 0 });
// Band K: 0.14 in _EW and _S, 0.2 in _NI.
WallInfoTable.Add(new WallTableData() { WallType = "Cob", AgeBand = "K", InsThick = "150", WallThick_EW = "590", WallThick_S = "590", WallUVal_EW = 0.14, WallUVal_S = 0.14, WallUVal_NI = 0.2 });
// Band L: 0.14, 0.12, 0.14.
WallInfoTable.Add(new WallTableData() { WallType = "Cob", AgeBand = "L", InsThick = "150", WallThick_EW = "590", WallThick_S = "590", WallUVal_EW = 0.14, WallUVal_S = 0.12, WallUVal_NI = 0.14 });
// Cob with InsThick "200": 0.16 for bands A to F, and in this block _NI equals _EW in every band
// except J.
WallInfoTable.Add(new WallTableData() { WallType = "Cob", AgeBand = "A", InsThick = "200", WallThick_EW = "540", WallThick_S = "540", WallUVal_EW = 0.16, WallUVal_S = 0.16, WallUVal_NI = 0.16 });
WallInfoTable.Add(new WallTableData() { WallType = "Cob", AgeBand = "B", InsThick = "200", WallThick_EW = "540", WallThick_S = "540", WallUVal_EW = 0.16, WallUVal_S = 0.16, WallUVal_NI = 0.16 });
WallInfoTable.Add(new WallTableData() { WallType = "Cob", AgeBand = "C", InsThick = "200", WallThick_EW = "540", WallThick_S = "540", WallUVal_EW = 0.16, WallUVal_S = 0.16, WallUVal_NI = 0.16 });
WallInfoTable.Add(new WallTableData() { WallType = "Cob", AgeBand = "D", InsThick = "200", WallThick_EW = "540", WallThick_S = "540", WallUVal_EW = 0.16, WallUVal_S = 0.16, WallUVal_NI = 0.16 });
WallInfoTable.Add(new WallTableData() { WallType = "Cob", AgeBand = "E", InsThick = "200", WallThick_EW = "540", WallThick_S = "540", WallUVal_EW = 0.16, WallUVal_S = 0.16, WallUVal_NI = 0.16 });
WallInfoTable.Add(new WallTableData() { WallType = "Cob", AgeBand = "F", InsThick = "200", WallThick_EW = "540", WallThick_S = "540", WallUVal_EW = 0.16, WallUVal_S = 0.16, WallUVal_NI = 0.16 });
// Band G: 560 thickness and 0.15, repeated by band H.
WallInfoTable.Add(new WallTableData() { WallType = "Cob", AgeBand = "G", InsThick = "200", WallThick_EW = "560", WallThick_S = "560", WallUVal_EW = 0.15, WallUVal_S = 0.15, WallUVal_NI = 0.15 });
WallInfoTable.Add(new WallTableData() { WallType = "Cob", AgeBand = "H", InsThick = "200", WallThick_EW = "560", WallThick_S = "560", WallUVal_EW = 0.15, WallUVal_S = 0.15, WallUVal_NI = 0.15 });
WallInfoTable.Add(new WallTableData() { WallType = "Cob", AgeBand = "I", InsThick = "200", WallThick_EW = "590", WallThick_S = "590", WallUVal_EW = 0.14, WallUVal_S = 0.14, WallUVal_NI = 0.14 });
// Band J: 0.13 with 0 in _NI.
WallInfoTable.Add(new WallTableData() { WallType = "Cob", AgeBand = "J", InsThick = "200", WallThick_EW = "590", WallThick_S = "590", WallUVal_EW = 0.13, WallUVal_S = 0.13, WallUVal_NI = 0 });
WallInfoTable.Add(new WallTableData() { WallType = "Cob", AgeBand = "K", InsThick = "200", WallThick_EW = "590", WallThick_S = "590", WallUVal_EW = 0.12, WallUVal_S = 0.12, WallUVal_NI = 0.12 });
// Band L: 0.1 in _S, last cob row.
WallInfoTable.Add(new WallTableData() { WallType = "Cob", AgeBand = "L", InsThick = "200", WallThick_EW = "590", WallThick_S = "590", WallUVal_EW = 0.12, WallUVal_S = 0.1, WallUVal_NI = 0.12 });
// Uninsulated unfilled cavity walls, filed under "Unfilled-Cavity" with a hyphen, while the filled
// rows below use "Filled Cavity" with a space, so any code matching these keys must use each
// spelling exactly. In every cavity row WallThick_S is WallThick_EW plus 50, e.g. 250 and 300 for
// bands A to E.
WallInfoTable.Add(new WallTableData() { WallType = "Unfilled-Cavity", AgeBand = "A", InsThick = "0", WallThick_EW = "250", WallThick_S = "300", WallUVal_EW = 1.5, WallUVal_S = 1.5, WallUVal_NI = 1.5 });
WallInfoTable.Add(new WallTableData() { WallType = "Unfilled-Cavity", AgeBand = "B", InsThick = "0", WallThick_EW = "250", WallThick_S = "300", WallUVal_EW = 1.5, WallUVal_S = 1.5, WallUVal_NI = 1.5 });
WallInfoTable.Add(new WallTableData() { WallType = "Unfilled-Cavity", AgeBand = "C", InsThick = "0", WallThick_EW = "250", WallThick_S = "300", WallUVal_EW = 1.5, WallUVal_S = 1.5, WallUVal_NI = 1.5 });
WallInfoTable.Add(new WallTableData() { WallType = "Unfilled-Cavity", AgeBand = "D", InsThick = "0", WallThick_EW = "250", WallThick_S = "300", WallUVal_EW = 1.5, WallUVal_S = 1.5, WallUVal_NI = 1.5 });
WallInfoTable.Add(new WallTableData() { WallType = "Unfilled-Cavity", AgeBand = "E", InsThick = "0", WallThick_EW = "250", WallThick_S = "300", WallUVal_EW = 1.5, WallUVal_S = 1.5, WallUVal_NI = 1.5 });
// Band F: thickness 260/310 and U-value 1.
WallInfoTable.Add(new WallTableData() { WallType = "Unfilled-Cavity", AgeBand = "F", InsThick = "0", WallThick_EW = "260", WallThick_S = "310", WallUVal_EW = 1, WallUVal_S = 1, WallUVal_NI = 1 });
// Band G: 270/320 and 0.6; band H keeps the thickness but splits the U-value into 0.6, 0.45, 0.45.
WallInfoTable.Add(new WallTableData() { WallType = "Unfilled-Cavity", AgeBand = "G", InsThick = "0", WallThick_EW = "270", WallThick_S = "320", WallUVal_EW = 0.6, WallUVal_S = 0.6, WallUVal_NI = 0.6 });
WallInfoTable.Add(new WallTableData() { WallType = "Unfilled-Cavity", AgeBand = "H", InsThick = "0", WallThick_EW = "270", WallThick_S = "320", WallUVal_EW = 0.6, WallUVal_S = 0.45, WallUVal_NI = 0.45 });
// Band I: 300/350, kept through band L.
WallInfoTable.Add(new WallTableData() { WallType = "Unfilled-Cavity", AgeBand = "I", InsThick = "0", WallThick_EW = "300", WallThick_S = "350", WallUVal_EW = 0.45, WallUVal_S = 0.45, WallUVal_NI = 0.45 });
// Band J: 0.35, 0.3, 0.
WallInfoTable.Add(new WallTableData() { WallType = "Unfilled-Cavity", AgeBand = "J", InsThick = "0", WallThick_EW = "300", WallThick_S = "350", WallUVal_EW = 0.35, WallUVal_S = 0.3, WallUVal_NI = 0 });
WallInfoTable.Add(new WallTableData() { WallType = "Unfilled-Cavity", AgeBand = "K", InsThick = "0", WallThick_EW = "300", WallThick_S = "350", WallUVal_EW = 0.3, WallUVal_S = 0.25, WallUVal_NI = 0.3 });
WallInfoTable.Add(new WallTableData() { WallType = "Unfilled-Cavity", AgeBand = "L", InsThick = "0", WallThick_EW = "300", WallThick_S = "350", WallUVal_EW = 0.28, WallUVal_S = 0.22, WallUVal_NI = 0.28 });
// Unfilled cavity with InsThick "50": 0.53 for bands A to E, slightly below the 0.55 that brick
// and stone carry at the same insulation.
WallInfoTable.Add(new WallTableData() { WallType = "Unfilled-Cavity", AgeBand = "A", InsThick = "50", WallThick_EW = "250", WallThick_S = "300", WallUVal_EW = 0.53, WallUVal_S = 0.53, WallUVal_NI = 0.53 });
WallInfoTable.Add(new WallTableData() { WallType = "Unfilled-Cavity", AgeBand = "B", InsThick = "50", WallThick_EW = "250", WallThick_S = "300", WallUVal_EW = 0.53, WallUVal_S = 0.53, WallUVal_NI = 0.53 });
WallInfoTable.Add(new WallTableData() { WallType = "Unfilled-Cavity", AgeBand = "C", InsThick = "50", WallThick_EW = "250", WallThick_S = "300", WallUVal_EW = 0.53, WallUVal_S = 0.53, WallUVal_NI = 0.53 });
WallInfoTable.Add(new WallTableData() { WallType = "Unfilled-Cavity", AgeBand = "D", InsThick = "50", WallThick_EW = "250", WallThick_S = "300", WallUVal_EW = 0.53, WallUVal_S = 0.53, WallUVal_NI = 0.53 });
WallInfoTable.Add(new WallTableData() { WallType = "Unfilled-Cavity", AgeBand = "E", InsThick = "50", WallThick_EW = "250", WallThick_S = "300", WallUVal_EW = 0.53, WallUVal_S = 0.53, WallUVal_NI = 0.53 });
WallInfoTable.Add(new WallTableData() { WallType = "Unfilled-Cavity", AgeBand = "F", InsThick = "50", WallThick_EW = "260", WallThick_S = "310", WallUVal_EW = 0.45, WallUVal_S = 0.45, WallUVal_NI = 0.45 });
WallInfoTable.Add(new WallTableData() { WallType = "Unfilled-Cavity", AgeBand = "G", InsThick = "50", WallThick_EW = "270", WallThick_S = "320", WallUVal_EW = 0.35, WallUVal_S = 0.35, WallUVal_NI = 0.35 });
// Band H at this thickness: _S is 0.3 while _EW and _NI stay at 0.35, unlike the brick and stone
// band H rows, where _NI followed _S.
WallInfoTable.Add(new WallTableData() { WallType = "Unfilled-Cavity", AgeBand = "H", InsThick = "50", WallThick_EW = "270", WallThick_S = "320", WallUVal_EW = 0.35, WallUVal_S = 0.3, WallUVal_NI = 0.35 });
WallInfoTable.Add(new WallTableData() { WallType = "Unfilled-Cavity", AgeBand = "I", InsThick = "50", WallThick_EW = "300", WallThick_S = "350", WallUVal_EW = 0.3, WallUVal_S = 0.3, WallUVal_NI = 0.3 });
// Band J: 0.25 in both _EW and _S, 0 in _NI.
WallInfoTable.Add(new WallTableData() { WallType = "Unfilled-Cavity", AgeBand = "J", InsThick = "50", WallThick_EW = "300", WallThick_S = "350", WallUVal_EW = 0.25, WallUVal_S = 0.25, WallUVal_NI = 0 });
WallInfoTable.Add(new WallTableData() { WallType = "Unfilled-Cavity", AgeBand = "K", InsThick = "50", WallThick_EW = "300", WallThick_S = "350", WallUVal_EW = 0.21, WallUVal_S = 0.19, WallUVal_NI = 0.21 });
// Band L: 0.21, 0.17, 0.21.
WallInfoTable.Add(new WallTableData() { WallType = "Unfilled-Cavity", AgeBand = "L", InsThick = "50", WallThick_EW = "300", WallThick_S = "350", WallUVal_EW = 0.21, WallUVal_S = 0.17, WallUVal_NI = 0.21 });
// Unfilled cavity with InsThick "100": 0.32 for bands A to E, then 0.3 at band F.
WallInfoTable.Add(new WallTableData() { WallType = "Unfilled-Cavity", AgeBand = "A", InsThick = "100", WallThick_EW = "250", WallThick_S = "300", WallUVal_EW = 0.32, WallUVal_S = 0.32, WallUVal_NI = 0.32 });
WallInfoTable.Add(new WallTableData() { WallType = "Unfilled-Cavity", AgeBand = "B", InsThick = "100", WallThick_EW = "250", WallThick_S = "300", WallUVal_EW = 0.32, WallUVal_S = 0.32, WallUVal_NI = 0.32 });
WallInfoTable.Add(new WallTableData() { WallType = "Unfilled-Cavity", AgeBand = "C", InsThick = "100", WallThick_EW = "250", WallThick_S = "300", WallUVal_EW = 0.32, WallUVal_S = 0.32, WallUVal_NI = 0.32 });
WallInfoTable.Add(new WallTableData() { WallType = "Unfilled-Cavity", AgeBand = "D", InsThick = "100", WallThick_EW = "250", WallThick_S = "300", WallUVal_EW = 0.32, WallUVal_S = 0.32, WallUVal_NI = 0.32 });
WallInfoTable.Add(new WallTableData() { WallType = "Unfilled-Cavity", AgeBand = "E", InsThick = "100", WallThick_EW = "250", WallThick_S = "300", WallUVal_EW = 0.32, WallUVal_S = 0.32, WallUVal_NI = 0.32 });
WallInfoTable.Add(new WallTableData() { WallType = "Unfilled-Cavity", AgeBand = "F", InsThick = "100", WallThick_EW = "260", WallThick_S = "310", WallUVal_EW = 0.3, WallUVal_S = 0.3, WallUVal_NI = 0.3 });
WallInfoTable.Add(new WallTableData() { WallType = "Unfilled-Cavity", AgeBand = "G", InsThick = "100", WallThick_EW = "270", WallThick_S = "320", WallUVal_EW = 0.24, WallUVal_S = 0.24, WallUVal_NI = 0.24 });
// Band H: _S 0.21 against 0.24 in _EW and _NI, the same _EW/_NI pairing as band H at "50".
WallInfoTable.Add(new WallTableData() { WallType = "Unfilled-Cavity", AgeBand = "H", InsThick = "100", WallThick_EW = "270", WallThick_S = "320", WallUVal_EW = 0.24, WallUVal_S = 0.21, WallUVal_NI = 0.24 });
WallInfoTable.Add(new WallTableData() { WallType = "Unfilled-Cavity", AgeBand = "I", InsThick = "100", WallThick_EW = "300", WallThick_S = "350", WallUVal_EW = 0.21, WallUVal_S = 0.21, WallUVal_NI = 0.21 });
// Band J: 0.19 with 0 in _NI.
WallInfoTable.Add(new WallTableData() { WallType = "Unfilled-Cavity", AgeBand = "J", InsThick = "100", WallThick_EW = "300", WallThick_S = "350", WallUVal_EW = 0.19, WallUVal_S = 0.19, WallUVal_NI = 0 });
WallInfoTable.Add(new WallTableData() { WallType = "Unfilled-Cavity", AgeBand = "K", InsThick = "100", WallThick_EW = "300", WallThick_S = "350", WallUVal_EW = 0.17, WallUVal_S = 0.17, WallUVal_NI = 0.17 });
WallInfoTable.Add(new WallTableData() { WallType = "Unfilled-Cavity", AgeBand = "L", InsThick = "100", WallThick_EW = "300", WallThick_S = "350", WallUVal_EW = 0.16, WallUVal_S = 0.14, WallUVal_NI = 0.16 });
// Unfilled cavity with InsThick "150": 0.23 for bands A to E, 0.21 at band F.
WallInfoTable.Add(new WallTableData() { WallType = "Unfilled-Cavity", AgeBand = "A", InsThick = "150", WallThick_EW = "250", WallThick_S = "300", WallUVal_EW = 0.23, WallUVal_S = 0.23, WallUVal_NI = 0.23 });
WallInfoTable.Add(new WallTableData() { WallType = "Unfilled-Cavity", AgeBand = "B", InsThick = "150", WallThick_EW = "250", WallThick_S = "300", WallUVal_EW = 0.23, WallUVal_S = 0.23, WallUVal_NI = 0.23 });
WallInfoTable.Add(new WallTableData() { WallType = "Unfilled-Cavity", AgeBand = "C", InsThick = "150", WallThick_EW = "250", WallThick_S = "300", WallUVal_EW = 0.23, WallUVal_S = 0.23, WallUVal_NI = 0.23 });
WallInfoTable.Add(new WallTableData() { WallType = "Unfilled-Cavity", AgeBand = "D", InsThick = "150", WallThick_EW = "250", WallThick_S = "300", WallUVal_EW = 0.23, WallUVal_S = 0.23, WallUVal_NI = 0.23 });
WallInfoTable.Add(new WallTableData() { WallType = "Unfilled-Cavity", AgeBand = "E", InsThick = "150", WallThick_EW = "250", WallThick_S = "300", WallUVal_EW = 0.23, WallUVal_S = 0.23, WallUVal_NI = 0.23 });
WallInfoTable.Add(new WallTableData() { WallType = "Unfilled-Cavity", AgeBand = "F", InsThick = "150", WallThick_EW = "260", WallThick_S = "310", WallUVal_EW = 0.21, WallUVal_S = 0.21, WallUVal_NI = 0.21 });
WallInfoTable.Add(new WallTableData() { WallType = "Unfilled-Cavity", AgeBand = "G", InsThick = "150", WallThick_EW = "270", WallThick_S = "320", WallUVal_EW = 0.18, WallUVal_S = 0.18, WallUVal_NI = 0.18 });
// Band H: _S 0.17 against 0.18 in the other two columns.
WallInfoTable.Add(new WallTableData() { WallType = "Unfilled-Cavity", AgeBand = "H", InsThick = "150", WallThick_EW = "270", WallThick_S = "320", WallUVal_EW = 0.18, WallUVal_S = 0.17, WallUVal_NI = 0.18 });
WallInfoTable.Add(new WallTableData() { WallType = "Unfilled-Cavity", AgeBand = "I", InsThick = "150", WallThick_EW = "300", WallThick_S = "350", WallUVal_EW = 0.17, WallUVal_S = 0.17, WallUVal_NI = 0.17 });
// Band J: 0.15 with 0 in _NI.
WallInfoTable.Add(new WallTableData() { WallType = "Unfilled-Cavity", AgeBand = "J", InsThick = "150", WallThick_EW = "300", WallThick_S = "350", WallUVal_EW = 0.15, WallUVal_S = 0.15, WallUVal_NI = 0 });
WallInfoTable.Add(new WallTableData() { WallType = "Unfilled-Cavity", AgeBand = "K", InsThick = "150", WallThick_EW = "300", WallThick_S = "350", WallUVal_EW = 0.14, WallUVal_S = 0.14, WallUVal_NI = 0.14 });
WallInfoTable.Add(new WallTableData() { WallType = "Unfilled-Cavity", AgeBand = "L", InsThick = "150", WallThick_EW = "300", WallThick_S = "350", WallUVal_EW = 0.14, WallUVal_S = 0.12, WallUVal_NI = 0.14 });
// Unfilled cavity with InsThick "200": 0.18 for bands A to E, and at this thickness band H no
// longer splits by column.
WallInfoTable.Add(new WallTableData() { WallType = "Unfilled-Cavity", AgeBand = "A", InsThick = "200", WallThick_EW = "250", WallThick_S = "300", WallUVal_EW = 0.18, WallUVal_S = 0.18, WallUVal_NI = 0.18 });
WallInfoTable.Add(new WallTableData() { WallType = "Unfilled-Cavity", AgeBand = "B", InsThick = "200", WallThick_EW = "250", WallThick_S = "300", WallUVal_EW = 0.18, WallUVal_S = 0.18, WallUVal_NI = 0.18 });
WallInfoTable.Add(new WallTableData() { WallType = "Unfilled-Cavity", AgeBand = "C", InsThick = "200", WallThick_EW = "250", WallThick_S = "300", WallUVal_EW = 0.18, WallUVal_S = 0.18, WallUVal_NI = 0.18 });
WallInfoTable.Add(new WallTableData() { WallType = "Unfilled-Cavity", AgeBand = "D", InsThick = "200", WallThick_EW = "250", WallThick_S = "300", WallUVal_EW = 0.18, WallUVal_S = 0.18, WallUVal_NI = 0.18 });
WallInfoTable.Add(new WallTableData() { WallType = "Unfilled-Cavity", AgeBand = "E", InsThick = "200", WallThick_EW = "250", WallThick_S = "300", WallUVal_EW = 0.18, WallUVal_S = 0.18, WallUVal_NI = 0.18 });
WallInfoTable.Add(new WallTableData() { WallType = "Unfilled-Cavity", AgeBand = "F", InsThick = "200", WallThick_EW = "260", WallThick_S = "310", WallUVal_EW = 0.17, WallUVal_S = 0.17, WallUVal_NI = 0.17 });
WallInfoTable.Add(new WallTableData() { WallType = "Unfilled-Cavity", AgeBand = "G", InsThick = "200", WallThick_EW = "270", WallThick_S = "320", WallUVal_EW = 0.15, WallUVal_S = 0.15, WallUVal_NI = 0.15 });
WallInfoTable.Add(new WallTableData() { WallType = "Unfilled-Cavity", AgeBand = "H", InsThick = "200", WallThick_EW = "270", WallThick_S = "320", WallUVal_EW = 0.15, WallUVal_S = 0.15, WallUVal_NI = 0.15 });
WallInfoTable.Add(new WallTableData() { WallType = "Unfilled-Cavity", AgeBand = "I", InsThick = "200", WallThick_EW = "300", WallThick_S = "350", WallUVal_EW = 0.14, WallUVal_S = 0.14, WallUVal_NI = 0.14 });
// Band J: 0.13 with 0 in _NI.
WallInfoTable.Add(new WallTableData() { WallType = "Unfilled-Cavity", AgeBand = "J", InsThick = "200", WallThick_EW = "300", WallThick_S = "350", WallUVal_EW = 0.13, WallUVal_S = 0.13, WallUVal_NI = 0 });
WallInfoTable.Add(new WallTableData() { WallType = "Unfilled-Cavity", AgeBand = "K", InsThick = "200", WallThick_EW = "300", WallThick_S = "350", WallUVal_EW = 0.12, WallUVal_S = 0.12, WallUVal_NI = 0.12 });
// Band L: 0.1 in _S, last unfilled cavity row.
WallInfoTable.Add(new WallTableData() { WallType = "Unfilled-Cavity", AgeBand = "L", InsThick = "200", WallThick_EW = "300", WallThick_S = "350", WallUVal_EW = 0.12, WallUVal_S = 0.1, WallUVal_NI = 0.12 });
WallInfoTable.Add(new WallTableData() { WallType = "Filled Cavity", AgeBand = "A", InsThick = "0", WallThick_EW = "250", WallThick_S = "300", WallUVal_EW = 0.7, WallUVal_S = 0.7, WallUVal_NI = 0.7 });
WallInfoTable.Add(new WallTableData() { WallType = "Filled Cavity", AgeBand = "B", InsThick = "0", WallThick_EW = "250", WallThick_S = "300", WallUVal_EW = 0.7, WallUVal_S = 0.7, WallUVal_NI = 0.7 });
WallInfoTable.Add(new WallTableData() { WallType = "Filled Cavity", AgeBand = "C", InsThick = "0", WallThick_EW = "250", WallThick_S = "300", WallUVal_EW = 0.7, WallUVal_S = 0.7, WallUVal_NI = 0.7 });
WallInfoTable.Add(new WallTableData() { WallType = "Filled Cavity", AgeBand = "D", InsThick = "0", WallThick_EW = "250", WallThick_S = "300", WallUVal_EW = 0.7, WallUVal_S = 0.7, WallUVal_NI = 0.7 });
WallInfoTable.Add(new WallTableData() { WallType = "Filled Cavity", AgeBand = "E", InsThick = "0", WallThick_EW = "250", WallThick_S = "300", WallUVal_EW = 0.7, WallUVal_S = 0.7, WallUVal_NI = 0.7 });
// Band F: 0.4 in every column.
WallInfoTable.Add(new WallTableData() { WallType = "Filled Cavity", AgeBand = "F", InsThick = "0", WallThick_EW = "260", WallThick_S = "310", WallUVal_EW = 0.4, WallUVal_S = 0.4, WallUVal_NI = 0.4 });
WallInfoTable.Add(new WallTableData() { WallType = "Filled Cavity", AgeBand = "G", InsThick = "0", WallThick_EW = "270", WallThick_S = "320", WallUVal_EW = 0.35, WallUVal_S = 0.35, WallUVal_NI = 0.35 });
// Band H: _EW is 0.35 while _S and _NI are 0.45, so here _EW is the lowest of the three, the
// reverse of the band H split in the other uninsulated blocks, where _EW is highest.
WallInfoTable.Add(new WallTableData() { WallType = "Filled Cavity", AgeBand = "H", InsThick = "0", WallThick_EW = "270", WallThick_S = "320", WallUVal_EW = 0.35, WallUVal_S = 0.45, WallUVal_NI = 0.45 });
// Band I: 0.45 in all columns, higher than band G's 0.35, so the U-values in this block do not
// fall steadily as the age band advances.
WallInfoTable.Add(new WallTableData() { WallType = "Filled Cavity", AgeBand = "I", InsThick = "0", WallThick_EW = "300", WallThick_S = "350", WallUVal_EW = 0.45, WallUVal_S = 0.45, WallUVal_NI = 0.45 });
// Band J: 0.35, 0.3, 0.
WallInfoTable.Add(new WallTableData() { WallType = "Filled Cavity", AgeBand = "J", InsThick = "0", WallThick_EW = "300", WallThick_S = "350", WallUVal_EW = 0.35, WallUVal_S = 0.3, WallUVal_NI = 0 });
WallInfoTable.Add(new WallTableData() { WallType = "Filled Cavity", AgeBand = "K", InsThick = "0", WallThick_EW = "300", WallThick_S = "350", WallUVal_EW = 0.3, WallUVal_S = 0.25, WallUVal_NI = 0.3 });
WallInfoTable.Add(new WallTableData() { WallType = "Filled Cavity", AgeBand = "L", InsThick = "0", WallThick_EW = "300", WallThick_S = "350", WallUVal_EW = 0.28, WallUVal_S = 0.22, WallUVal_NI = 0.28 });
// Filled cavity with InsThick "50": 0.37 for bands A to E, then 0.27 at band F and 0.25 for bands
// G to J.
WallInfoTable.Add(new WallTableData() { WallType = "Filled Cavity", AgeBand = "A", InsThick = "50", WallThick_EW = "250", WallThick_S = "300", WallUVal_EW = 0.37, WallUVal_S = 0.37, WallUVal_NI = 0.37 });
WallInfoTable.Add(new WallTableData() { WallType = "Filled Cavity", AgeBand = "B", InsThick = "50", WallThick_EW = "250", WallThick_S = "300", WallUVal_EW = 0.37, WallUVal_S = 0.37, WallUVal_NI = 0.37 });
WallInfoTable.Add(new WallTableData() { WallType = "Filled Cavity", AgeBand = "C", InsThick = "50", WallThick_EW = "250", WallThick_S = "300", WallUVal_EW = 0.37, WallUVal_S = 0.37, WallUVal_NI = 0.37 });
WallInfoTable.Add(new WallTableData() { WallType = "Filled Cavity", AgeBand = "D", InsThick = "50", WallThick_EW = "250", WallThick_S = "300", WallUVal_EW = 0.37, WallUVal_S = 0.37, WallUVal_NI = 0.37 });
WallInfoTable.Add(new WallTableData() { WallType = "Filled Cavity", AgeBand = "E", InsThick = "50", WallThick_EW = "250", WallThick_S = "300", WallUVal_EW = 0.37, WallUVal_S = 0.37, WallUVal_NI = 0.37 });
WallInfoTable.Add(new WallTableData() { WallType = "Filled Cavity", AgeBand = "F", InsThick = "50", WallThick_EW = "260", WallThick_S = "310", WallUVal_EW = 0.27, WallUVal_S = 0.27, WallUVal_NI = 0.27 });
WallInfoTable.Add(new WallTableData() { WallType = "Filled Cavity", AgeBand = "G", InsThick = "50", WallThick_EW = "270", WallThick_S = "320", WallUVal_EW = 0.25, WallUVal_S = 0.25, WallUVal_NI = 0.25 });
WallInfoTable.Add(new WallTableData() { WallType = "Filled Cavity", AgeBand = "H", InsThick = "50", WallThick_EW = "270", WallThick_S = "320", WallUVal_EW = 0.25, WallUVal_S = 0.25, WallUVal_NI = 0.25 });
WallInfoTable.Add(new WallTableData() { WallType = "Filled Cavity", AgeBand = "I", InsThick = "50", WallThick_EW = "300", WallThick_S = "350", WallUVal_EW = 0.25, WallUVal_S = 0.25, WallUVal_NI = 0.25 });
// Band J: 0.25 in _EW and _S, 0 in _NI.
WallInfoTable.Add(new WallTableData() { WallType = "Filled Cavity", AgeBand = "J", InsThick = "50", WallThick_EW = "300", WallThick_S = "350", WallUVal_EW = 0.25, WallUVal_S = 0.25, WallUVal_NI = 0 });
// Band K: _EW is 0.21 while _S and _NI are 0.25, the same as band J's _S, so the _S column does
// not drop from J to K here.
WallInfoTable.Add(new WallTableData() { WallType = "Filled Cavity", AgeBand = "K", InsThick = "50", WallThick_EW = "300", WallThick_S = "350", WallUVal_EW = 0.21, WallUVal_S = 0.25, WallUVal_NI = 0.25 });
// Band L: 0.21, 0.17, 0.21.
WallInfoTable.Add(new WallTableData() { WallType = "Filled Cavity", AgeBand = "L", InsThick = "50", WallThick_EW = "300", WallThick_S = "350", WallUVal_EW = 0.21, WallUVal_S = 0.17, WallUVal_NI = 0.21 });
// Filled cavity with InsThick "100": 0.25 for bands A to E, 0.2 at F and 0.19 for G to J.
WallInfoTable.Add(new WallTableData() { WallType = "Filled Cavity", AgeBand = "A", InsThick = "100", WallThick_EW = "250", WallThick_S = "300", WallUVal_EW = 0.25, WallUVal_S = 0.25, WallUVal_NI = 0.25 });
WallInfoTable.Add(new WallTableData() { WallType = "Filled Cavity", AgeBand = "B", InsThick = "100", WallThick_EW = "250", WallThick_S = "300", WallUVal_EW = 0.25, WallUVal_S = 0.25, WallUVal_NI = 0.25 });
WallInfoTable.Add(new WallTableData() { WallType = "Filled Cavity", AgeBand = "C", InsThick = "100", WallThick_EW = "250", WallThick_S = "300", WallUVal_EW = 0.25, WallUVal_S = 0.25, WallUVal_NI = 0.25 });
WallInfoTable.Add(new WallTableData() { WallType = "Filled Cavity", AgeBand = "D", InsThick = "100", WallThick_EW = "250", WallThick_S = "300", WallUVal_EW = 0.25, WallUVal_S = 0.25, WallUVal_NI = 0.25 });
WallInfoTable.Add(new WallTableData() { WallType = "Filled Cavity", AgeBand = "E", InsThick = "100", WallThick_EW = "250", WallThick_S = "300", WallUVal_EW = 0.25, WallUVal_S = 0.25, WallUVal_NI = 0.25 });
WallInfoTable.Add(new WallTableData() { WallType = "Filled Cavity", AgeBand = "F", InsThick = "100", WallThick_EW = "260", WallThick_S = "310", WallUVal_EW = 0.2, WallUVal_S = 0.2, WallUVal_NI = 0.2 });
// Worked example: a filled cavity wall in band G with InsThick "100" resolves to this row, giving
// 270 for WallThick_EW, 320 for WallThick_S and 0.19 in each U-value column.
WallInfoTable.Add(new WallTableData() { WallType = "Filled Cavity", AgeBand = "G", InsThick = "100", WallThick_EW = "270", WallThick_S = "320", WallUVal_EW = 0.19, WallUVal_S = 0.19, WallUVal_NI = 0.19 });
WallInfoTable.Add(new WallTableData() { WallType = "Filled Cavity", AgeBand = "H", InsThick = "100", WallThick_EW = "270", WallThick_S = "320", WallUVal_EW = 0.19, WallUVal_S = 0.19, WallUVal_NI = 0.19 });
WallInfoTable.Add(new WallTableData() { WallType = "Filled Cavity", AgeBand = "I", InsThick = "100", WallThick_EW = "300", WallThick_S = "350", WallUVal_EW = 0.19, WallUVal_S = 0.19, WallUVal_NI = 0.19 });
// Band J: 0.19 with 0 in _NI.
WallInfoTable.Add(new WallTableData() { WallType = "Filled Cavity", AgeBand = "J", InsThick = "100", WallThick_EW = "300", WallThick_S = "350", WallUVal_EW = 0.19, WallUVal_S = 0.19, WallUVal_NI = 0 });
// Band K: _EW 0.17 against 0.19 in _S and _NI, the same layout as band K at "50".
WallInfoTable.Add(new WallTableData() { WallType = "Filled Cavity", AgeBand = "K", InsThick = "100", WallThick_EW = "300", WallThick_S = "350", WallUVal_EW = 0.17, WallUVal_S = 0.19, WallUVal_NI = 0.19 });
WallInfoTable.Add(new WallTableData() { WallType = "Filled Cavity", AgeBand = "L", InsThick = "100", WallThick_EW = "300", WallThick_S = "350", WallUVal_EW = 0.16, WallUVal_S = 0.14, WallUVal_NI = 0.16 });
// Filled cavity with InsThick "150": 0.19 for bands A to E, 0.16 at F and 0.15 for G to J.
WallInfoTable.Add(new WallTableData() { WallType = "Filled Cavity", AgeBand = "A", InsThick = "150", WallThick_EW = "250", WallThick_S = "300", WallUVal_EW = 0.19, WallUVal_S = 0.19, WallUVal_NI = 0.19 });
WallInfoTable.Add(new WallTableData() { WallType = "Filled Cavity", AgeBand = "B", InsThick = "150", WallThick_EW = "250", WallThick_S = "300", WallUVal_EW = 0.19, WallUVal_S = 0.19, WallUVal_NI = 0.19 });
WallInfoTable.Add(new WallTableData() { WallType = "Filled Cavity", AgeBand = "C", InsThick = "150", WallThick_EW = "250", WallThick_S = "300", WallUVal_EW = 0.19, WallUVal_S = 0.19, WallUVal_NI = 0.19 });
WallInfoTable.Add(new WallTableData() { WallType = "Filled Cavity", AgeBand = "D", InsThick = "150", WallThick_EW = "250", WallThick_S = "300", WallUVal_EW = 0.19, WallUVal_S = 0.19, WallUVal_NI = 0.19 });
WallInfoTable.Add(new WallTableData() { WallType = "Filled Cavity", AgeBand = "E", InsThick = "150", WallThick_EW = "250", WallThick_S = "300", WallUVal_EW = 0.19, WallUVal_S = 0.19, WallUVal_NI = 0.19 });
WallInfoTable.Add(new WallTableData() { WallType = "Filled Cavity", AgeBand = "F", InsThick = "150", WallThick_EW = "260", WallThick_S = "310", WallUVal_EW = 0.16, WallUVal_S = 0.16, WallUVal_NI = 0.16 });
WallInfoTable.Add(new WallTableData() { WallType = "Filled Cavity", AgeBand = "G", InsThick = "150", WallThick_EW = "270", WallThick_S = "320", WallUVal_EW = 0.15, WallUVal_S = 0.15, WallUVal_NI = 0.15 });
WallInfoTable.Add(new WallTableData() { WallType = "Filled Cavity", AgeBand = "H", InsThick = "150", WallThick_EW = "270", WallThick_S = "320", WallUVal_EW = 0.15, WallUVal_S = 0.15, WallUVal_NI = 0.15 });
WallInfoTable.Add(new WallTableData() { WallType = "Filled Cavity", AgeBand = "I", InsThick = "150", WallThick_EW = "300", WallThick_S = "350", WallUVal_EW = 0.15, WallUVal_S = 0.15, WallUVal_NI = 0.15 });
// Band J: 0.15 with 0 in _NI.
WallInfoTable.Add(new WallTableData() { WallType = "Filled Cavity", AgeBand = "J", InsThick = "150", WallThick_EW = "300", WallThick_S = "350", WallUVal_EW = 0.15, WallUVal_S = 0.15, WallUVal_NI = 0 });
// Band K: 0.14 in _EW, 0.15 in _S and _NI.
WallInfoTable.Add(new WallTableData() { WallType = "Filled Cavity", AgeBand = "K", InsThick = "150", WallThick_EW = "300", WallThick_S = "350", WallUVal_EW = 0.14, WallUVal_S = 0.15, WallUVal_NI = 0.15 });
WallInfoTable.Add(new WallTableData() { WallType = "Filled Cavity", AgeBand = "L", InsThick = "150", WallThick_EW = "300", WallThick_S = "350", WallUVal_EW = 0.14, WallUVal_S = 0.12, WallUVal_NI = 0.14 });
// Filled cavity with InsThick "200": 0.16 for bands A to E.
WallInfoTable.Add(new WallTableData() { WallType = "Filled Cavity", AgeBand = "A", InsThick = "200", WallThick_EW = "250", WallThick_S = "300", WallUVal_EW = 0.16, WallUVal_S = 0.16, WallUVal_NI = 0.16 });
WallInfoTable.Add(new WallTableData() { WallType = "Filled Cavity", AgeBand = "B", InsThick = "200", WallThick_EW = "250", WallThick_S = "300", WallUVal_EW = 0.16, WallUVal_S = 0.16, WallUVal_NI = 0.16 });
WallInfoTable.Add(new WallTableData() { WallType = "Filled Cavity", AgeBand = "C", InsThick = "200", WallThick_EW = "250", WallThick_S = "300", WallUVal_EW = 0.16, WallUVal_S = 0.16, WallUVal_NI = 0.16 });
WallInfoTable.Add(new WallTableData() { WallType = "Filled Cavity", AgeBand = "D", InsThick = "200", WallThick_EW = "250", WallThick_S = "300", WallUVal_EW = 0.16, WallUVal_S = 0.16, WallUVal_NI = 0.16 });
WallInfoTable.Add(new WallTableData() { WallType = "Filled Cavity", AgeBand = "E", InsThick = "200", WallThick_EW = "250", WallThick_S = "300", WallUVal_EW = 0.16, WallUVal_S = 0.16, WallUVal_NI = 0.16 });
// Bands F to J all give 0.13 in _EW and _S at this thickness, so the newer bands make no
// difference to the value until band K.
WallInfoTable.Add(new WallTableData() { WallType = "Filled Cavity", AgeBand = "F", InsThick = "200", WallThick_EW = "260", WallThick_S = "310", WallUVal_EW = 0.13, WallUVal_S = 0.13, WallUVal_NI = 0.13 });
WallInfoTable.Add(new WallTableData() { WallType = "Filled Cavity", AgeBand = "G", InsThick = "200", WallThick_EW = "270", WallThick_S = "320", WallUVal_EW = 0.13, WallUVal_S = 0.13, WallUVal_NI = 0.13 });
WallInfoTable.Add(new WallTableData() { WallType = "Filled Cavity", AgeBand = "H", InsThick = "200", WallThick_EW = "270", WallThick_S = "320", WallUVal_EW = 0.13, WallUVal_S = 0.13, WallUVal_NI = 0.13 });
WallInfoTable.Add(new WallTableData() { WallType = "Filled Cavity", AgeBand = "I", InsThick = "200", WallThick_EW = "300", WallThick_S = "350", WallUVal_EW = 0.13, WallUVal_S = 0.13, WallUVal_NI = 0.13 });
// Band J: 0.13 with 0 in _NI.
WallInfoTable.Add(new WallTableData() { WallType = "Filled Cavity", AgeBand = "J", InsThick = "200", WallThick_EW = "300", WallThick_S = "350", WallUVal_EW = 0.13, WallUVal_S = 0.13, WallUVal_NI = 0 });
WallInfoTable.Add(new WallTableData() { WallType = "Filled Cavity", AgeBand = "K", InsThick = "200", WallThick_EW = "300", WallThick_S = "350", WallUVal_EW = 0.12, WallUVal_S = 0.12, WallUVal_NI = 0.12 });
// Band L: 0.12, 0.1, 0.12, last filled cavity row.
WallInfoTable.Add(new WallTableData() { WallType = "Filled Cavity", AgeBand = "L", InsThick = "200", WallThick_EW = "300", WallThick_S = "350", WallUVal_EW = 0.12, WallUVal_S = 0.1, WallUVal_NI = 0.12 });
WallInfoTable.Add(new WallTableData() { WallType = "Timber Frame", AgeBand = "A", InsThick = "0", WallThick_EW = "150", WallThick_S = "150", WallUVal_EW = 2.5, WallUVal_S = 2.5, WallUVal_NI = 2.5 });
WallInfoTable.Add(new WallTableData() { WallType = "Timber Frame", AgeBand = "B", InsThick = "0", WallThick_EW = "150", WallThick_S = "150", WallUVal_EW = 1.9, WallUVal_S = 1.9, WallUVal_NI = 1.9 });
WallInfoTable.Add(new WallTableData() { WallType = "Timber Frame", AgeBand = "C", InsThick = "0", WallThick_EW = "150", WallThick_S = "150", WallUVal_EW = 1.9, WallUVal_S = 1.9, WallUVal_NI = 1.9 });
// Band D: the thickness jumps from 150 to 250 and the U-value from 1.9 to 1.
WallInfoTable.Add(new WallTableData() { WallType = "Timber Frame", AgeBand = "D", InsThick = "0", WallThick_EW = "250", WallThick_S = "250", WallUVal_EW = 1, WallUVal_S = 1, WallUVal_NI = 1 });
WallInfoTable.Add(new WallTableData() { WallType = "Timber Frame", AgeBand = "E", InsThick = "0", WallThick_EW = "270", WallThick_S = "270", WallUVal_EW = 0.8, WallUVal_S = 0.8, WallUVal_NI = 0.8 });
WallInfoTable.Add(new WallTableData() { WallType = "Timber Frame", AgeBand = "F", InsThick = "0", WallThick_EW = "270", WallThick_S = "270", WallUVal_EW = 0.45, WallUVal_S = 0.45, WallUVal_NI = 0.45 });
WallInfoTable.Add(new WallTableData() { WallType = "Timber Frame", AgeBand = "G", InsThick = "0", WallThick_EW = "270", WallThick_S = "270", WallUVal_EW = 0.4, WallUVal_S = 0.4, WallUVal_NI = 0.4 });
WallInfoTable.Add(new WallTableData() { WallType = "Timber Frame", AgeBand = "H", InsThick = "0", WallThick_EW = "270", WallThick_S = "270", WallUVal_EW = 0.4, WallUVal_S = 0.4, WallUVal_NI = 0.4 });
WallInfoTable.Add(new WallTableData() { WallType = "Timber Frame", AgeBand = "I", InsThick = "0", WallThick_EW = "300", WallThick_S = "300", WallUVal_EW = 0.4, WallUVal_S = 0.4, WallUVal_NI = 0.4 });
// Band J: 0.35, 0.3, 0.
WallInfoTable.Add(new WallTableData() { WallType = "Timber Frame", AgeBand = "J", InsThick = "0", WallThick_EW = "300", WallThick_S = "300", WallUVal_EW = 0.35, WallUVal_S = 0.3, WallUVal_NI = 0 });
WallInfoTable.Add(new WallTableData() { WallType = "Timber Frame", AgeBand = "K", InsThick = "0", WallThick_EW = "300", WallThick_S = "300", WallUVal_EW = 0.3, WallUVal_S = 0.25, WallUVal_NI = 0.3 });
WallInfoTable.Add(new WallTableData() { WallType = "Timber Frame", AgeBand = "L", InsThick = "0", WallThick_EW = "300", WallThick_S = "300", WallUVal_EW = 0.28, WallUVal_S = 0.22, WallUVal_NI = 0.28 });
WallInfoTable.Add(new WallTableData() { WallType = "Timber Frame", AgeBand = "A", InsThick = "50", WallThick_EW = "150", WallThick_S = "150", WallUVal_EW = 0.6, WallUVal_S = 0.6, WallUVal_NI = 0.6 });
WallInfoTable.Add(new WallTableData() { WallType = "Timber Frame", AgeBand = "B", InsThick = "50", WallThick_EW = "150", WallThick_S = "150", WallUVal_EW = 0.55, WallUVal_S = 0.55, WallUVal_NI = 0.55 });
WallInfoTable.Add(new WallTableData() { WallType = "Timber Frame", AgeBand = "C", InsThick = "50", WallThick_EW = "150", WallThick_S = "150", WallUVal_EW = 0.55, WallUVal_S = 0.55, WallUVal_NI = 0.55 });
// Band D: thickness 250 and 0.4, against 1 in the uninsulated band D row.
WallInfoTable.Add(new WallTableData() { WallType = "Timber Frame", AgeBand = "D", InsThick = "50", WallThick_EW = "250", WallThick_S = "250", WallUVal_EW = 0.4, WallUVal_S = 0.4, WallUVal_NI = 0.4 });
WallInfoTable.Add(new WallTableData() { WallType = "Timber Frame", AgeBand = "E", InsThick = "50", WallThick_EW = "270", WallThick_S = "270", WallUVal_EW = 0.4, WallUVal_S = 0.4, WallUVal_NI = 0.4 });
WallInfoTable.Add(new WallTableData() { WallType = "Timber Frame", AgeBand = "F", InsThick = "50", WallThick_EW = "270", WallThick_S = "270", WallUVal_EW = 0.4, WallUVal_S = 0.4, WallUVal_NI = 0.4 });
WallInfoTable.Add(new WallTableData() { WallType = "Timber Frame", AgeBand = "G", InsThick = "50", WallThick_EW = "270", WallThick_S = "270", WallUVal_EW = 0.4, WallUVal_S = 0.4, WallUVal_NI = 0.4 });
WallInfoTable.Add(new WallTableData() { WallType = "Timber Frame", AgeBand = "H", InsThick = "50", WallThick_EW = "270", WallThick_S = "270", WallUVal_EW = 0.4, WallUVal_S = 0.4, WallUVal_NI = 0.4 });
WallInfoTable.Add(new WallTableData() { WallType = "Timber Frame", AgeBand = "I", InsThick = "50", WallThick_EW = "300", WallThick_S = "300", WallUVal_EW = 0.4, WallUVal_S = 0.4, WallUVal_NI = 0.4 });
// Band J equals the uninsulated band J row: 0.35, 0.3, 0.
WallInfoTable.Add(new WallTableData() { WallType = "Timber Frame", AgeBand = "J", InsThick = "50", WallThick_EW = "300", WallThick_S = "300", WallUVal_EW = 0.35, WallUVal_S = 0.3, WallUVal_NI = 0 });
WallInfoTable.Add(new WallTableData() { WallType = "Timber Frame", AgeBand = "K", InsThick = "50", WallThick_EW = "300", WallThick_S = "300", WallUVal_EW = 0.3, WallUVal_S = 0.25, WallUVal_NI = 0.3 });
WallInfoTable.Add(new WallTableData() { WallType = "Timber Frame", AgeBand = "L", InsThick = "50", WallThick_EW = "300", WallThick_S = "300", WallUVal_EW = 0.28, WallUVal_S = 0.22, WallUVal_NI = 0.28 });
// Timber frame with InsThick "100": every row of this block matches the corresponding band of the
// "50" block in every field except InsThick.
WallInfoTable.Add(new WallTableData() { WallType = "Timber Frame", AgeBand = "A", InsThick = "100", WallThick_EW = "150", WallThick_S = "150", WallUVal_EW = 0.6, WallUVal_S = 0.6, WallUVal_NI = 0.6 });
WallInfoTable.Add(new WallTableData() { WallType = "Timber Frame", AgeBand = "B", InsThick = "100", WallThick_EW = "150", WallThick_S = "150", WallUVal_EW = 0.55, WallUVal_S = 0.55, WallUVal_NI = 0.55 });
WallInfoTable.Add(new WallTableData() { WallType = "Timber Frame", AgeBand = "C", InsThick = "100", WallThick_EW = "150", WallThick_S = "150", WallUVal_EW = 0.55, WallUVal_S = 0.55, WallUVal_NI = 0.55 });
WallInfoTable.Add(new WallTableData() { WallType = "Timber Frame", AgeBand = "D", InsThick = "100", WallThick_EW = "250", WallThick_S = "250", WallUVal_EW = 0.4, WallUVal_S = 0.4, WallUVal_NI = 0.4 });
WallInfoTable.Add(new WallTableData() { WallType = "Timber Frame", AgeBand = "E", InsThick = "100", WallThick_EW = "270", WallThick_S = "270", WallUVal_EW = 0.4, WallUVal_S = 0.4, WallUVal_NI = 0.4 });
WallInfoTable.Add(new WallTableData() { WallType = "Timber Frame", AgeBand = "F", InsThick = "100", WallThick_EW = "270", WallThick_S = "270", WallUVal_EW = 0.4, WallUVal_S = 0.4, WallUVal_NI = 0.4 });
WallInfoTable.Add(new WallTableData() { WallType = "Timber Frame", AgeBand = "G", InsThick = "100", WallThick_EW = "270", WallThick_S = "270", WallUVal_EW = 0.4, WallUVal_S = 0.4, WallUVal_NI = 0.4 });
WallInfoTable.Add(new WallTableData() { WallType = "Timber Frame", AgeBand = "H", InsThick = "100", WallThick_EW = "270", WallThick_S = "270", WallUVal_EW = 0.4, WallUVal_S = 0.4, WallUVal_NI = 0.4 });
WallInfoTable.Add(new WallTableData() { WallType = "Timber Frame", AgeBand = "I", InsThick = "100", WallThick_EW = "300", WallThick_S = "300", WallUVal_EW = 0.4, WallUVal_S = 0.4, WallUVal_NI = 0.4 });
// Band J: 0.35, 0.3, 0, as in the two timber frame blocks above.
WallInfoTable.Add(new WallTableData() { WallType = "Timber Frame", AgeBand = "J", InsThick = "100", WallThick_EW = "300", WallThick_S = "300", WallUVal_EW = 0.35, WallUVal_S = 0.3, WallUVal_NI = 0 });
WallInfoTable.Add(new WallTableData() { WallType = "Timber Frame", AgeBand = "K", InsThick = "100", WallThick_EW = "300", WallThick_S = "300", WallUVal_EW = 0.3, WallUVal_S = 0.25, WallUVal_NI = 0.3 });
WallInfoTable.Add(new WallTableData() { WallType = "Timber Frame", AgeBand = "L", InsThick = "100", WallThick_EW = "300", WallThick_S = "300", WallUVal_EW = 0.28, WallUVal_S = 0.22, WallUVal_NI = 0.28 });
// Timber frame with InsThick "150": again identical to the "50" and "100" blocks apart from
// InsThick. No timber frame row has InsThick "200", so that combination has no entry in the table.
WallInfoTable.Add(new WallTableData() { WallType = "Timber Frame", AgeBand = "A", InsThick = "150", WallThick_EW = "150", WallThick_S = "150", WallUVal_EW = 0.6, WallUVal_S = 0.6, WallUVal_NI = 0.6 });
WallInfoTable.Add(new WallTableData() { WallType = "Timber Frame", AgeBand = "B", InsThick = "150", WallThick_EW = "150", WallThick_S = "150", WallUVal_EW = 0.55, WallUVal_S = 0.55, WallUVal_NI = 0.55 });
WallInfoTable.Add(new WallTableData() { WallType = "Timber Frame", AgeBand = "C", InsThick = "150", WallThick_EW = "150", WallThick_S = "150", WallUVal_EW = 0.55, WallUVal_S = 0.55, WallUVal_NI = 0.55 });
WallInfoTable.Add(new WallTableData() { WallType = "Timber Frame", AgeBand = "D", InsThick = "150", WallThick_EW = "250", WallThick_S = "250", WallUVal_EW = 0.4, WallUVal_S = 0.4, WallUVal_NI = 0.4 });
WallInfoTable.Add(new WallTableData() { WallType = "Timber Frame", AgeBand = "E", InsThick = "150", WallThick_EW = "270", WallThick_S = "270", WallUVal_EW = 0.4, WallUVal_S = 0.4, WallUVal_NI = 0.4 });
WallInfoTable.Add(new WallTableData() { WallType = "Timber Frame", AgeBand = "F", InsThick = "150", WallThick_EW = "270", WallThick_S = "270", WallUVal_EW = 0.4, WallUVal_S = 0.4, WallUVal_NI = 0.4 });
WallInfoTable.Add(new WallTableData() { WallType = "Timber Frame", AgeBand = "G", InsThick = "150", WallThick_EW = "270", WallThick_S = "270", WallUVal_EW = 0.4, WallUVal_S = 0.4, WallUVal_NI = 0.4 });
WallInfoTable.Add(new WallTableData() { WallType = "Timber Frame", AgeBand = "H", InsThick = "150", WallThick_EW = "270", WallThick_S = "270", WallUVal_EW = 0.4, WallUVal_S = 0.4, WallUVal_NI = 0.4 });
WallInfoTable.Add(new WallTableData() { WallType = "Timber Frame", AgeBand = "I", InsThick = "150", WallThick_EW = "300", WallThick_S = "300", WallUVal_EW = 0.4, WallUVal_S = 0.4, WallUVal_NI = 0.4 });
// Band J: 0.35, 0.3, 0.
WallInfoTable.Add(new WallTableData() { WallType = "Timber Frame", AgeBand = "J", InsThick = "150", WallThick_EW = "300", WallThick_S = "300", WallUVal_EW = 0.35, WallUVal_S = 0.3, WallUVal_NI = 0 });
WallInfoTable.Add(new WallTableData() { WallType = "Timber Frame", AgeBand = "K", InsThick = "150", WallThick_EW = "300", WallThick_S = "300", WallUVal_EW = 0.3, WallUVal_S = 0.25, WallUVal_NI = 0.3 });
// Band L: 0.28, 0.22, 0.28, last timber frame row.
WallInfoTable.Add(new WallTableData() { WallType = "Timber Frame", AgeBand = "L", InsThick = "150", WallThick_EW = "300", WallThick_S = "300", WallUVal_EW = 0.28, WallUVal_S = 0.22, WallUVal_NI = 0.28 });
// System build, uninsulated: equal thickness columns, 250 for bands A to E and 300 from band F on;
// U-value 2 for bands A to D.
WallInfoTable.Add(new WallTableData() { WallType = "System build", AgeBand = "A", InsThick = "0", WallThick_EW = "250", WallThick_S = "250", WallUVal_EW = 2, WallUVal_S = 2, WallUVal_NI = 2 });
WallInfoTable.Add(new WallTableData() { WallType = "System build", AgeBand = "B", InsThick = "0", WallThick_EW = "250", WallThick_S = "250", WallUVal_EW = 2, WallUVal_S = 2, WallUVal_NI = 2 });
WallInfoTable.Add(new WallTableData() { WallType = "System build", AgeBand = "C", InsThick = "0", WallThick_EW = "250", WallThick_S = "250", WallUVal_EW = 2, WallUVal_S = 2, WallUVal_NI = 2 });
WallInfoTable.Add(new WallTableData() { WallType = "System build", AgeBand = "D", InsThick = "0", WallThick_EW = "250", WallThick_S = "250", WallUVal_EW = 2, WallUVal_S = 2, WallUVal_NI = 2 });
// Band E keeps the 250 thickness but drops to 1.7.
WallInfoTable.Add(new WallTableData() { WallType = "System build", AgeBand = "E", InsThick = "0", WallThick_EW = "250", WallThick_S = "250", WallUVal_EW = 1.7, WallUVal_S = 1.7, WallUVal_NI = 1.7 });
// Band F: thickness 300 and U-value 1; from here the uninsulated values equal Solid Brick for the
// same bands.
WallInfoTable.Add(new WallTableData() { WallType = "System build", AgeBand = "F", InsThick = "0", WallThick_EW = "300", WallThick_S = "300", WallUVal_EW = 1, WallUVal_S = 1, WallUVal_NI = 1 });
WallInfoTable.Add(new WallTableData() { WallType = "System build", AgeBand = "G", InsThick = "0", WallThick_EW = "300", WallThick_S = "300", WallUVal_EW = 0.6, WallUVal_S = 0.6, WallUVal_NI = 0.6 });
// Band H: 0.6, 0.45, 0.45.
WallInfoTable.Add(new WallTableData() { WallType = "System build", AgeBand = "H", InsThick = "0", WallThick_EW = "300", WallThick_S = "300", WallUVal_EW = 0.6, WallUVal_S = 0.45, WallUVal_NI = 0.45 });
WallInfoTable.Add(new WallTableData() { WallType = "System build", AgeBand = "I", InsThick = "0", WallThick_EW = "300", WallThick_S = "300", WallUVal_EW = 0.45, WallUVal_S = 0.45, WallUVal_NI = 0.45 });
// Band J: 0.35, 0.3, 0.
WallInfoTable.Add(new WallTableData() { WallType = "System build", AgeBand = "J", InsThick = "0", WallThick_EW = "300", WallThick_S = "300", WallUVal_EW = 0.35, WallUVal_S = 0.3, WallUVal_NI = 0 });
WallInfoTable.Add(new WallTableData() { WallType = "System build", AgeBand = "K", InsThick = "0", WallThick_EW = "300", WallThick_S = "300", WallUVal_EW = 0.3, WallUVal_S = 0.25, WallUVal_NI = 0.3 });
WallInfoTable.Add(new WallTableData() { WallType = "System build", AgeBand = "L", InsThick = "0", WallThick_EW = "300", WallThick_S = "300", WallUVal_EW = 0.28, WallUVal_S = 0.22, WallUVal_NI = 0.28 });
// System build with InsThick "50": 0.6 for bands A to D and 0.55 at E, then from band F on the
// same values as Solid Brick at this thickness.
WallInfoTable.Add(new WallTableData() { WallType = "System build", AgeBand = "A", InsThick = "50", WallThick_EW = "250", WallThick_S = "250", WallUVal_EW = 0.6, WallUVal_S = 0.6, WallUVal_NI = 0.6 });
WallInfoTable.Add(new WallTableData() { WallType = "System build", AgeBand = "B", InsThick = "50", WallThick_EW = "250", WallThick_S = "250", WallUVal_EW = 0.6, WallUVal_S = 0.6, WallUVal_NI = 0.6 });
WallInfoTable.Add(new WallTableData() { WallType = "System build", AgeBand = "C", InsThick = "50", WallThick_EW = "250", WallThick_S = "250", WallUVal_EW = 0.6, WallUVal_S = 0.6, WallUVal_NI = 0.6 });
WallInfoTable.Add(new WallTableData() { WallType = "System build", AgeBand = "D", InsThick = "50", WallThick_EW = "250", WallThick_S = "250", WallUVal_EW = 0.6, WallUVal_S = 0.6, WallUVal_NI = 0.6 });
WallInfoTable.Add(new WallTableData() { WallType = "System build", AgeBand = "E", InsThick = "50", WallThick_EW = "250", WallThick_S = "250", WallUVal_EW = 0.55, WallUVal_S = 0.55, WallUVal_NI = 0.55 });
WallInfoTable.Add(new WallTableData() { WallType = "System build", AgeBand = "F", InsThick = "50", WallThick_EW = "300", WallThick_S = "300", WallUVal_EW = 0.45, WallUVal_S = 0.45, WallUVal_NI = 0.45 });
WallInfoTable.Add(new WallTableData() { WallType = "System build", AgeBand = "G", InsThick = "50", WallThick_EW = "300", WallThick_S = "300", WallUVal_EW = 0.35, WallUVal_S = 0.35, WallUVal_NI = 0.35 });
WallInfoTable.Add(new WallTableData() { WallType = "System build", AgeBand = "H", InsThick = "50", WallThick_EW = "300", WallThick_S = "300", WallUVal_EW = 0.35, WallUVal_S = 0.3, WallUVal_NI = 0.3 });
WallInfoTable.Add(new WallTableData() { WallType = "System build", AgeBand = "I", InsThick = "50", WallThick_EW = "300", WallThick_S = "300", WallUVal_EW = 0.3, WallUVal_S = 0.3, WallUVal_NI = 0.3 });
// Band J: 0.25, 0.21, 0.
WallInfoTable.Add(new WallTableData() { WallType = "System build", AgeBand = "J", InsThick = "50", WallThick_EW = "300", WallThick_S = "300", WallUVal_EW = 0.25, WallUVal_S = 0.21, WallUVal_NI = 0 });
WallInfoTable.Add(new WallTableData() { WallType = "System build", AgeBand = "K", InsThick = "50", WallThick_EW = "300", WallThick_S = "300", WallUVal_EW = 0.21, WallUVal_S = 0.19, WallUVal_NI = 0.21 });
WallInfoTable.Add(new WallTableData() { WallType = "System build", AgeBand = "L", InsThick = "50", WallThick_EW = "300", WallThick_S = "300", WallUVal_EW = 0.21, WallUVal_S = 0.17, WallUVal_NI = 0.21 });
// System build with InsThick "100": 0.35 for bands A to E and 0.32 at F, then Solid Brick's values
// from band G on.
WallInfoTable.Add(new WallTableData() { WallType = "System build", AgeBand = "A", InsThick = "100", WallThick_EW = "250", WallThick_S = "250", WallUVal_EW = 0.35, WallUVal_S = 0.35, WallUVal_NI = 0.35 });
WallInfoTable.Add(new WallTableData() { WallType = "System build", AgeBand = "B", InsThick = "100", WallThick_EW = "250", WallThick_S = "250", WallUVal_EW = 0.35, WallUVal_S = 0.35, WallUVal_NI = 0.35 });
WallInfoTable.Add(new WallTableData() { WallType = "System build", AgeBand = "C", InsThick = "100", WallThick_EW = "250", WallThick_S = "250", WallUVal_EW = 0.35, WallUVal_S = 0.35, WallUVal_NI = 0.35 });
WallInfoTable.Add(new WallTableData() { WallType = "System build", AgeBand = "D", InsThick = "100", WallThick_EW = "250", WallThick_S = "250", WallUVal_EW = 0.35, WallUVal_S = 0.35, WallUVal_NI = 0.35 });
WallInfoTable.Add(new WallTableData() { WallType = "System build", AgeBand = "E", InsThick = "100", WallThick_EW = "250", WallThick_S = "250", WallUVal_EW = 0.35, WallUVal_S = 0.35, WallUVal_NI = 0.35 });
WallInfoTable.Add(new WallTableData() { WallType = "System build", AgeBand = "F", InsThick = "100", WallThick_EW = "300", WallThick_S = "300", WallUVal_EW = 0.32, WallUVal_S = 0.32, WallUVal_NI = 0.32 });
// Band G: 300 thickness and 0.24 in every column, repeated by band H.
WallInfoTable.Add(new WallTableData() { WallType = "System build", AgeBand = "G", InsThick = "100", WallThick_EW = "300", WallThick_S = "300", WallUVal_EW = 0.24, WallUVal_S = 0.24, WallUVal_NI = 0.24 });
WallInfoTable.Add(new WallTableData() { WallType = "System build", AgeBand = "H", InsThick = "100", WallThick_EW = "300", WallThick_S = "300", WallUVal_EW = 0.24, WallUVal_S = 0.24, WallUVal_NI = 0.24 });
WallInfoTable.Add(new WallTableData() { WallType = "System build", AgeBand = "I", InsThick = "100", WallThick_EW = "300", WallThick_S = "300", WallUVal_EW = 0.21, WallUVal_S = 0.21, WallUVal_NI = 0.21 });
// Band J: 0.19 with 0 in _NI.
WallInfoTable.Add(new WallTableData() { WallType = "System build", AgeBand = "J", InsThick = "100", WallThick_EW = "300", WallThick_S = "300", WallUVal_EW = 0.19, WallUVal_S = 0.19, WallUVal_NI = 0 });
WallInfoTable.Add(new WallTableData() { WallType = "System build", AgeBand = "K", InsThick = "100", WallThick_EW = "300", WallThick_S = "300", WallUVal_EW = 0.17, WallUVal_S = 0.17, WallUVal_NI = 0.17 });
WallInfoTable.Add(new WallTableData() { WallType = "System build", AgeBand = "L", InsThick = "100", WallThick_EW = "300", WallThick_S = "300", WallUVal_EW = 0.16, WallUVal_S = 0.14, WallUVal_NI = 0.16 });
// System build with InsThick "150": 0.25 for bands A to E, then Solid Brick's values from band F
// (0.21) on.
WallInfoTable.Add(new WallTableData() { WallType = "System build", AgeBand = "A", InsThick = "150", WallThick_EW = "250", WallThick_S = "250", WallUVal_EW = 0.25, WallUVal_S = 0.25, WallUVal_NI = 0.25 });
WallInfoTable.Add(new WallTableData() { WallType = "System build", AgeBand = "B", InsThick = "150", WallThick_EW = "250", WallThick_S = "250", WallUVal_EW = 0.25, WallUVal_S = 0.25, WallUVal_NI = 0.25 });
WallInfoTable.Add(new WallTableData() { WallType = "System build", AgeBand = "C", InsThick = "150", WallThick_EW = "250", WallThick_S = "250", WallUVal_EW = 0.25, WallUVal_S = 0.25, WallUVal_NI = 0.25 });
WallInfoTable.Add(new WallTableData() { WallType = "System build", AgeBand = "D", InsThick = "150", WallThick_EW = "250", WallThick_S = "250", WallUVal_EW = 0.25, WallUVal_S = 0.25, WallUVal_NI = 0.25 });
WallInfoTable.Add(new WallTableData() { WallType = "System build", AgeBand = "E", InsThick = "150", WallThick_EW = "250", WallThick_S = "250", WallUVal_EW = 0.25, WallUVal_S = 0.25, WallUVal_NI = 0.25 });
WallInfoTable.Add(new WallTableData() { WallType = "System build", AgeBand = "F", InsThick = "150", WallThick_EW = "300", WallThick_S = "300", WallUVal_EW = 0.21, WallUVal_S = 0.21, WallUVal_NI = 0.21 });
WallInfoTable.Add(new WallTableData() { WallType = "System build", AgeBand = "G", InsThick = "150", WallThick_EW = "300", WallThick_S = "300", WallUVal_EW = 0.18, WallUVal_S = 0.18, WallUVal_NI = 0.18 });
WallInfoTable.Add(new WallTableData() { WallType = "System build", AgeBand = "H", InsThick = "150", WallThick_EW = "300", WallThick_S = "300", WallUVal_EW = 0.18, WallUVal_S = 0.18, WallUVal_NI = 0.18 });
WallInfoTable.Add(new WallTableData() { WallType = "System build", AgeBand = "I", InsThick = "150", WallThick_EW = "300", WallThick_S = "300", WallUVal_EW = 0.17, WallUVal_S = 0.17, WallUVal_NI = 0.17 });
// Band J: 0.15 with 0 in _NI.
WallInfoTable.Add(new WallTableData() { WallType = "System build", AgeBand = "J", InsThick = "150", WallThick_EW = "300", WallThick_S = "300", WallUVal_EW = 0.15, WallUVal_S = 0.15, WallUVal_NI = 0 });
WallInfoTable.Add(new WallTableData() { WallType = "System build", AgeBand = "K", InsThick = "150", WallThick_EW = "300", WallThick_S = "300", WallUVal_EW = 0.14, WallUVal_S = 0.14, WallUVal_NI = 0.14 });
WallInfoTable.Add(new WallTableData() { WallType = "System build", AgeBand = "L", InsThick = "150", WallThick_EW = "300", WallThick_S = "300", WallUVal_EW = 0.14, WallUVal_S = 0.12, WallUVal_NI = 0.14 });
// System build with InsThick "200": 0.18 for bands A to E, and every U-value in this block equals
// Solid Brick at the same thickness and band.
WallInfoTable.Add(new WallTableData() { WallType = "System build", AgeBand = "A", InsThick = "200", WallThick_EW = "250", WallThick_S = "250", WallUVal_EW = 0.18, WallUVal_S = 0.18, WallUVal_NI = 0.18 });
WallInfoTable.Add(new WallTableData() { WallType = "System build", AgeBand = "B", InsThick = "200", WallThick_EW = "250", WallThick_S = "250", WallUVal_EW = 0.18, WallUVal_S = 0.18, WallUVal_NI = 0.18 });
WallInfoTable.Add(new WallTableData() { WallType = "System build", AgeBand = "C", InsThick = "200", WallThick_EW = "250", WallThick_S = "250", WallUVal_EW = 0.18, WallUVal_S = 0.18, WallUVal_NI = 0.18 });
WallInfoTable.Add(new WallTableData() { WallType = "System build", AgeBand = "D", InsThick = "200", WallThick_EW = "250", WallThick_S = "250", WallUVal_EW = 0.18, WallUVal_S = 0.18, WallUVal_NI = 0.18 });
WallInfoTable.Add(new WallTableData() { WallType = "System build", AgeBand = "E", InsThick = "200", WallThick_EW = "250", WallThick_S = "250", WallUVal_EW = 0.18, WallUVal_S = 0.18, WallUVal_NI = 0.18 });
WallInfoTable.Add(new WallTableData() { WallType = "System build", AgeBand = "F", InsThick = "200", WallThick_EW = "300", WallThick_S = "300", WallUVal_EW = 0.17, WallUVal_S = 0.17, WallUVal_NI = 0.17 });
WallInfoTable.Add(new WallTableData() { WallType = "System build", AgeBand = "G", InsThick = "200", WallThick_EW = "300", WallThick_S = "300", WallUVal_EW = 0.15, WallUVal_S = 0.15, WallUVal_NI = 0.15 });
WallInfoTable.Add(new WallTableData() { WallType = "System build", AgeBand = "H", InsThick = "200", WallThick_EW = "300", WallThick_S = "300", WallUVal_EW = 0.15, WallUVal_S = 0.15, WallUVal_NI = 0.15 });
WallInfoTable.Add(new WallTableData() { WallType = "System build", AgeBand = "I", InsThick = "200", WallThick_EW = "300", WallThick_S = "300", WallUVal_EW = 0.14, WallUVal_S = 0.14, WallUVal_NI = 0.14 });
// Band J: 0.13 with 0 in _NI.
WallInfoTable.Add(new WallTableData() { WallType = "System build", AgeBand = "J", InsThick = "200", WallThick_EW = "300", WallThick_S = "300", WallUVal_EW = 0.13, WallUVal_S = 0.13, WallUVal_NI = 0 });
WallInfoTable.Add(new WallTableData() { WallType = "System build", AgeBand = "K", InsThick = "200", WallThick_EW = "300", WallThick_S = "300", WallUVal_EW = 0.12, WallUVal_S = 0.12, WallUVal_NI = 0.12 });
// Band L: 0.12, 0.1, 0.12, last system build row.
WallInfoTable.Add(new WallTableData() { WallType = "System build", AgeBand = "L", InsThick = "200", WallThick_EW = "300", WallThick_S = "300", WallUVal_EW = 0.12, WallUVal_S = 0.1, WallUVal_NI = 0.12 });
// Park home rows exist only with InsThick "0" and only for bands F, G, I, J, K and L; the table
// has no park home row for bands A to E or H, and no insulated one. Thicknesses are far smaller
// (50 to 100) and equal in both columns.
WallInfoTable.Add(new WallTableData() { WallType = "Park home", AgeBand = "F", InsThick = "0", WallThick_EW = "50", WallThick_S = "50", WallUVal_EW = 1.7, WallUVal_S = 1.7, WallUVal_NI = 1.7 });
WallInfoTable.Add(new WallTableData() { WallType = "Park home", AgeBand = "G", InsThick = "0", WallThick_EW = "50", WallThick_S = "50", WallUVal_EW = 1.2, WallUVal_S = 1.2, WallUVal_NI = 1.2 });
WallInfoTable.Add(new WallTableData() { WallType = "Park home", AgeBand = "I", InsThick = "0", WallThick_EW = "75", WallThick_S = "75", WallUVal_EW = 0.7, WallUVal_S = 0.7, WallUVal_NI = 0.7 });
// Band J: thickness 100 and 0.7 in every column, including _NI; this is the only band J row in the
// table whose _NI value is not 0.
WallInfoTable.Add(new WallTableData() { WallType = "Park home", AgeBand = "J", InsThick = "0", WallThick_EW = "100", WallThick_S = "100", WallUVal_EW = 0.7, WallUVal_S = 0.7, WallUVal_NI = 0.7 });
WallInfoTable.Add(new WallTableData() { WallType = "Park home", AgeBand = "K", InsThick = "0", WallThick_EW = "100", WallThick_S = "100", WallUVal_EW = 0.6, WallUVal_S = 0.6, WallUVal_NI = 0.6 });
// Band L: 0.6 everywhere and the final row; after it the method returns, having appended 426 rows.
WallInfoTable.Add(new WallTableData() { WallType = "Park home", AgeBand = "L", InsThick = "0", WallThick_EW = "100", WallThick_S = "100", WallUVal_EW = 0.6, WallUVal_S = 0.6, WallUVal_NI = 0.6 });
}
}
}
