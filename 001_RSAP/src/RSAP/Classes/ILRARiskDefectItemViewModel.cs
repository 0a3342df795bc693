/*
 * View-model contract for one water-hygiene risk or defect line item. Its read-write properties
 * hold the item's fields, mostly as integers, while IssueHeader and PhotoName are read-only.
 * SelectionChanged takes the sender and a type string, and SetupControlDisplay arranges the item's
 * controls.
 */
using System;
using System.ComponentModel; //for INotifyPropertyChanged
using System.Runtime.CompilerServices; // for CallerMemberName
using Xamarin.Forms;

namespace RSAP.Classes
{
    public interface ILRARiskDefectItemViewModel
    {
        string IssueHeader { get; }

        int LineId { get; set; }

        int Type {get; set; }
        int HotOrCold { get; set; }
        int Temperature { get; set; }
        string Location { get; set; }

        int IntegralNonReturn { get; set; }
        int SeperateNonReturn { get; set; }
        int DefectRisk { get; set; }
        int Recommendation { get; set; }
        int ResponsiblePerson { get; set; }

        string Comments { get; set; }


        string PhotoName { get; }

        void SelectionChanged(object sender, string type);
        void SetupControlDisplay();
    }
}
