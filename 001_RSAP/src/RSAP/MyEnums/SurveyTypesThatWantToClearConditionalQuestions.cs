namespace RSAP.MyEnums
{
    /// <summary>
    /// Survey types (codes of SurveyObjectEnums.SurveyType) that clear conditional questions.
    /// RetrofitExtensions locks the number of extensions for a cavity wall survey; no survey type
    /// of this app is one, so CavityWall matches none of its codes.
    /// </summary>
    public static class SurveyTypesThatWantToClearConditionalQuestions
    {
        public const int CavityWall = -1;
    }
}
