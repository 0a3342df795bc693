/*
 * Builds the side menu for each survey type as a list of menu items, each placed in a Grid row
 * through the attached Grid.Row value. MenuCollection supplies item creation, a lookup of an
 * item's position by its action, and a pass that renumbers rows to match list order. EPC and EPR
 * menus share their section list through EPCEPRMenuItems and differ only in the header. The
 * retrofit, RAR and water-safety menus list their own sections. The water-safety menu adds
 * sections only when the survey's answers call for them, numbering rows as it goes so there are no
 * gaps.
 */
using System.Collections.Generic;
using System.Linq;
using RSAP.RdSAP;
using Xamarin.Forms;
using MenuItem = RSAP.UI.Controls.MenuItem;

namespace RSAP.Classes
{
    public class MenuCollection : List<MenuItem>
    {
        public MenuCollection()
        {
        }

        /// <summary>
        /// The row is set with SetValue on Grid.RowProperty, so the item lands in that row when it
        /// is placed in a Grid. The list position and the row are separate values and need not
        /// match.
        /// </summary>
        protected MenuItem CreateItem(MenuItem.ActionType action, int gridRow, string headerLabel,
            MenuItem.Level level, string imageSource)
        {
            var myMenuItem = new MenuItem
            {
                MyActionType = action,
                MyHeaderLabel = headerLabel,
                MyLevel = level,
                MyImage3Source = imageSource
            };
            myMenuItem.SetValue(Grid.RowProperty, gridRow);
            return myMenuItem;
        }

        /// <summary>
        /// Returns the list index of the first item with that action, or -1 if no item has it.
        /// Where two items share an action, such as the two RCRHeader items in the retrofit menu,
        /// the first one wins.
        /// </summary>
        protected int GetIndexOfItemToPrecede(MenuItem.ActionType actionType)
        {
            if (this.Any(B => B.MyActionType == actionType) == false) return -1;
            return IndexOf(this.FirstOrDefault(B => B.MyActionType == actionType));
        }

        /// <summary>
        /// Sets each item's row to its list index, so rows run from 0 to Count-1 in list order
        /// whatever rows the items had before.
        /// </summary>
        protected void ReorderMenuItems()
        {
            var count = Count;
            for (var i = 0; i < count; i++)
            {
                this[i].SetValue(Grid.RowProperty, i);
            }
        }
    }

    public class EPCMenuItems : EPCEPRMenuItems
    {
        public EPCMenuItems()
        {
            // Row 0 is the header. SharedMenuItems comes next so that the sections fill rows 1
            // onward beneath it.
            Add(CreateItem(MenuItem.ActionType.TopRdSapSurvey, 0, "EPC Survey", MenuItem.Level.Level2,
                "Images/EPCIcon.png"));
            SharedMenuItems();
        }
    }

    public class EPRMenuItems : EPCEPRMenuItems
    {
        public EPRMenuItems()
        {
            Add(CreateItem(MenuItem.ActionType.TopRdSapSurvey, 0, "EPR Survey", MenuItem.Level.Level2,
                "Images/EPRIcon.png"));
            SharedMenuItems();
        }
    }

    public class RetrofitMenuItems : MenuCollection
    {
        public RetrofitMenuItems()
        {
            // The first two items both use RCRHeader, so either one leads to the same action. Rows
            // run from 0 to 4.
            Add(CreateItem(MenuItem.ActionType.RCRHeader, 0, "RCVSR Survey", MenuItem.Level.Level2,
                "Images/RCRIcon.png"));
            Add(CreateItem(MenuItem.ActionType.RCRHeader, 1, "RCVSR Details", MenuItem.Level.Level2,
                "Images/Dwelling_Green.png"));
            Add(CreateItem(MenuItem.ActionType.RCRMain, 2, "Survey Data", MenuItem.Level.Level3,
                "Images/Dwelling_Green.png"));
            Add(CreateItem(MenuItem.ActionType.PhotoCollection, 3, "Photos", MenuItem.Level.Level3,
                "Images/Dwelling_Green.png"));
            Add(CreateItem(MenuItem.ActionType.RCRReview, 4, "Review", MenuItem.Level.Level3,
                "Images/Dwelling_Green.png"));
        }
    }

    /// <summary>
    /// Holds the section list shared by the EPC and EPR menus. It adds nothing itself, so each
    /// subclass adds its header and then calls SharedMenuItems.
    /// </summary>
    public class EPCEPRMenuItems : MenuCollection
    {
        public EPCEPRMenuItems()
        {
        }

