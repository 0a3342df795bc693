/*
 * Builds lists of photo rows for a survey: mandatory, selected mandatory and optional, each filled
 * from the matching SurveyPhotoCollections query in the order it returns them. Each entry's key
 * becomes the row's display text and its value the photo name.
 */
using RSAP.Classes;
using RSAP.RdSAP;
using RSAP.UI.RdSapPages.SubControls.Shared;
using System.Collections.Generic;

namespace RSAP
{
    public class MandatoryPhotoViewCells : PhotoCollectionViewCellsBase
    {
        public MandatoryPhotoViewCells(Survey_Class CurrentSurvey)
            : base(CurrentSurvey)
        {
            foreach (KeyValuePair<string, string> photo in SurveyPhotoCollections.Instance.GetMandatoryPhotos(CurrentSurvey)) AddPhotoRow(photo.Key, photo.Value);
        }
    }

    public class MandatorySelectedPhotoViewCells : PhotoCollectionViewCellsBase
    {
        public MandatorySelectedPhotoViewCells(Survey_Class CurrentSurvey)
            : base(CurrentSurvey)
        {
            foreach (KeyValuePair<string, string> photo in SurveyPhotoCollections.Instance.GetSelectedMandatoryPhotos(CurrentSurvey)) AddPhotoRow(photo.Key, photo.Value);
        }
    }

    public class OptionalPhotoViewCells : PhotoCollectionViewCellsBase
    { 
        public OptionalPhotoViewCells(Survey_Class CurrentSurvey)
            : base(CurrentSurvey)
        {
            foreach (KeyValuePair<string, string> photo in SurveyPhotoCollections.Instance.GetOptionalPhotos(CurrentSurvey)) AddPhotoRow(photo.Key, photo.Value);
        }
    }

    /// <summary>
    /// The list itself holds the rows, so callers can bind or iterate it directly. The survey is
    /// kept so it can be passed into each new cell.
    /// </summary>
    public class PhotoCollectionViewCellsBase : List<PhotoControlViewCell>
    {
        private readonly Survey_Class CurrentSurvey;

        protected PhotoCollectionViewCellsBase(Survey_Class currentSurvey)
        {
            CurrentSurvey = currentSurvey;
        }

        /// <summary>
        /// An empty or null name falls back to the display text, so a photo entry with no separate
        /// name uses its label for both.
        /// </summary>
        protected void AddPhotoRow(string display, string name = "")
        {
            if (string.IsNullOrEmpty(name)) name = display;
            Add(new PhotoControlViewCell(CurrentSurvey, display, name));
        }
    }
}
