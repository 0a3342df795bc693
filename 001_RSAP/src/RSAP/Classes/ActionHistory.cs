/*
 * Records the actions a page has in progress by name. A handler adds its name when it starts and
 * removes it when it ends, so while the list is not empty the page knows that a change is its own
 * (and skips validation or refreshes until the list is empty again); the last name is reported
 * with an error.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace RSAP.Classes
{
    public class ActionHistory
    {
        public List<string> ActionsList { get; } = new List<string>();

        /// <summary>
        /// Without a name the calling member's name is recorded.
        /// </summary>
        public void AddAction([CallerMemberName] string actionName = "")
        {
            ActionsList.Add(actionName);
        }

        /// <summary>
        /// Removes the latest entry of that name; a name not in the list is ignored.
        /// </summary>
        public void RemoveAction([CallerMemberName] string actionName = "")
        {
            int index = ActionsList.LastIndexOf(actionName);
            if (index >= 0)
                ActionsList.RemoveAt(index);
        }

        /// <summary>
        /// The action started last, or an empty string when none is in progress.
        /// </summary>
        public string GetLastItem()
        {
            return ActionsList.Count > 0 ? ActionsList[ActionsList.Count - 1] : string.Empty;
        }
    }
}