        protected void SharedMenuItems()
        {
            Add(CreateItem(MenuItem.ActionType.RsapPropertyDetails, 1, "Property Details", MenuItem.Level.Level3,
                "Images/Dwelling_Green.png"));
            Add(CreateItem(MenuItem.ActionType.RsapAgeDimensions, 2, "Age & Dimensions", MenuItem.Level.Level3,
                "Images/Dwelling_Green.png"));
            Add(CreateItem(MenuItem.ActionType.RsapFloor, 3, "Floor Construction", MenuItem.Level.Level3,
                "Images/Dwelling_Green.png"));
            Add(CreateItem(MenuItem.ActionType.RsapWalls, 4, "Wall Construction", MenuItem.Level.Level3,
                "Images/Dwelling_Green.png"));
            Add(CreateItem(MenuItem.ActionType.RsapRoof, 5, "Roof Construction", MenuItem.Level.Level3,
                "Images/Dwelling_Green.png"));
            Add(CreateItem(MenuItem.ActionType.RsapDoor, 6, "Doors & Windows", MenuItem.Level.Level3,
                "Images/Dwelling_Green.png"));
            Add(CreateItem(MenuItem.ActionType.RsapRenewable, 7, "Renewable & Low Energy", MenuItem.Level.Level3,
                "Images/Dwelling_Green.png"));
            Add(CreateItem(MenuItem.ActionType.RsapHeating, 8, "Heating Systems", MenuItem.Level.Level3,
                "Images/Dwelling_Green.png"));
            Add(CreateItem(MenuItem.ActionType.RsapWater, 9, "Water Systems", MenuItem.Level.Level3,
                "Images/Dwelling_Green.png"));
            Add(CreateItem(MenuItem.ActionType.RsapSpecial, 10, "Special Features", MenuItem.Level.Level3,
                "Images/Dwelling_Green.png"));
            Add(CreateItem(MenuItem.ActionType.RsapNotes, 11, "Site Notes", MenuItem.Level.Level3,
                "Images/Dwelling_Green.png"));
            Add(CreateItem(MenuItem.ActionType.PhotoCollection, 12, "Photos", MenuItem.Level.Level3,
                "Images/Dwelling_Green.png"));
            Add(CreateItem(MenuItem.ActionType.RsapFloorPlans, 13, "Sketch Floor Plans", MenuItem.Level.Level3,
                "Images/Dwelling_Green.png"));
            Add(CreateItem(MenuItem.ActionType.RsapSupportingDocuments, 14, "Supporting Documents", MenuItem.Level.Level3,
                "Images/Dwelling_Green.png"));
            Add(CreateItem(MenuItem.ActionType.RdSapReview, 15, "Review", MenuItem.Level.Level3,
                "Images/Review.png"));
        }
    }

    public class RARMenuItems : MenuCollection
    {
        public RARMenuItems()
        {
            Add(CreateItem(MenuItem.ActionType.TopRdSapSurvey, 0, "RAR Survey", MenuItem.Level.Level2,
                "Images/FullRetrofitIcon.png"));
            Add(CreateItem(MenuItem.ActionType.RsapPropertyDetails, 1, "Property Details", MenuItem.Level.Level3,
                "Images/Dwelling_Green.png"));
            Add(CreateItem(MenuItem.ActionType.RsapAgeDimensions, 2, "Age & Dimensions", MenuItem.Level.Level3,
                "Images/Dwelling_Green.png"));
            Add(CreateItem(MenuItem.ActionType.RsapFloor, 3, "Floor Construction", MenuItem.Level.Level3,
                "Images/Dwelling_Green.png"));
            Add(CreateItem(MenuItem.ActionType.RsapWalls, 4, "Wall Construction", MenuItem.Level.Level3,
                "Images/Dwelling_Green.png"));
            Add(CreateItem(MenuItem.ActionType.RsapRoof, 5, "Roof Construction", MenuItem.Level.Level3,
                "Images/Dwelling_Green.png"));
            Add(CreateItem(MenuItem.ActionType.RsapDoor, 6, "Doors & Windows", MenuItem.Level.Level3,
                "Images/Dwelling_Green.png"));
            Add(CreateItem(MenuItem.ActionType.RsapRenewable, 7, "Renewable & Low Energy", MenuItem.Level.Level3,
                "Images/Dwelling_Green.png"));
            Add(CreateItem(MenuItem.ActionType.RsapHeating, 8, "Heating Systems", MenuItem.Level.Level3,
                "Images/Dwelling_Green.png"));
            Add(CreateItem(MenuItem.ActionType.RsapWater, 9, "Water Systems", MenuItem.Level.Level3,
                "Images/Dwelling_Green.png"));
            Add(CreateItem(MenuItem.ActionType.RsapSpecial, 10, "Special Features", MenuItem.Level.Level3,
                "Images/Dwelling_Green.png"));
            Add(CreateItem(MenuItem.ActionType.RsapNotes, 11, "Site Notes", MenuItem.Level.Level3,
                "Images/Dwelling_Green.png"));
            // Row 12 is skipped here, and Photos comes later at row 16, so RAR rows run from 0 to
            // 11 and from 13 to 17.
            Add(CreateItem(MenuItem.ActionType.RsapFloorPlans, 13, "Sketch Floor Plans", MenuItem.Level.Level3,
                "Images/Dwelling_Green.png"));
            Add(CreateItem(MenuItem.ActionType.RCRHeader, 14, "RCVSR Details", MenuItem.Level.Level3,
                "Images/Dwelling_Green.png"));
            Add(CreateItem(MenuItem.ActionType.RCRMain, 15, "RCVSR Data", MenuItem.Level.Level3,
                "Images/Dwelling_Green.png"));

            Add(CreateItem(MenuItem.ActionType.PhotoCollection, 16, "Photos", MenuItem.Level.Level3,
                "Images/Dwelling_Green.png"));
            Add(CreateItem(MenuItem.ActionType.RdSapReview, 17, "Review", MenuItem.Level.Level3,
                "Images/Dwelling_Green.png"));
        }
    }

