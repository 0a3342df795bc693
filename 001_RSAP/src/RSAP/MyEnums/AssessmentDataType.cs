namespace RSAP.MyEnums
{
    /// <summary>
    /// Whether a report is asked for as a draft or as lodged; RCRReview casts it to
    /// PDFService.AssessmentDataType, so the codes are that type's Draft and Lodged.
    /// </summary>
    public enum AssessmentDataType
    {
        Draft = 0,
        Success = 1
    }
}
