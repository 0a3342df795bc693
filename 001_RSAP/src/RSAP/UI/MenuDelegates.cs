/*
 * Handlers for taps in the flyout menus: a general menu item passes only itself, a survey menu item
 * passes itself and the survey whose menu holds it.
 */
using RSAP.RdSAP;
using RSAP.UI.Controls;

namespace RSAP.UI
{
    public delegate void MenuItemClicked(MenuItem source);

    public delegate void SurveyItemClicked(MenuItem source, Survey_Class currentSurvey);
}