    public class LRAMenuItems : MenuCollection
    {
        public LRAMenuItems(Survey_Class.Legionella legionella)
        {
            // i holds the next free row. It goes up after every added item, so skipped sections
            // leave no gaps.
            var i = 0;
            Add(CreateItem(MenuItem.ActionType.LRAHeader, 0, "LRA Survey", MenuItem.Level.Level1,
                "Images/LRAIcon.png"));
            i++;
            Add(CreateItem(MenuItem.ActionType.LRAHeader, i, "LRA Details", MenuItem.Level.Level2,
                "Images/Dwelling_Green.png"));
            i++;
            Add(CreateItem(MenuItem.ActionType.LRAMain, i, "General", MenuItem.Level.Level3,
                "Images/Dwelling_Green.png"));
            i++;
            // A null legionella makes each lifted test false. Only the fixed sections then appear:
            // header, details, General, Outlet Temperatures, Advice and Signatures, Photos and
            // Review, in rows 0 to 6.
            if (legionella?.NumberOfCisterns > 0)
            {
                Add(CreateItem(MenuItem.ActionType.LRAStoredColdWater, i, "Stored Cold Water", MenuItem.Level.Level3,
                    "Images/Dwelling_Green.png"));
                i++;
            }

            // A flag counts only when it is exactly 1; any other value, or a null along the chain,
            // hides the section. For example, two cisterns with HasStorage 0 and HasShowers 1 put
            // Stored Cold Water at row 3, Outlet Temperatures at 4, Showers at 5 and Review at 8.
            if (legionella?.HotWaterStorage?.HasStorage == 1)
            {
                Add(CreateItem(MenuItem.ActionType.LRAStoredHotWater, i, "Stored Hot Water", MenuItem.Level.Level3,
                    "Images/Dwelling_Green.png"));
                i++;
            }

            Add(CreateItem(MenuItem.ActionType.LRAOutletTemps, i, "Outlet Temperatures", MenuItem.Level.Level3,
                "Images/Dwelling_Green.png"));
            i++;
            if (legionella?.HasShowers == 1)
            {
                Add(CreateItem(MenuItem.ActionType.LRAShowers, i, "Showers", MenuItem.Level.Level3,
                    "Images/Dwelling_Green.png"));
                i++;
            }

            // One Other Systems section covers all eight flags, and any one of them at 1 adds it.
            if (legionella?.HasLittleUsedOutlets == 1 || legionella?.HasDeadLegs == 1 ||
                legionella?.HasOutsideTaps == 1 || legionella?.HasWhirlpool == 1 ||
                legionella?.HasWaterFeature == 1 || legionella?.HasAC == 1 ||
                legionella?.HasSprays == 1 || legionella?.HasPool == 1)
            {
                Add(CreateItem(MenuItem.ActionType.LRAOtherSystems, i, "Other Systems", MenuItem.Level.Level3,
                    "Images/Dwelling_Green.png"));
                i++;
            }

            Add(CreateItem(MenuItem.ActionType.LRAAdviceAndSignatures, i, "Advice and Signatures",
                MenuItem.Level.Level3, "Images/Dwelling_Green.png"));
            i++;
            Add(CreateItem(MenuItem.ActionType.PhotoCollection, i, "Photos", MenuItem.Level.Level3,
                "Images/Dwelling_Green.png"));
            i++;
            Add(CreateItem(MenuItem.ActionType.LRAReview, i, "Review", MenuItem.Level.Level3,
                "Images/Dwelling_Green.png"));
        }
    }
}
