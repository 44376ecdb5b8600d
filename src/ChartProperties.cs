/*
 * Gathers the events of all devices into one flat list, keeping only those flagged Chartlisted,
 * and starts the selection as a copy of it. Later updates rebuild only the complete list.
 */
using System.Collections.Generic;

namespace IOLUserTool
{
    /// <summary>
    /// Zwischenklasse zwischen den lokalen Elementen und dem Chart Element
    /// </summary>
    public class ChartProperties
    {
        public List<devicePublish> _CompleteEventsList;
        public List<devicePublish> _SelectedEventsList;

        public ChartProperties(Dictionary<frmDevice, List<devicePublish>> completeEvents)
        {
            _CompleteEventsList = new List<devicePublish>();
            importList(completeEvents);
            // A separate list holding the same event objects, so removing items from the selection
            // leaves the complete list intact.
            _SelectedEventsList = new List<devicePublish>(_CompleteEventsList);
        }

        private void importList(Dictionary<frmDevice, List<devicePublish>> completeEvents)
        {
            _CompleteEventsList.Clear();

            foreach (KeyValuePair<frmDevice, List<devicePublish>> kvp in completeEvents)
            {
                foreach (devicePublish value in kvp.Value)
                {
                    // Events not flagged for the chart are skipped entirely.
                    if (value.Chartlisted == true)
                    {
                        _CompleteEventsList.Add(value);
                    }
                }
            }
        }

        public void UpdateEventsDict(Dictionary<frmDevice, List<devicePublish>> completeNewEvents)
        {
            // The selected list is not rebuilt here and keeps its earlier entries.
            importList(completeNewEvents);
        }
    }
}
